using UnityEngine;
using Xunit;

public class CharacterTests : SceneTest
{
	[Fact]
	public void LaunchFreesTheBodyAndTheLimitPutsItBack ()
	{
		Player dto = Game.dto;
		dto.startPlayer ();
		// The launch takes effect on the next frame, which frees the body's constraints.
		Engine.Frame ();
		Assert.False (dto.activedEnable);
		Assert.Equal (RigidbodyConstraints2D.None, dto.rb.constraints);

		dto.transform.position = new Vector2 (4, 5);
		dto.transform.Rotate (0, 0, 30);
		// The limit contact resets position and rotation at once. The body is frozen again only on
		// the next frame.
		Touch (dto, Game.limit);
		Assert.True (dto.activedEnable);
		Assert.Equal (new Vector3 (dto.PosX, dto.PosY, 0), dto.transform.position);
		Assert.Equal (0, dto.transform.rotation.eulerAngles.z);
		Engine.Frame ();
		Assert.Equal (RigidbodyConstraints2D.FreezePosition, dto.rb.constraints);
	}

	[Fact]
	public void LaunchOnlyWhileWaiting ()
	{
		Game.dto.startPlayer ();
		Engine.Frame ();
		// A second launch while in flight is ignored, and the body stays unconstrained.
		Game.dto.startPlayer ();
		Engine.Frame ();
		Assert.True (Game.dto.actived);
		Assert.Equal (RigidbodyConstraints2D.None, Game.dto.rb.constraints);
	}

	[Fact]
	public void TargetContactReturnsStartsTheWinnerTimerAndResetsTheMouths ()
	{
		Player dto = Game.dto;
		dto.startPlayer ();
		Engine.Frame ();
		dto.boca1.SetActive (false);
		dto.boca3.SetActive (true);
		Touch (dto, Game.target.gameObject);
		Assert.True (dto.activedEnable);
		Assert.True (dto.FxWinner.theTimer);
		Assert.True (dto.boca1.activeSelf);
		Assert.False (dto.boca3.activeSelf);
	}

	[Fact]
	public void WallContactPicksMouthAndClipByTheFrameCounter ()
	{
		Player dto = Game.dto;
		AudioSource audio = dto.GetComponent<AudioSource> ();
		// Walls are hit through the collision message rather than the default trigger one.
		Touch (dto, Game.wall, "OnCollisionEnter2D");
		Assert.Same (dto.fxAudioCollider1, audio.lastPlayed);
		Assert.True (dto.boca2.activeSelf);
		Assert.False (dto.boca1.activeSelf);

		// The frame counter picks the response. The first frame plays clip 1 with mouth 2, the
		// second plays clip 2 with mouth 3, and the third plays nothing and keeps mouth 3.
		Engine.Frame ();
		Touch (dto, Game.wall, "OnCollisionEnter2D");
		Assert.Same (dto.fxAudioCollider2, audio.lastPlayed);
		Assert.True (dto.boca3.activeSelf);
		Assert.False (dto.boca2.activeSelf);

		Engine.Frame ();
		audio.lastPlayed = null;
		Touch (dto, Game.wall, "OnCollisionEnter2D");
		Assert.Null (audio.lastPlayed);
		Assert.True (dto.boca3.activeSelf);
	}

	[Fact]
	public void SecondCharacterImpactSoundsFollowTheFrameCounter ()
	{
		// The second character must be selected before its impacts make sounds.
		Game.playerSelect.player2Actived ();
		Engine.Frame ();
		PlayerSoundFx sound = Game.ion.GetComponent<PlayerSoundFx> ();
		AudioSource audio = sound.GetComponent<AudioSource> ();
		Touch (Game.ion, Game.wall, "OnCollisionEnter2D");
		Assert.Same (sound.FxImpac1, audio.lastPlayed);
		Assert.True (sound.Boca2.activeSelf);

		Engine.Frame ();
		Touch (Game.ion, Game.wall, "OnCollisionEnter2D");
		Assert.Same (sound.FxImpac2, audio.lastPlayed);
		Assert.True (sound.Boca3.activeSelf);
		Assert.False (sound.Boca2.activeSelf);

		Engine.Frame ();
		audio.lastPlayed = null;
		Touch (Game.ion, Game.wall, "OnCollisionEnter2D");
		Assert.Null (audio.lastPlayed);
	}

	[Fact]
	public void PlatformPressesCycleRightLeftLineNone ()
	{
		Plataformas platforms = Game.platforms;
		GameObject[] shapes = { platforms.TrianguloRight, platforms.TrianguloLeft, platforms.Linea };
		// Presses 1, 2 and 3 show right, left and line in turn. Press 4 hides all three and brings
		// value back to 0.
		for (int press = 1; press <= 4; press++)
		{
			platforms.buttonValue ();
			Engine.Frame ();
			for (int shape = 0; shape < 3; shape++)
			{
				Assert.Equal (press == shape + 1, shapes[shape].activeSelf);
			}
		}
		Assert.Equal (0, platforms.value);
	}

	[Fact]
	public void PlatformShapesKeepTheirStateWhileEitherCharacterFlies ()
	{
		Game.dto.startPlayer ();
		// A press during flight leaves the shapes hidden until the character is back at its start.
		Game.platforms.buttonValue ();
		Engine.Frame ();
		Assert.False (Game.platforms.TrianguloRight.activeSelf);

		Touch (Game.dto, Game.limit);
		Engine.Frame ();
		Assert.True (Game.platforms.TrianguloRight.activeSelf);

		// The second character, selected and in flight, holds the shapes too
		Game.playerSelect.player2Actived ();
		Engine.Frame ();
		Game.ion.startPlayer ();
		Game.platforms.buttonValue ();
		Engine.Frame ();
		Assert.True (Game.platforms.TrianguloRight.activeSelf);
		Assert.False (Game.platforms.TrianguloLeft.activeSelf);
	}
}
