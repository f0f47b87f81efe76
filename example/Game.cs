// The engine's part that a Unity scene plays: builds the menu and the level scene's objects, with
// the game's scripts wired as the scenes wire them, on the engine stand-in in stubs/.
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds both scenes from code and keeps every script and contact object in static fields, so
/// tests reach them after each load. Each load overwrites the fields.
/// </summary>
public static class Game
{
	// The scenes in build order: loadinBar loads them by index, SimpleLoaderScene by name.
	public static readonly string[] scenes = { "Menu", "Level1" };

	// The menu scene's scripts
	public static LevelSelect levelSelect;
	public static PlayerSelect playerSelect;
	public static loadinBar loading;
	public static Check_Connection2 connection;

	// The level scene's scripts and contact objects
	public static Player dto;
	public static Player ion;
	public static Target target;
	public static Plataformas platforms;
	public static Paused paused;
	public static AdsLive ads;
	public static SimpleLoaderScene loader;
	public static AutoRotation decoration;
	public static GameObject limit;
	public static GameObject point;
	public static GameObject wall;

	public static void Load (string scene)
	{
		// Both of these must be set before LoadScene, since loading a scene calls the builder with
		// that scene's name.
		SceneManager.buildScenes = scenes;
		SceneManager.builder = name =>
		{
			// Any name other than "Menu" builds the level.
			if (name == "Menu")
			{
				Menu ();
			}
			else
			{
				Level ();
			}
		};
		SceneManager.LoadScene (scene, LoadSceneMode.Single);
	}

	public static void Menu ()
	{
		levelSelect = Add<LevelSelect> ("LevelSelect");
		levelSelect.levelButtons = new[] { Add<Button> ("Level1"), Add<Button> ("Level2"), Add<Button> ("Level3") };
		// In the menu the characters are bare objects. The level calls Select again with its real
		// characters.
		playerSelect = Select (new GameObject ("Dto"), new GameObject ("Ion"));

		loading = Add<loadinBar> ("LoadingBar");
		loading.gameObject.AddComponent<AudioSource> ();
		loading.FxClipButtom = new AudioClip ();
		// The loading screen starts inactive, and LoadLevel shows it.
		loading.loadingScreen = Hidden ("LoadingScreen");
		loading.slider = Add<Slider> ("Slider");

		connection = Add<Check_Connection2> ("Connection");
		connection.NoInternet = Hidden ("NoInternet");
		connection.YesInternet = Hidden ("YesInternet");
	}

