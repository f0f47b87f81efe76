using UnityEngine;
using UnityEngine.SceneManagement;

public class PoinsManager : MonoBehaviour 
{
	// Winner level
	public Canvas UIResultLevel;

	// The value of my results
	public int PoinsValue;

	// My body to sum the minerals
	public GameObject poins1;
	public GameObject poins2;
	public GameObject poins3;
	public GameObject poins4;
	public GameObject poins5;
	public GameObject poins6;
	public GameObject poins7;
	public GameObject poins8;
	public GameObject poins9;
	public GameObject poins10;

	// Unlok my new level
	public int unlokLevel;

	// The active the FxWinner
	public WinnerLevel activedFxWinner;


    // Use this for initialization
    void Start () 
	{
		UIResultLevel.enabled = false;
		UIResultLevel.enabled = false;
		activedFxWinner.AnimActived = false;

		// Starts at 1 so the first item shows; each target hit moves it up by one.
		PoinsValue = 1;

		poins1.SetActive (true);
		poins2.SetActive (false);
		poins3.SetActive (false);
		poins4.SetActive (false);
		poins5.SetActive (false);
		poins6.SetActive (false);
		poins7.SetActive (false);
		poins8.SetActive (false);
		poins9.SetActive (false);
		poins10.SetActive (false);
	}

	// Update is called once per frame
	void Update () 
	{
		// i active my frutes untils 1 to 10
		if (PoinsValue == 1)
		{
			poins1.SetActive (true);
		}
		if (PoinsValue == 2) 
		{
			poins2.SetActive (true);
			poins1.SetActive (false);
		}

		if (PoinsValue == 3) 
		{
			poins3.SetActive (true);
			poins2.SetActive (false);
		}

		if (PoinsValue == 4) 
		{
			poins4.SetActive (true);
			poins3.SetActive (false);
		}

		if (PoinsValue == 5) 
		{
			poins5.SetActive (true);
			poins4.SetActive (false);
		}

		if (PoinsValue == 6) 
		{
			poins6.SetActive (true);
			poins5.SetActive (false);
		}

		if (PoinsValue == 7) 
		{
			poins7.SetActive (true);
			poins6.SetActive (false);
		}

		if (PoinsValue == 8) 
		{
			poins8.SetActive (true);
			poins7.SetActive (false);
		}

		if (PoinsValue == 9) 
		{
			poins9.SetActive (true);
			poins8.SetActive (false);
		}

		if (PoinsValue == 10) 
		{
			poins10.SetActive (true);
			poins9.SetActive (false);
		}

		// 11 means ten targets reached; the result screen and unlock repeat every frame while it
		// stays 11, and any value above 11 shows nothing.
		if (PoinsValue == 11)
		{
			poins10.SetActive (false);
			UIResultLevel.enabled = true;

			activedFxWinner.AnimActived = true;

			// Saves unlokLevel unless a later level is already unlocked.
			if (unlokLevel > PlayerPrefs.GetInt ("levelEnable", 1))
			{
				PlayerPrefs.SetInt ("levelEnable", unlokLevel);
			}
		}
	}

	// sum the values
	public void intPoinsValue()
	{
		// Called once per target hit from Target; there is no upper bound here.
		PoinsValue += 1;
	}
}
