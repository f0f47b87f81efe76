// Stand-in for the Unity engine, not the real one: the UI, audio mixer and scene manager parts that
// the game's scripts use. Nothing is drawn or heard.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Slider : Behaviour
	{
		public float value;
	}
}

namespace UnityEngine.Audio
{
	public class AudioMixerSnapshot
	{
		// The snapshot that the mixer moved to last.
		public static AudioMixerSnapshot current;

		public void TransitionTo (float timeToReach)
		{
			current = this;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single }

	public static class SceneManager
	{
		// The host's build settings: the scenes in build order, and what builds a scene's objects.
		public static string[] buildScenes = new string[0];
		public static Action<string> builder;
		// The scene asked for last.
		public static string loadedScene;

		// The old scene's objects end, and the loop runs the new scene's from the next frame.
		public static void LoadScene (string sceneName, LoadSceneMode mode)
		{
			loadedScene = sceneName;
			Engine.objects.Clear ();
			builder (sceneName);
		}
	}
}
