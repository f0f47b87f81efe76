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
		// Sets "OnWinner" while AnimActived, and clears it otherwise.
		if (AnimActived) 
		{
			anim.SetBool ("OnWinner", true);
		}

		else 
		{
			anim.SetBool ("OnWinner", false);
		}
    }
}
