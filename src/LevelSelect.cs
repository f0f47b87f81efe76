using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelSelect : MonoBehaviour {

	public Button[] levelButtons;

	public int level;


	// Use this for initialization
	void Start (){}
	
	// Update is called once per frame
	void Update () 
	{
		// Level 1 is always reachable: with no saved value, levelReach defaults to 1.
		int levelReach = PlayerPrefs.GetInt ("levelEnable", 1);
		for (int i = 0; i < levelButtons.Length ; i++) 
		{
			// Buttons are only ever disabled here; index 0 is level 1, so levelReach 3 disables
			// index 3 onward.
			if (i + 1 > levelReach) 
			{
				levelButtons [i].interactable = false;
			}
		}
	}

	public void Quit ()
	{
		Application.Quit ();
	}
}
