/*
 * Starts an asynchronous scene load by build index, plays a button click, and fills a slider from
 * the load progress each frame until loading finishes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class loadinBar : MonoBehaviour 
{
	public AudioClip FxClipButtom;
	private AudioSource audioButtom;


	public GameObject loadingScreen;
	public Slider slider;

    // Use this for initialization

    void Start () 
	{
		audioButtom = GetComponent<AudioSource> ();
	}

	public void LoadLevel (int sceneIndex)
	{
		StartCoroutine (LoadLevelAsync (sceneIndex));
		audioButtom.PlayOneShot (FxClipButtom, 0.7F);
	}

	IEnumerator LoadLevelAsync (int sceneIndex)
	{
		AsyncOperation operation = Application.LoadLevelAsync (sceneIndex);

		loadingScreen.SetActive (true);

		while (!operation.isDone) 
		{
			// Progress stops at 0.9 until the scene activates, so dividing by 0.9 maps it onto 0
			// to 1; for example, 0.45 gives 0.5.
			float progress = Mathf.Clamp01 (operation.progress / .9f);

			slider.value = progress;

			yield return null;

		}
	}

	public void Quit ()
	{
		Application.Quit ();
	}
}
