/*
 * Plays the animator's "On" state for a run of frames after another script sets theTimer, then
 * clears it once intTimer reaches limitTimer.
 */
using UnityEngine;

public class FxColliderFaild : MonoBehaviour 
{
	public bool AnimActived;

	private Animator anim;

	public float limitTimer;
	public bool theTimer;
	public float intTimer;

    // Use this for initialization
    void Start () 
	{
		AnimActived = false;
		theTimer = false;

		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (theTimer) 
		{
			// Counts frames, not seconds.
			intTimer += 1;
			anim.SetBool ("On", true);
		}
		if (intTimer >= limitTimer) 
		{
			intTimer = 0;
			theTimer = false;
			anim.SetBool ("On", false);
		}
	}
}
