// A stand-in for the Unity engine, not Unity itself: the build's scene list, saved preferences and scaled time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Application {
		public static string[] levels = new string[0];
		public static int loadedLevel;
		// The level asked for during a frame, -1 for none: the host loads it at the frame's end.
		public static int levelToLoad = -1;
		public static bool quitRequested;
		public static string openedURL;

		public static void LoadLevel (string name) {
			// A name not in levels gives -1, which leaves no load pending; Unity instead logs an
			// error.
			LoadLevel(Array.IndexOf(levels, name));
		}

		public static void LoadLevel (int index) {
			levelToLoad = index;
		}

		public static void Quit () {
			quitRequested = true;
		}

		// Records the address; nothing is opened.
		public static void OpenURL (string url) {
			openedURL = url;
		}
	}

	// Kept in PlayerPrefs.txt in the working folder, a key and its value a line, so that they last from one run to the next.
	public static class PlayerPrefs {
		const string path = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values () {
			if (values == null) {
				values = new Dictionary<string, int>();
				if (File.Exists(path)) {
					foreach (string line in File.ReadAllLines(path)) {
						string[] keyValue = line.Split('\t');
						values[keyValue[0]] = int.Parse(keyValue[1]);
					}
				}
			}
			return values;
		}

		public static int GetInt (string key, int defaultValue) {
			return Values().TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			Values()[key] = value;
		}

		public static void Save () {
			File.WriteAllLines(path, Values().Select(v => v.Key + "\t" + v.Value));
		}

		public static void DeleteAll () {
			values = new Dictionary<string, int>();
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }

		// One frame of that many seconds, scaled by timeScale.
		public static void Advance (float seconds) {
			deltaTime = seconds * timeScale;
			time += deltaTime;
		}
	}
}
