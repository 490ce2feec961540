// Stand-ins for Unity's time, screen, input, scene loading and saved settings (UnityEngine). The
// host sets the screen size, the held axes, the keys pressed this frame, and loads the scene that
// LoadLevel asks for at the end of the frame.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Time {
		static readonly Stopwatch clock = Stopwatch.StartNew ();
		public static float deltaTime;
		public static float realtimeSinceStartup => (float) clock.Elapsed.TotalSeconds;
	}

	public static class Screen {
		public static int width, height;
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();
		public static float GetAxis (string axisName) => axes.GetValueOrDefault (axisName);
		public static bool GetKeyDown (KeyCode key) => keysDown.Contains (key);
	}

	public static class Application {
		public static string levelToLoad;
		public static void LoadLevel (string name) { levelToLoad = name; }
	}

	// The values live in a plain file in the working directory, a "key<TAB>value" line each, so a
	// save outlasts a run; a missing key gives 0 or "".
	public static class PlayerPrefs {
		public const string file = "PlayerPrefs.txt";

		public static Dictionary<string, string> Load () =>
			File.Exists (file) ? File.ReadAllLines (file).Select (l => l.Split ('\t')).ToDictionary (p => p[0], p => p[1]) : new Dictionary<string, string> ();

		public static string GetString (string key) => Load ().GetValueOrDefault (key, "");
		public static int GetInt (string key) => int.TryParse (GetString (key), out int value) ? value : 0;

		public static void SetInt (string key, int value) {
			Dictionary<string, string> prefs = Load ();
			prefs[key] = value.ToString ();
			File.WriteAllLines (file, prefs.Select (p => p.Key + "\t" + p.Value));
		}
	}
}
