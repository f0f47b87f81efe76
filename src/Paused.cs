/*
 * Toggles the pause canvas and blends audio mixer snapshots: Pause switches between the paused and
 * unpaused snapshots, and controllAudio separately switches between mute and fullAudio.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;

public class Paused : MonoBehaviour {

	public AudioMixerSnapshot paused;
	public AudioMixerSnapshot unpaused;
	public AudioMixerSnapshot mute;
	public AudioMixerSnapshot fullAudio;
	public bool controllAudioSet;
	public bool pausedAudio;

	private AudioSource audio;
	public AudioClip Buttom1;


	public Canvas pausedUI;

    // Use this for initialization
    void Start () 
	{
		Time.timeScale = 1;
		pausedUI.enabled = false;

		// Starts from the unpaused snapshot so audio is unfiltered when the scene loads.
		unpaused.TransitionTo (0.01f);

		audio = GetComponent<AudioSource> ();

		controllAudioSet = false;
		pausedAudio = false;
    }

    void FixedUpdate () 
	{
    }  

	public void Pause()
	{
		pausedUI.enabled = !pausedUI.enabled;

		pausedAudio = !pausedAudio;

		// lowPass runs before audioControll, so with mute on, the mute transition is requested
		// last and wins.
		lowPass ();

		audio.PlayOneShot (Buttom1, 0.7f);

		if (controllAudioSet)
		{
			audioControll ();
		}
	}

	void lowPass ()
	{
		if (pausedAudio) 
		{
			paused.TransitionTo (0.01f);
		}

		else 
		{
			unpaused.TransitionTo (0.01f);
		}
	}
		
		

	public void controllAudio() 
	{
		controllAudioSet = !controllAudioSet;

		audioControll ();
	}

	void audioControll()
	{
		if (controllAudioSet) 
		{
			mute.TransitionTo (0.01f);
		}
		else 
		{
			fullAudio.TransitionTo (0.01f);
		}
	}
		

	public void Quit ()
	{
		Application.Quit ();
	}
}
