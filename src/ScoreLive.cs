using UnityEngine;
using UnityEngine.UI;

public class ScoreLive : MonoBehaviour {

	// Return if the player dont unlok the level
	public Canvas Return;
	// UI Players
	public Canvas UIPlayer;

	// Fx sum pints
	public GameObject FxPoins;
	// score value in this level
	public int score;
	public Text Txtscore;

	// score value in my player
	public Text TxtHighScore;
	public Text TxtScoreReturn;
	public Text TxtHighScoreReturn;

	// Active the player 2 if you reach the high score
	public PlayerSelect GloobrActiv;

	// My lives
	public int live;
	public Text txtLive;

	// Reset the player position if dont reach the target
	public Player resetCollider;
	
	AudioSource theaudio;
	public AudioClip fxAudioPoins;
	public AudioClip fxAudioColliderLimit;

	// Active My Fx
	public FxColliderFaild activedFxColFaild;

	// Use this for initialization
	void Start () 
	{
		Return.enabled = false;
		FxPoins.SetActive (false);

		theaudio = GetComponent<AudioSource> ();
		// Reset the player lives
		live = 3;
	}

	/// <summary>
	/// Awake runs before Start, so the saved high score shows before the first frame.
	/// </summary>
	public void Awake()
	{
		// val the score in my interface
		TxtHighScore.text = PlayerPrefs.GetInt ("Poins", 0).ToString();
		TxtHighScoreReturn.text = PlayerPrefs.GetInt ("Poins", 0).ToString();
	}

	// Update is called once per frame
	void Update () 
	{
		// Active my lives
		txtLive.text = live.ToString ();
		// Active my score
		Txtscore.text = score.ToString ();
		TxtScoreReturn.text = score.ToString ();

		// Saves the best score as soon as the current score passes it; a run never lowers it.
		if (score > PlayerPrefs.GetInt ("Poins", 0)) 
		{
			PlayerPrefs.SetInt ("Poins", score);
		}
			
		// Verific my player lost
		if (live <= 0) 
		{
			Return.enabled = true;
			UIPlayer.enabled = false;
		} 
		else 
		{
			Return.enabled = false;
			UIPlayer.enabled = true;
		}

		// "Poins" was just saved as at least score, so this unlocks player 2 once any run reached
		// 70 points, and keeps rewriting it every frame.
		int theScoreReach = PlayerPrefs.GetInt ("Poins", score);
		if (theScoreReach >= 70) 
		{
			PlayerPrefs.SetInt ("playerInt", 2);
			GloobrActiv.theGloobrActiv = true;
		}

    }

	void OnTriggerEnter2D (Collider2D other)
	{
		// activation the counters
		if (other.gameObject.CompareTag ("Poins")) 
		{
			theScore ();
			FxPoins.SetActive (true);
			other.gameObject.SetActive (false);

			theaudio.PlayOneShot (fxAudioPoins, 0.7F);
		} 

		// Verific my Fx
		else
		{
			// Any trigger other than a point hides the point effect.
			FxPoins.SetActive (false);
		}

		// Subtrack values if the player doesnt reach
		if (other.gameObject.CompareTag ("DiteLimit")) 
		{
			// Lives can go below zero if several limit triggers are hit; the check above treats
			// all of them as lost.
			live -= 1;

			theaudio.PlayOneShot (fxAudioColliderLimit, 0.7F);

			activedFxColFaild.theTimer = true;
		}
	} 

	void OnTriggerExit2D (Collider2D other)
	{
		if (other.gameObject.CompareTag ("Poins")) 
		{
			FxPoins.SetActive (false);
		}
	}

	public void theScore ()
	{
		score += 1;
	}

	/// <summary>
	/// Erases every saved key, including unlocked levels and the second player, not just the score.
	/// </summary>
	public void ResetScore ()
	{
		PlayerPrefs.DeleteAll ();
	}
}
