/*
 * Shows NoInternet or YesInternet once at startup, depending on whether the device reports any
 * network reachability.
 */
using UnityEngine;

public class Check_Connection2 : MonoBehaviour {

	public GameObject NoInternet;
	public GameObject YesInternet;


	// Use this for initialization
	void Start () 
	{
		if (Application.internetReachability == NetworkReachability.NotReachable) 
		{
			NoInternet.gameObject.SetActive (true);
		}
		else 
		{
			YesInternet.gameObject.SetActive (true);
		}
	}
}
