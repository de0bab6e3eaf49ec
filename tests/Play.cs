// Starts the program as the README's start does, on a fresh PlayerPrefs file, and drives it with
// the typed commands. The engine stand-in is one per process, so the tests run one at a time.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	static bool registered;
	static readonly string prefs = Path.Combine(Path.GetTempPath(), "Game.Tests-PlayerPrefs.txt");

	public static void Start(string scene = "Title", string language = "English", int seed = 1)
	{
		File.Delete(prefs);
		Environment.SetEnvironmentVariable("UNITY_PREFS", prefs);
		Environment.SetEnvironmentVariable("UNITY_LANGUAGE", language);
		Environment.SetEnvironmentVariable("UNITY_SEED", seed.ToString());
		Host.Out = TextWriter.Null;
		Host.Reset();
		Define.GAME_MODE = Define.DEFINE_NORMAL_MODE;
		Define.DEFINE_WHITE_MODE_FLG = false;
		typeof(AdManager).GetField("instance_", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		if (!registered) Program.Register();
		registered = true;
		if (scene != null) Load(scene);
	}

	// Loads the scene and runs its first frame, as the start does.
	public static void Load(string scene)
	{
		Host.Load(scene);
		Host.Step(1);
	}

	// Runs the commands and gives back what they printed.
	public static string[] Do(params string[] commands)
	{
		int from = Host.Log.Count;
		foreach (string c in commands) Host.Execute(c);
		return Host.Log.Skip(from).ToArray();
	}

	public static T Get<T>(string name) where T : Component { return Host.Find(name).GetComponent<T>(); }

	public static string Text(string name) { return Get<TextMesh>(name).text; }

	public static string Sprite(string name)
	{
		tk2dSprite s = Get<tk2dSprite>(name);
		return s.Collection.spriteNames[s.spriteId];
	}

	public static bool Live(string name) { return Host.Find(name) != null; }

	public static void NoErrors() { Assert.DoesNotContain(Host.Log, l => l.StartsWith("error")); }
}
