// Each test starts from a clean engine with a scene as example/ builds it, after its first frame.
// The engine's state is shared by the whole run, so the tests run one at a time.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class SceneTest
{
	protected SceneTest (string scene = "Level1")
	{
		Engine.Reset ();
		Game.Load (scene);
		Engine.Frame ();
	}

	protected static void Touch (Player player, GameObject other, string message = "OnTriggerEnter2D")
	{
		Engine.Contact (player.gameObject, other, message);
	}

	protected static void Frames (int count)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frame ();
		}
	}
}
