/*
 * Each frame, disables player buttons beyond the unlocked count stored in the PlayerPrefs key
 * "playerInt", and shows the chosen player and its indicator; the handlers leave at most one
 * player selected.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayerSelect : MonoBehaviour 
{
	public Button[] playerSelect;

	public int playerActived;

	public Image GloobrActiv;
	public bool theGloobrActiv;

	public bool playerDto;
	public bool playerIon;

	public GameObject theDto;
	public GameObject theIon;

	public Image indicadorPlayer1;
	public Image indicadorPlayer2;

    // Use this for initialization
    void Start () 
	{
		playerDto = true;

		GloobrActiv.enabled = false;
    }

    // Update is called once per frame
    void Update () 
	{
		// Only switches the image on; nothing here switches it off after Start.
		if (theGloobrActiv) 
		{
			GloobrActiv.enabled = true;
		}

		int playerReach = PlayerPrefs.GetInt ("playerInt", 1);
		for (int i = 0; i < playerSelect.Length ; i++) 
		{
			// With playerInt 1, index 0 stays interactable and index 1 onward is disabled; buttons
			// are never enabled again here.
			if (i + 1 > playerReach) 
			{
				playerSelect [i].interactable = false;
			}
		}

		if (playerDto) 
		{
			indicadorPlayer1.enabled = true;
			theDto.SetActive (true);
		}

		else 
		{
			indicadorPlayer1.enabled = false;
			theDto.SetActive (false);
		}

		if (playerIon) 
		{
			indicadorPlayer2.enabled = true;
			theIon.SetActive (true);
		}

		else 
		{
			indicadorPlayer2.enabled = false;
			theIon.SetActive (false);
		}
	}

	public void player1Actived()
	{
		playerDto = !playerDto;
		playerIon = false;
	}

	public void player2Actived()
	{
		playerIon = !playerIon;
		playerDto = false;
	}
}