	public static void Level ()
	{
		TargetWinner winner = Add<TargetWinner> ("TargetWinner");
		winner.gameObject.AddComponent<Animator> ();
		// The effect's "On" flag stays set for 30 frames after it starts and clears on the 30th.
		winner.limitTimer = 30;
		FxColliderFaild fail = Add<FxColliderFaild> ("FxColliderFaild");
		fail.gameObject.AddComponent<Animator> ();
		fail.limitTimer = 30;

		PoinsManager points = Add<PoinsManager> ("PoinsManager");
		points.UIResultLevel = Add<Canvas> ("UIResultLevel");
		// Winning writes 2 to "levelEnable" unless a higher value is already saved.
		points.unlokLevel = 2;
		points.activedFxWinner = Add<WinnerLevel> ("WinnerLevel");
		points.activedFxWinner.gameObject.AddComponent<Animator> ();
		// Target hits show these ten items one at a time. After the tenth hit the level is won.
		points.poins1 = new GameObject ("Poins1");
		points.poins2 = new GameObject ("Poins2");
		points.poins3 = new GameObject ("Poins3");
		points.poins4 = new GameObject ("Poins4");
		points.poins5 = new GameObject ("Poins5");
		points.poins6 = new GameObject ("Poins6");
		points.poins7 = new GameObject ("Poins7");
		points.poins8 = new GameObject ("Poins8");
		points.poins9 = new GameObject ("Poins9");
		points.poins10 = new GameObject ("Poins10");

		// The characters start at (-2, -3) and (2, -3). A limit contact puts them back at their
		// start point.
		dto = Character ("Dto", -2);
		ion = Character ("Ion", 2);
		// Only the second character gets PlayerSoundFx, and it works on that character's own
		// mouths.
		PlayerSoundFx sound = ion.gameObject.AddComponent<PlayerSoundFx> ();
		sound.Boca1 = ion.boca1;
		sound.Boca2 = ion.boca2;
		sound.Boca3 = ion.boca3;
		sound.FxImpac1 = new AudioClip ();
		sound.FxImpac2 = new AudioClip ();
		// This replaces the menu-style selector. It must come before the loop, which hands it to
		// each ScoreLive.
		playerSelect = Select (dto.gameObject, ion.gameObject);

		// The player UI that both characters' ScoreLive share
		Canvas uiReturn = Add<Canvas> ("Return");
		Canvas uiPlayer = Add<Canvas> ("UIPlayer");
		GameObject fxPoins = new GameObject ("FxPoins");
		Text txtScore = Add<Text> ("Txtscore");
		Text txtHighScore = Add<Text> ("TxtHighScore");
		Text txtScoreReturn = Add<Text> ("TxtScoreReturn");
		Text txtHighScoreReturn = Add<Text> ("TxtHighScoreReturn");
		Text txtLive = Add<Text> ("txtLive");
		// Both characters get the same UI objects, so they write to the same texts and canvases.
		foreach (Player player in new[] { dto, ion })
		{
			player.FxWinner = winner;
			ScoreLive score = player.GetComponent<ScoreLive> ();
			score.Return = uiReturn;
			score.UIPlayer = uiPlayer;
			score.FxPoins = fxPoins;
			score.Txtscore = txtScore;
			score.TxtHighScore = txtHighScore;
			score.TxtScoreReturn = txtScoreReturn;
			score.TxtHighScoreReturn = txtHighScoreReturn;
			score.txtLive = txtLive;
			score.GloobrActiv = playerSelect;
			// resetCollider points back at the character that owns this ScoreLive.
			score.resetCollider = player;
			score.activedFxColFaild = fail;
		}

		target = Add<Target> ("Target", "Target");
		target.gameObject.AddComponent<Collider2D> ();
		target.gameObject.AddComponent<AudioSource> ();
		target.sumePoins = points;
		target.FxFlare = new GameObject ("FxFlare");
		target.FxTargetWinner = winner;
		target.FxAudioFlare = new AudioClip ();

		// The shapes stay as set while either character is in flight.
		platforms = Add<Plataformas> ("Plataformas");
		platforms.TrianguloRight = new GameObject ("TrianguloRight");
		platforms.TrianguloLeft = new GameObject ("TrianguloLeft");
		platforms.Linea = new GameObject ("Linea");
		platforms.Theactived = dto;
		platforms.Theactived2 = ion;

		paused = Add<Paused> ("Paused");
		paused.gameObject.AddComponent<AudioSource> ();
		paused.Buttom1 = new AudioClip ();
		paused.pausedUI = Add<Canvas> ("PausedUI");
		paused.paused = new AudioMixerSnapshot ();
		paused.unpaused = new AudioMixerSnapshot ();
		paused.mute = new AudioMixerSnapshot ();
		paused.fullAudio = new AudioMixerSnapshot ();

		ads = Add<AdsLive> ("AdsLive");
		ads.TextInternet = new GameObject ("TextInternet");
		ads.TextVerVideo = new GameObject ("TextVerVideo");
		ads.UIReturn = uiReturn;
		// A rewarded video refills the lives of both characters.
		ads.cargarLivePlayer1 = dto.GetComponent<ScoreLive> ();
		ads.cargarLivePlayer2 = ion.GetComponent<ScoreLive> ();

		loader = Add<SimpleLoaderScene> ("Loader");
		// retryScene loads theActivedScene ("Level1") and loadingScene loads theScene ("Menu"),
		// both by name.
		loader.theScene = "Menu";
		loader.theActivedScene = "Level1";
		decoration = Add<AutoRotation> ("Decoration");
		// The decoration turns 90 degrees a second, so 0.5 s turns it 45 degrees.
		decoration.speedRotate = 90;

		// These three objects differ only in name and tag.
		limit = Add<Collider2D> ("Limit", "DiteLimit").gameObject;
		point = Add<Collider2D> ("Point", "Poins").gameObject;
		wall = Add<Collider2D> ("Wall", "collider").gameObject;
	}

	// A character waiting at its start point, with its mouths, sounds and score.
	static Player Character (string name, float x)
	{
		Player player = Add<Player> (name, "Player");
		player.gameObject.AddComponent<AudioSource> ();
		player.gameObject.AddComponent<Collider2D> ();
		player.rb = player.gameObject.AddComponent<Rigidbody2D> ();
		player.PosX = x;
		player.PosY = -3;
		// The start position comes from PosX/PosY, the same point the limit contact returns the
		// character to.
		player.transform.position = new Vector2 (player.PosX, player.PosY);
		player.boca1 = new GameObject (name + "Boca1");
		player.boca2 = new GameObject (name + "Boca2");
		player.boca3 = new GameObject (name + "Boca3");
		player.fxAudioCollider1 = new AudioClip ();
		player.fxAudioCollider2 = new AudioClip ();
		// ScoreLive goes on the character's own object, where Level and AdsLive look it up with
		// GetComponent.
		ScoreLive score = player.gameObject.AddComponent<ScoreLive> ();
		score.fxAudioPoins = new AudioClip ();
		score.fxAudioColliderLimit = new AudioClip ();
		return player;
	}

	static PlayerSelect Select (GameObject theDto, GameObject theIon)
	{
		PlayerSelect select = Add<PlayerSelect> ("PlayerSelect");
		select.playerSelect = new[] { Add<Button> ("Player1"), Add<Button> ("Player2") };
		select.GloobrActiv = Add<Image> ("GloobrActiv");
		select.indicadorPlayer1 = Add<Image> ("IndicadorPlayer1");
		select.indicadorPlayer2 = Add<Image> ("IndicadorPlayer2");
		select.theDto = theDto;
		select.theIon = theIon;
		return select;
	}

	/// <summary>
	/// Each call makes a new object, so names need not be unique. The tag is "Untagged" unless one
	/// is given.
	/// </summary>
	static T Add<T> (string name, string tag = "Untagged") where T : Component, new ()
	{
		return new GameObject (name) { tag = tag }.AddComponent<T> ();
	}

	/// <summary>
	/// Returns an inactive object that a script shows later.
	/// </summary>
	static GameObject Hidden (string name)
	{
		GameObject hidden = new GameObject (name);
		hidden.SetActive (false);
		return hidden;
	}
}
