// Stand-in for the engine's Application, Time, PlayerPrefs, Resources and Debug. LoadLevel loads
// at the end of the frame; OpenURL and Quit are remembered for a run to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Host API: the last address opened and whether the game asked to quit.</summary>
		public static string openedURL;
		public static bool quit;

		public static void LoadLevel(int index) { Host.LoadLevel(index); }
		public static void LoadLevel(string name)
		{
			int index = Host.SceneIndex(name);
			if (index < 0) throw new ArgumentException("Scene '" + name + "' is not in the build");
			Host.LoadLevel(index);
		}
		public static void OpenURL(string url) { openedURL = url; }
		public static void Quit() { quit = true; }
		internal static void Reset() { openedURL = null; quit = false; loadedLevel = 0; }
	}

	public static class Time
	{
		/// <summary>Scaled seconds of this frame, or the fixed step inside FixedUpdate.</summary>
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Host.time; } }
		public static float timeScale = 1;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { return ints.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		internal static void DeleteAll() { ints.Clear(); }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		/// <summary>Host API: makes an asset (a prefab) loadable by path.</summary>
		public static void Add(string path, Object asset) { assets[path] = asset; }
		public static Object Load(string path) { return assets.TryGetValue(path, out Object asset) ? asset : null; }
		internal static void Clear() { assets.Clear(); }
	}

	public static class Debug
	{
		/// <summary>Host API: false keeps the scripts' log lines off the console.</summary>
		public static bool echo = true;
		public static void Log(object message) { if (echo) Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}
}
