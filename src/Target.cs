using UnityEngine;

public class Target : MonoBehaviour {

	// virifying in target is reach
	public PoinsManager sumePoins;
	// Active the Fx Flare
	public GameObject FxFlare;

	public TargetWinner FxTargetWinner;

	AudioSource audio;
	public AudioClip FxAudioFlare;

	// Use this for initialization
	void Start () 
	{
		FxFlare.SetActive (false);
		audio = GetComponent<AudioSource> (); 
	}

	// Update is called once per frame
	void Update () 
	{
    }

	void OnTriggerEnter2D (Collider2D other)
	{
		// Only objects tagged Player count; each enter adds one point step, so re-entering the
		// target adds again.
		if (other.gameObject.CompareTag ("Player")) 
		{
			FxFlare.SetActive (true);
			audio.PlayOneShot (FxAudioFlare, 0.7F);

			// active the minerals
			sumePoins.intPoinsValue ();
			FxTargetWinner.theTimer = true;
		}
	}

	/// <summary>
	/// Hides the flare when the player leaves, so it shows only during contact.
	/// </summary>
	void OnTriggerExit2D (Collider2D other)
	{
		if (other.gameObject.CompareTag ("Player")) 
		{
			FxFlare.SetActive (false);
		}
	}
}
