/*
 * Holds a 2D body frozen at its start point until startPlayer or playerActived releases it, then
 * returns it to PosX, PosY when it enters a DiteLimit or Target trigger. A per-frame counter
 * cycling through 0, 1 and 2 picks which impact sound and mouth object a "collider" hit shows.
 * Other scripts read activedEnable to tell that it is waiting to launch.
 */
using UnityEngine;

public class Player : MonoBehaviour {

	public float PosX;
	public float PosY;

	public TargetWinner FxWinner;

	public Rigidbody2D rb;
	public bool actived;
	public float randomCollider;

	public bool activedEnable;
	public bool playerActived;

	public GameObject boca1;
	public GameObject boca2;
	public GameObject boca3;

	 AudioSource theaudio;
	public AudioClip fxAudioCollider1;
	public AudioClip fxAudioCollider2;

	// Use this for initialization
	void Start () 
	{
		activedEnable = true;

		actived = false;

		theaudio = GetComponent<AudioSource>();

		boca1.SetActive (true);
		boca2.SetActive (false);
		boca3.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// While playerActived is set, actived is forced on every frame, so startPlayer cannot keep
		// the body frozen.
		if (playerActived == true) 
		{
			actived = true;
		}

		// Cycles through 0, 1 and 2, and a hit on a frame where it is 0 changes nothing.
		randomCollider += 1;

		if (randomCollider == 3)
		{
			randomCollider = 0;
		}
			
		if (actived == true) 
		{
			activedEnable = false;
			rb.constraints = RigidbodyConstraints2D.None;
		}
		if (actived == false) 
		{
			rb.constraints = RigidbodyConstraints2D.FreezePosition;
		}
	}

	void OnCollisionEnter2D (Collision2D coll)
	{
		if (randomCollider == 1)
		{
			if (coll.gameObject.tag == "collider") 
			{
				theaudio.PlayOneShot (fxAudioCollider1, 0.7F);
				boca1.SetActive (false);
				boca2.SetActive (true);
			}
		}
		if (randomCollider == 2) 
		{
			if (coll.gameObject.tag == "collider")
			{
				theaudio.PlayOneShot (fxAudioCollider2, 0.7F);
				boca1.SetActive (false);
				boca2.SetActive (false);
				boca3.SetActive (true);
			}
		}
	}



	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.gameObject.CompareTag ("DiteLimit"))
		{
			playerReturn ();
		}
		if (other.gameObject.CompareTag ("Target"))
		{
			playerReturn ();
			FxWinner.theTimer = true;
			boca1.SetActive (true);
			boca2.SetActive (false);
			boca3.SetActive (false);
		}
	}

	public void startPlayer()
	{
		// Ignored after launch, so the toggle only works before the first launch following each
		// return.
		if (activedEnable) 
		{
			actived = !actived;
		}
	}

	public void playerReturn()
	{
		actived = false;
		activedEnable = true;

		rb.constraints = RigidbodyConstraints2D.FreezePosition;
		rb.constraints = RigidbodyConstraints2D.FreezeRotation;
		transform.position = new Vector2 (PosX, PosY);
		transform.rotation = Quaternion.identity;
	}
		
}
