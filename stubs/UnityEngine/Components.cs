// Stand-ins for Unity's Animator, AudioSource, SpriteRenderer, Sprite and TextMesh, and for the static
// Time, Input, Screen, Debug and PlayerPrefs: they keep what is set, nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
		public AnimatorControllerParameter[] parameters => bools.Keys.Select(k => new AnimatorControllerParameter { name = k }).ToArray();
		internal override void Copied() => bools = new Dictionary<string, bool>(bools);
	}

	public class AnimatorControllerParameter
	{
		public string name;
	}

	// Plays are counted.
	public class AudioSource : Behaviour
	{
		public int plays;
		public bool isPlaying { get; private set; }
		public void Play() { plays++; isPlaying = true; }
		public void Stop() => isPlaying = false;
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Component
	{
		public Sprite sprite { get; set; }
		public int sortingOrder { get; set; }
	}

	public class TextMesh : Component
	{
		public string text { get; set; }
	}

	public class AsyncOperation
	{
		internal string scene;
		public bool allowSceneActivation { get; set; } = true;
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;
		public static float deltaTime => timeScale / 60f;
		public static float time { get; internal set; }
	}

	// The keys the host holds in this frame, by name ("a", "up"), against those of the frame before.
	public static class Input
	{
		static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();
		internal static void Hold(IEnumerable<string> keys) { before = held; held = new HashSet<string>(keys); }
		public static bool GetKey(string name) => held.Contains(name);
		public static bool GetKeyDown(string name) => held.Contains(name) && !before.Contains(name);
		public static bool GetKeyUp(string name) => !held.Contains(name) && before.Contains(name);
	}

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
	}

	public static class Debug
	{
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	// Kept in the file that Host.prefsFile names (the setting PLAYERPREFS_FILE, else PlayerPrefs.txt),
	// written when a value changes, so saves outlive the run.
	public static class PlayerPrefs
	{
		static string loaded;
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values()
		{
			if (loaded == Host.prefsFile) return values;
			loaded = Host.prefsFile;
			values = new Dictionary<string, int>();
			if (File.Exists(loaded))
				foreach (var line in File.ReadAllLines(loaded))
				{
					var p = line.Split('=');
					if (p.Length == 2 && int.TryParse(p[1], out var v)) values[p[0]] = v;
				}
			return values;
		}

		public static int GetInt(string key, int defaultValue = 0) => Values().TryGetValue(key, out var v) ? v : defaultValue;
		public static void SetInt(string key, int value)
		{
			var all = Values();
			if (all.TryGetValue(key, out var v) && v == value) return;
			all[key] = value;
			File.WriteAllLines(loaded, all.Select(p => p.Key + "=" + p.Value));
		}
	}
}
