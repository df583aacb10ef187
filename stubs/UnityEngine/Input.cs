// Stand-in for the Unity engine: touches, time, screen, scene loading, saved settings and the log, all set or read by the host.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
		/// <summary>Screen pixels, origin at the bottom left.</summary>
		public Vector2 position;
	}

	public static class Input {
		/// <summary>This frame's touches, set by the host.</summary>
		public static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public static class Time {
		public static float timeScale = 1;
		/// <summary>The host's frame step.</summary>
		public static float unscaledDeltaTime;

		public static float deltaTime { get { return unscaledDeltaTime * timeScale; } }
	}

	public static class Screen {
		public static int width;
		public static int height;
	}

	public static class Application {
		/// <summary>Index of the current scene in the host's build list.</summary>
		public static int loadedLevel;
		/// <summary>The scene (name or index) that a script asked for; the host loads it after the frame.</summary>
		public static string levelToLoad;

		public static void LoadLevel(string name) { levelToLoad = name; }

		public static void LoadLevel(int index) { levelToLoad = index.ToString(CultureInfo.InvariantCulture); }
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) {
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) { values[key] = value; }

		public static void DeleteAll() { values.Clear(); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
