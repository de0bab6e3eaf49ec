// Stand-in for the Unity engine's device side: Application (an Android device whose language and
// network come from UNITY_LANGUAGE and UNITY_OFFLINE; LoadLevel and Quit go to StandIn.Host),
// Screen (1136 x 640), Time, Input (fed by the typed commands), PlayerPrefs (typed values kept in
// the UNITY_PREFS file, written on each Set) and Debug.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using StandIn;

namespace UnityEngine
{
	public enum RuntimePlatform { Android }
	public enum SystemLanguage { English, Japanese }
	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		internal static SystemLanguage language = SystemLanguage.English;
		internal static bool offline;

		/// <summary>
		/// Always Android on whatever machine runs this, while Unity's platform reports the device
		/// actually running.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isEditor { get { return false; } }
		public static SystemLanguage systemLanguage { get { return language; } }
		public static NetworkReachability internetReachability
		{
			get { return offline ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork; }
		}

		public static void LoadLevel(string name) { Host.LoadLevel(name); }
		public static void Quit() { Host.Quit(); }
	}

	public class AsyncOperation { }

	public struct Resolution
	{
		public int width, height;
	}

	public static class Screen
	{
		public static int width { get { return 1136; } }
		public static int height { get { return 640; } }
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }
	}

	public static class Time
	{
		internal static bool inFixedStep;
		internal static int frames;

		public static float timeScale = 1;
		public static float fixedDeltaTime { get { return 0.02f; } }
		/// <summary>
		/// Every frame lasts exactly 0.02 s scaled by timeScale, while Unity measures the real
		/// frame time.
		/// </summary>
		public static float deltaTime { get { return inFixedStep ? fixedDeltaTime : 0.02f * timeScale; } }
		// The device's own clock: 0.02 s a frame, whatever timeScale is.
		public static float realtimeSinceStartup { get { return frames * 0.02f; } }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		internal static bool mouseDown, mouseUp;

		public static Vector3 mousePosition;

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		/// <summary>
		/// Only button 0 can read as pressed, while Unity also reports the right and middle
		/// buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }

		// Presses and releases last one frame.
		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
			mouseDown = mouseUp = false;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Print(message?.ToString()); }
		public static void LogError(object message) { Host.Print("error: " + message); }
	}

	// One line a key in the file: KEY, a tab, int, float or string, a tab, the value.
	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, object> values;

		internal static void Open(string path)
		{
			file = path;
			values = new Dictionary<string, object>();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] p = line.Split('\t');
				if (p.Length != 3) continue;
				values[p[0]] = p[1] == "int" ? int.Parse(p[2], CultureInfo.InvariantCulture)
					: p[1] == "float" ? float.Parse(p[2], CultureInfo.InvariantCulture)
					: (object)p[2];
			}
		}

		static T Get<T>(string key, T defaultValue) { return values.TryGetValue(key, out object v) && v is T t ? t : defaultValue; }
		static void Set(string key, object value)
		{
			values[key] = value;
			var lines = new List<string>();
			foreach (var kv in values)
			{
				string type = kv.Value is int ? "int" : kv.Value is float ? "float" : "string";
				string text = kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture)
					: kv.Value is int i ? i.ToString(CultureInfo.InvariantCulture) : (string)kv.Value;
				lines.Add(kv.Key + "\t" + type + "\t" + text);
			}
			// The whole file is rewritten on every Set, while Unity keeps changes in memory until
			// PlayerPrefs.Save or quit.
			File.WriteAllLines(file, lines);
		}

		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0) { return Get(key, defaultValue); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
	}
}
