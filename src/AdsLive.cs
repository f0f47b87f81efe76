using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Advertisements;

public class AdsLive : MonoBehaviour {


	public GameObject TextInternet;
	public GameObject TextVerVideo;
	public Canvas UIReturn;
	// Player to grant extra life
	public ScoreLive cargarLivePlayer1;
	public ScoreLive cargarLivePlayer2;

    // Use this for initialization
    void Start () {
		TextInternet.SetActive (false);
		TextVerVideo.SetActive (false);
	}

	/// <summary>
	/// Unity calls only a method named exactly Update, so this body never runs; only
	/// ShowRewardedVideo shows an ad.
	/// </summary>
	private void Udapte() 
	{
		if (Advertisement.IsReady("rewardedVideo"))
		{
			Advertisement.Show("rewardedVideo");
		}
	}

	// Ads command
	public void ShowRewardedVideo()
	{
		ShowOptions options = new ShowOptions();
		options.resultCallback = HandleShowResult;

		// The ad outcome arrives later through HandleShowResult, not as a return value of this
		// call.
		Advertisement.Show("rewardedVideo", options);
	}

	private void HandleShowResult(ShowResult result) 
	{
		// ad was completely watched
		if (result == ShowResult.Finished) 
		{
			Debug.Log ("Video completed - Offer a reward to the player");
			// gain life
			cargarLivePlayer1.live = 3;
			cargarLivePlayer2.live = 3;
			// desactive canvas
			UIReturn.enabled = false;
		} 
		// ad was Skipped
		else if (result == ShowResult.Skipped) 
		{
			Debug.LogWarning ("Video was skipped - Do NOT reward the player");
			// A skipped ad grants nothing and leaves the return canvas up, so the prompt to watch
			// the video stays visible.
			TextVerVideo.SetActive (true);
		} 
		// when there is an error with your connection
		else if (result == ShowResult.Failed) 
		{
			Debug.LogError ("Video failed to show");

			// A failure with the network reachable hides the no-internet text, so only the log
			// records it.
			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				TextInternet.SetActive (true);
			}
			else
			{
				TextInternet.SetActive (false);
			}
		}
	}
}
