using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : SceneTest
{
	/// <summary>
	/// These tests start from the menu scene instead of the level.
	/// </summary>
	public MenuTests () : base ("Menu")
	{
	}

	[Fact]
	public void OnlyTheFirstLevelIsOpenWithNoSaveAndQuitAsksToQuit ()
	{
		// With no save, only the first level button is usable.
		Assert.True (Game.levelSelect.levelButtons[0].interactable);
		Assert.False (Game.levelSelect.levelButtons[1].interactable);
		Game.levelSelect.Quit ();
		Assert.True (Application.quitRequested);
	}

	[Fact]
	public void ButtonsPastTheSavedValuesAreLocked ()
	{
		Assert.False (Game.playerSelect.playerSelect[1].interactable);
		PlayerPrefs.SetInt ("levelEnable", 2);
		PlayerPrefs.SetInt ("playerInt", 2);
		// Saved values are read only when the menu is built, so it is reloaded.
		Game.Load ("Menu");
		Engine.Frame ();
		Assert.True (Game.levelSelect.levelButtons[1].interactable);
		Assert.False (Game.levelSelect.levelButtons[2].interactable);
		Assert.True (Game.playerSelect.playerSelect[1].interactable);
	}

	[Fact]
	public void SelectingACharacterDeselectsTheOtherAndPressingItAgainDeselectsIt ()
	{
		PlayerSelect select = Game.playerSelect;
		Assert.True (select.theDto.activeSelf);
		select.player2Actived ();
		Engine.Frame ();
		Assert.True (select.theIon.activeSelf);
		Assert.True (select.indicadorPlayer2.enabled);
		Assert.False (select.theDto.activeSelf);
		Assert.False (select.indicadorPlayer1.enabled);

		select.player2Actived ();
		Engine.Frame ();
		Assert.False (select.theIon.activeSelf);
		Assert.False (select.indicadorPlayer2.enabled);
	}

	[Fact]
	public void LoadLevelShowsTheBarFollowingProgressThenTheLevel ()
	{
		loadinBar bar = Game.loading;
		bar.LoadLevel (1);
		Assert.True (bar.loadingScreen.activeSelf);
		Assert.Same (bar.FxClipButtom, bar.GetComponent<AudioSource> ().lastPlayed);
		Engine.Frame ();
		// The bar shows load progress divided by 0.9, so 0.3 gives about 0.333. Two more frames
		// bring it to 1.
		Assert.Equal (0.3f / 0.9f, bar.slider.value, 3);
		Frames (2);
		Assert.Equal (1, bar.slider.value, 3);
		Engine.Frame ();
		// The level loads on the frame after the bar is full, and the menu's objects are gone.
		Assert.Equal ("Level1", SceneManager.loadedScene);
		Assert.DoesNotContain (bar.gameObject, Engine.objects);
	}

	[Fact]
	public void ConnectionSignShowsOnlineOrOffline ()
	{
		Assert.True (Game.connection.YesInternet.activeSelf);
		Assert.False (Game.connection.NoInternet.activeSelf);
		Application.internetReachability = NetworkReachability.NotReachable;
		// Reachability is read when the menu is built, so it is reloaded.
		Game.Load ("Menu");
		Engine.Frame ();
		Assert.True (Game.connection.NoInternet.activeSelf);
		Assert.False (Game.connection.YesInternet.activeSelf);
	}
}
