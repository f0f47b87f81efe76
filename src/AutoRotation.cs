using UnityEngine;

public class AutoRotation : MonoBehaviour {

	public float speedRotate;

    // Use this for initialization
    void Start () 
	{
	}

	// Update is called once per frame
	void Update () 
	{
		// Scaling by deltaTime makes speedRotate degrees per second around Z, independent of frame
		// rate.
		transform.Rotate (0.0f, 0.0f, Time.deltaTime * speedRotate);
	}
}
