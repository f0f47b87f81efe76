using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests : SceneTest
{
	static bool Playing (Component effect, string name)
	{
		// The effect's Animator bool shows whether it is playing.
		return effect.GetComponent<Animator> ().GetBool (name);
	}

	[Fact]
	public void TargetHitFlaresSoundsAndStepsThePoints ()
	{
		Target target = Game.target;
		Touch (Game.dto, target.gameObject);
		Assert.True (target.FxFlare.activeSelf);
		Assert.Same (target.FxAudioFlare, target.GetComponent<AudioSource> ().lastPlayed);
		// One hit makes PoinsValue 2, and the second point item is shown.
		Assert.Equal (2, target.sumePoins.PoinsValue);
		Engine.Frame ();
		// The winner animation flag is set only on the next frame.
		Assert.True (Playing (target.FxTargetWinner, "On"));

		Touch (Game.dto, target.gameObject, "OnTriggerExit2D");
		Assert.False (target.FxFlare.activeSelf);
	}

	[Fact]
	public void TenHitsShowThePointItemsInTurnThenWinAndUnlock ()
	{
		PoinsManager points = Game.target.sumePoins;
		Touch (Game.dto, Game.target.gameObject);
		Engine.Frame ();
		Assert.True (points.poins2.activeSelf);
		Assert.False (points.poins1.activeSelf);
		// The result canvas stays off through hits 2 to 9 and turns on after the tenth hit's
		// frame.
		for (int hit = 2; hit <= 10; hit++)
		{
			Assert.False (points.UIResultLevel.enabled);
			Touch (Game.dto, Game.target.gameObject);
			Engine.Frame ();
		}
		Assert.False (points.poins10.activeSelf);
		Assert.True (points.UIResultLevel.enabled);
		Assert.True (Playing (points.activedFxWinner, "OnWinner"));
		// With no save, "levelEnable" reads as 1.
		Assert.Equal (points.unlokLevel, PlayerPrefs.GetInt ("levelEnable", 1));

		// A later level already unlocked stays unlocked when this one is won again
		PlayerPrefs.SetInt ("levelEnable", points.unlokLevel + 1);
		Engine.Frame ();
		Assert.Equal (points.unlokLevel + 1, PlayerPrefs.GetInt ("levelEnable", 1));
	}

	[Fact]
	public void EffectAnimationsEndAfterLimitTimerFrames ()
	{
		TargetWinner winner = Game.target.FxTargetWinner;
		FxColliderFaild fail = Game.dto.GetComponent<ScoreLive> ().activedFxColFaild;
		Touch (Game.dto, Game.target.gameObject);
		Touch (Game.dto, Game.limit);
		// After 29 frames (limitTimer 30 minus 1) both flags are still on, and the 30th frame
		// clears them.
		Frames ((int) winner.limitTimer - 1);
		Assert.True (Playing (winner, "On"));
		Assert.True (Playing (fail, "On"));
		Engine.Frame ();
		Assert.False (Playing (winner, "On"));
		Assert.False (Playing (fail, "On"));
	}

	[Fact]
	public void PointScoresAndLimitCostsALife ()
	{
		ScoreLive score = Game.dto.GetComponent<ScoreLive> ();
		AudioSource audio = score.GetComponent<AudioSource> ();
		Touch (Game.dto, Game.point);
		Assert.Equal (1, score.score);
		Assert.False (Game.point.activeSelf);
		Assert.True (score.FxPoins.activeSelf);
		Assert.Same (score.fxAudioPoins, audio.lastPlayed);

		Touch (Game.dto, Game.limit);
		// One limit contact takes lives from 3 to 2. The text updates only on the frame after.
		Assert.Equal (2, score.live);
		Assert.Same (score.fxAudioColliderLimit, audio.lastPlayed);
		Engine.Frame ();
		Assert.True (Playing (score.activedFxColFaild, "On"));
		Assert.Equal ("2", score.txtLive.text);
		// The score of 1 is saved as the high score under "Poins".
		Assert.Equal (1, PlayerPrefs.GetInt ("Poins", 0));
	}

	[Fact]
	public void NoLivesLeftShowsTheReturnCanvas ()
	{
		ScoreLive score = Game.dto.GetComponent<ScoreLive> ();
		Touch (Game.dto, Game.limit);
		// Three limit contacts use up all lives. The return canvas shows on the frame after the
		// third.
		Touch (Game.dto, Game.limit);
		Engine.Frame ();
		Assert.False (score.Return.enabled);
		Touch (Game.dto, Game.limit);
		Engine.Frame ();
		Assert.True (score.Return.enabled);
		Assert.False (score.UIPlayer.enabled);
	}

	[Fact]
	public void HighScoreShowsAtAwakeAndIsNeverLowered ()
	{
		PlayerPrefs.SetInt ("Poins", 5);
		// Reloading makes the level read the saved 5. A lower score of 1 then never overwrites it.
		Game.Load ("Level1");
		Engine.Frame ();
		ScoreLive score = Game.dto.GetComponent<ScoreLive> ();
		Assert.Equal ("5", score.TxtHighScore.text);
		Touch (Game.dto, Game.point);
		Engine.Frame ();
		Assert.Equal (5, PlayerPrefs.GetInt ("Poins", 0));
	}

	[Fact]
	public void SeventyPointsUnlockTheSecondCharacter ()
	{
		ScoreLive score = Game.dto.GetComponent<ScoreLive> ();
		// With 69 points, one more point reaches 70 and writes 2 to "playerInt".
		score.score = 69;
		Engine.Frame ();
		Assert.Equal (1, PlayerPrefs.GetInt ("playerInt", 1));
		Touch (Game.dto, Game.point);
		Engine.Frame ();
		Assert.Equal (2, PlayerPrefs.GetInt ("playerInt", 1));
		Assert.True (score.GloobrActiv.GloobrActiv.enabled);
	}

	[Fact]
	public void ResetScoreErasesEverySave ()
	{
		PlayerPrefs.SetInt ("Poins", 80);
		PlayerPrefs.SetInt ("levelEnable", 2);
		PlayerPrefs.SetInt ("playerInt", 2);
		Game.dto.GetComponent<ScoreLive> ().ResetScore ();
		// A default of -1 tells a deleted key apart from one saved as 0.
		Assert.Equal (-1, PlayerPrefs.GetInt ("Poins", -1));
		Assert.Equal (-1, PlayerPrefs.GetInt ("levelEnable", -1));
		Assert.Equal (-1, PlayerPrefs.GetInt ("playerInt", -1));
	}

	[Fact]
	public void FinishedVideoGivesThreeLivesAndClosesTheReturnCanvas ()
	{
		AdsLive ads = Game.ads;
		ads.cargarLivePlayer1.live = 0;
		ads.cargarLivePlayer2.live = 0;
		// The return canvas shows once both characters have no lives left.
		Engine.Frame ();
		Assert.True (ads.UIReturn.enabled);
		ads.ShowRewardedVideo ();
		Assert.Equal (3, ads.cargarLivePlayer1.live);
		Assert.Equal (3, ads.cargarLivePlayer2.live);
		Assert.False (ads.UIReturn.enabled);
	}

	[Fact]
	public void SkippedVideoShowsTheWatchTextAndGivesNothing ()
	{
		Advertisement.outcome = ShowResult.Skipped;
		Game.ads.cargarLivePlayer1.live = 0;
		Game.ads.ShowRewardedVideo ();
		Assert.True (Game.ads.TextVerVideo.activeSelf);
		Assert.Equal (0, Game.ads.cargarLivePlayer1.live);
	}

	[Fact]
	public void FailedVideoShowsTheNoInternetTextOnlyOffline ()
	{
		Advertisement.outcome = ShowResult.Failed;
		Game.ads.ShowRewardedVideo ();
		// A failed video alone shows no text while online. Offline, the no-internet text shows
		// even when the video finishes.
		Assert.False (Game.ads.TextInternet.activeSelf);
		Application.internetReachability = NetworkReachability.NotReachable;
		Advertisement.outcome = ShowResult.Finished;
		Game.ads.ShowRewardedVideo ();
		Assert.True (Game.ads.TextInternet.activeSelf);
	}

	[Fact]
	public void PauseTogglesTheCanvasAndTheSnapshot ()
	{
		Paused paused = Game.paused;
		paused.Pause ();
		Assert.True (paused.pausedUI.enabled);
		Assert.Same (paused.paused, AudioMixerSnapshot.current);
		Assert.Same (paused.Buttom1, paused.GetComponent<AudioSource> ().lastPlayed);
		paused.Pause ();
		Assert.False (paused.pausedUI.enabled);
		Assert.Same (paused.unpaused, AudioMixerSnapshot.current);
	}

	[Fact]
	public void MuteIsKeptThroughAPause ()
	{
		Paused paused = Game.paused;
		paused.controllAudio ();
		paused.Pause ();
		Assert.Same (paused.mute, AudioMixerSnapshot.current);
		paused.Pause ();
		Assert.Same (paused.mute, AudioMixerSnapshot.current);
		paused.controllAudio ();
		Assert.Same (paused.fullAudio, AudioMixerSnapshot.current);
	}

	[Fact]
	public void LoaderLoadsItsScenesByNameAndTimeRunsAgain ()
	{
		GameObject oldDto = Game.dto.gameObject;
		// A zero time scale stands for a paused game. Retrying sets it back to 1.
		Time.timeScale = 0;
		Game.loader.retryScene ();
		Assert.Equal ("Level1", SceneManager.loadedScene);
		Assert.DoesNotContain (oldDto, Engine.objects);
		Assert.Equal (1, Time.timeScale);

		Game.loader.loadingScene ();
		Assert.Equal ("Menu", SceneManager.loadedScene);
		Assert.Contains (Game.levelSelect.gameObject, Engine.objects);
	}

	[Fact]
	public void DecorationTurnsSpeedRotateDegreesASecond ()
	{
		Transform decoration = Game.decoration.transform;
		float before = decoration.rotation.eulerAngles.z;
		Engine.Frame (0.5f);
		// With speedRotate 90, half a second adds 45 degrees, checked to 3 decimals.
		Assert.Equal (before + Game.decoration.speedRotate * 0.5f, decoration.rotation.eulerAngles.z, 3);
	}
}
