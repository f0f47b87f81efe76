// Stand-in for the Unity engine, not the real one: the values, clock, saves, application and
// components that the game's scripts use, each keeping what was done to it readable.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	// Kept as Euler angles in degrees; identity is no rotation.
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion identity { get { return new Quaternion (); } }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Mathf
	{
		public static float Clamp01 (float value)
		{
			return Math.Clamp (value, 0f, 1f);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogWarning (object message)
		{
			Console.WriteLine ("Warning: " + message);
		}

		public static void LogError (object message)
		{
			Console.WriteLine ("Error: " + message);
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue)
		{
			return values.TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			values[key] = value;
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}
	}

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		// Settable, so that the offline branches can run.
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static bool quitRequested;

		public static void Quit ()
		{
			quitRequested = true;
		}

		public static AsyncOperation LoadLevelAsync (int index)
		{
			AsyncOperation operation = new AsyncOperation ();
			Engine.coroutines.Add ((null, operation.Load (SceneManager.buildScenes[index])));
			return operation;
		}
	}

	// A scene loading in the background: progress rises to 0.9 over three frames, then the scene
	// loads and the operation is done.
	public class AsyncOperation
	{
		public float progress;
		public bool isDone;

		internal IEnumerator Load (string sceneName)
		{
			while (progress < 0.9f)
			{
				progress = Math.Min (progress + 0.3f, 0.9f);
				yield return null;
			}
			SceneManager.LoadScene (sceneName, LoadSceneMode.Single);
			isDone = true;
		}
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool (string name)
		{
			return bools.TryGetValue (name, out bool value) && value;
		}
	}

	public class AudioClip
	{
	}

	// Plays nothing; keeps the clip played last.
	public class AudioSource : Behaviour
	{
		public AudioClip lastPlayed;

		public void PlayOneShot (AudioClip clip, float volumeScale)
		{
			lastPlayed = clip;
		}
	}

	public enum RigidbodyConstraints2D { None, FreezePosition, FreezeRotation }

	public class Rigidbody2D : Component
	{
		public RigidbodyConstraints2D constraints;
	}

	public class Collider2D : Behaviour
	{
	}

	public class Collision2D
	{
		// The other object in the contact.
		public GameObject gameObject;
	}

	public class Canvas : Behaviour
	{
	}
}
