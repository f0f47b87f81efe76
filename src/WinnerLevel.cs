using UnityEngine;

public class WinnerLevel : MonoBehaviour
{

	public bool AnimActived;

	private Animator anim;

	// Use this for initialization
	void Start () 
	{
		AnimActived = false;
		anim = GetComponent<Animator> ();
    }
	
	// Update is called once per frame
	void Update () 
	{
		// Sets "OnWinner" true but the other branch clears "On", so "OnWinner" is never reset
		// here.
		if (AnimActived) 
		{
			anim.SetBool ("OnWinner", true);
		}

		else 
		{
			anim.SetBool ("On", false);
		}
    }
}
