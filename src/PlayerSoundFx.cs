/*
 * Swaps mouth objects and plays an impact clip on hitting a "collider"-tagged object, choosing
 * which by a frame counter that cycles through 0, 1 and 2.
 */
using UnityEngine;

public class PlayerSoundFx : MonoBehaviour 
{
	public AudioClip FxImpac1;
	public AudioClip FxImpac2;
	 AudioSource theAudio;

	public GameObject Boca1;
	public GameObject Boca2;
	public GameObject Boca3;

	public float timevalue;


    // Use this for initialization
    void Start () 
	{
		theAudio = GetComponent<AudioSource> ();
		Boca1.SetActive (true);
		Boca2.SetActive (false);
		Boca3.SetActive (false);
	}

    // Update is called once per frame
    void Update () 
	{
		// Wraps at 3, so after this the value is 1, 2 or 0; a hit on a 0 frame plays nothing and
		// keeps the current mouth.
		timevalue++;
		if (timevalue == 3) 
		{
			timevalue = 0;
		}
    }

	void OnCollisionEnter2D (Collision2D coll)
	{
		if (coll.gameObject.tag == "collider" && timevalue == 1f) 
		{
			theAudio.PlayOneShot (FxImpac1, 0.7F);

			Boca2.SetActive (true);
			Boca1.SetActive (false);
			Boca3.SetActive (false);
		} 

		if (coll.gameObject.tag == "collider" && timevalue == 2f) 
		{
			theAudio.PlayOneShot (FxImpac2, 0.7F);

			Boca3.SetActive (true);
			Boca1.SetActive (false);
			Boca2.SetActive (false);
		}
	}
}
