using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SimpleLoaderScene : MonoBehaviour 
{
	public string theScene;
	public string theActivedScene;

	// Loading the level
	public void loadingScene()
	{
		SceneManager.LoadScene (theScene, LoadSceneMode.Single);
		// Set after the load call is issued but takes effect before the new scene runs, undoing a
		// timeScale of 0 left by a pause.
		Time.timeScale = 1;
	}

	// Retyr if the player doesnt reach
	public void retryScene()
	{
		SceneManager.LoadScene (theActivedScene, LoadSceneMode.Single);

		Time.timeScale = 1;
	}
}
