/*
 * Cycles a shape choice on button presses and shows the matching platform object only while both
 * Player references are still waiting to launch.
 */
using UnityEngine;

public class Plataformas : MonoBehaviour {

	public float value;
	public float limitValue;

	public GameObject TrianguloRight;
	public GameObject TrianguloLeft;
	public GameObject Linea;

	public Player Theactived;
	public Player Theactived2;

	public bool activedPlatform;

	// Use this for initialization
	void Start () {

		TrianguloLeft.SetActive (false);
		TrianguloRight.SetActive (false);
		Linea.SetActive (false);
		activedPlatform = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// buttonValue can push value to 4, and it wraps here, for example 3 to 4 to 0, and 0 shows
		// no shape.
		if (value == 4) 
		{
			value = 0;
		}

		// The platform shapes can change only while both Players are waiting to launch.
		if (Theactived.activedEnable)
		{
			activedPlatform = true;
		} else 
		{
			activedPlatform = false;
		}

		if (activedPlatform && Theactived2.activedEnable)
		{
			activedPlatform = true;
		} else 
		{
			activedPlatform = false;
		}

		// Once either Player has launched, the objects keep their last state, though presses still
		// change value.
		if (activedPlatform)
		{
			if (value == 1) 
			{
				TrianguloRight.SetActive (true);
			} else 
			{
				TrianguloRight.SetActive (false);
			}

			if (value == 2) 
			{
				TrianguloLeft.SetActive (true);
			} else 
			{
				TrianguloLeft.SetActive (false);
			}
			if (value == 3) 
			{
				Linea.SetActive (true);
			} else 
			{
				Linea.SetActive (false);
			}
		}
	}

	public void buttonValue()
	{
		value += 1;
	}
}
