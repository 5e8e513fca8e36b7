// Stand-ins for Unity's Time, Input, Screen, KeyCode, Random, Debug, LayerMask, PlayerPrefs,
// Application and SceneManager. The start feeds Input; PlayerPrefs is saved to a file in
// Application.persistentDataPath (from the GAME_SAVE_DIR setting, or ./save).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float time { get; private set; }
		public static int frameCount { get; private set; }
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;

		internal static void Advance(float dt)
		{
			frameCount++;
			unscaledDeltaTime = dt;
			deltaTime = dt * timeScale;
			time += deltaTime;
		}

		internal static void Reset() { deltaTime = unscaledDeltaTime = time = 0; frameCount = 0; timeScale = 1f; }
	}

	/// <summary>
	/// Only these keys exist, and their numbers differ from Unity's KeyCode values, so casting an
	/// int to KeyCode does not match Unity's codes.
	/// </summary>
	public enum KeyCode { None, Escape, Space, LeftArrow, RightArrow, A, R, S, T, Z }

	public static class Input
	{
		static HashSet<KeyCode> queuedKeys = new HashSet<KeyCode>(), downKeys = new HashSet<KeyCode>();
		static bool queuedTap, tapDown;
		static Vector3 queuedPosition;
		public static Vector3 mousePosition { get; private set; }

		public static bool GetKeyDown(KeyCode key) => downKeys.Contains(key);
		/// <summary>
		/// Only button 0 can ever be down in this stub, while Unity also reports the right and
		/// middle buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && tapDown;

		/// <summary>The start queues a key press; GetKeyDown answers true during the next frame.</summary>
		public static void QueueKey(KeyCode key) => queuedKeys.Add(key);
		/// <summary>The start queues a tap at a screen position (pixels); it is seen during the next frame.</summary>
		public static void QueueTap(Vector3 screenPosition) { queuedTap = true; queuedPosition = screenPosition; }

		internal static void BeginFrame()
		{
			downKeys = queuedKeys; queuedKeys = new HashSet<KeyCode>();
			tapDown = queuedTap; queuedTap = false;
			if (tapDown) mousePosition = queuedPosition;
		}

		internal static void EndFrame() { downKeys.Clear(); tapDown = false; }
		internal static void Reset() { queuedKeys.Clear(); downKeys.Clear(); queuedTap = tapDown = false; }
	}

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
	}

	public static class Random
	{
		static System.Random rng = new System.Random();
		public static void InitState(int seed) => rng = new System.Random(seed);
		public static int Range(int min, int max) => max > min ? rng.Next(min, max) : min;
		/// <summary>
		/// Unity includes max in the float range, and value can be 1. Here NextDouble excludes max,
		/// and value is always below 1.
		/// </summary>
		public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
		public static float value => (float)rng.NextDouble();
		[Obsolete("Use Random.Range instead")]
		public static int RandomRange(int min, int max) => Range(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class LayerMask
	{
		static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };

		/// <summary>Builtin layers as Unity has them; the project's own layers take the next free numbers.</summary>
		public static int NameToLayer(string layerName)
		{
			// Unity returns -1 for a layer name that is not defined. This stub adds the name as a
			// new layer and returns its number instead.
			int i = names.IndexOf(layerName);
			if (i >= 0) return i;
			names.Add(layerName);
			return names.Count - 1;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string loadedFrom;

		static string FilePath => Path.Combine(Application.persistentDataPath, "playerprefs.txt");

		static Dictionary<string, string> Values
		{
			get
			{
				if (values != null && loadedFrom == FilePath) return values;
				values = new Dictionary<string, string>();
				loadedFrom = FilePath;
				if (File.Exists(FilePath))
					foreach (var line in File.ReadAllLines(FilePath))
					{
						int tab = line.IndexOf('\t');
						if (tab > 0) values[Uri.UnescapeDataString(line.Substring(0, tab))] = Uri.UnescapeDataString(line.Substring(tab + 1));
					}
				return values;
			}
		}

		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static int GetInt(string key) => GetInt(key, 0);
		/// <summary>
		/// Values are untyped strings here, so an int stored with SetString("k", "5") reads back as
		/// 5. Unity keeps ints and strings apart and returns the default.
		/// </summary>
		public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var v) && int.TryParse(v, out int i) ? i : defaultValue;
		public static void SetInt(string key, int value) => Values[key] = value.ToString();
		public static string GetString(string key) => GetString(key, "");
		public static string GetString(string key, string defaultValue) => Values.TryGetValue(key, out var v) ? v : defaultValue;
		public static void SetString(string key, string value) => Values[key] = value ?? "";
		public static void DeleteAll() => Values.Clear();

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(FilePath, Values.OrderBy(p => p.Key, StringComparer.Ordinal)
				.Select(p => Uri.EscapeDataString(p.Key) + "\t" + Uri.EscapeDataString(p.Value)));
		}
	}

	public static class Application
	{
		/// <summary>Where PlayerPrefs are saved: the GAME_SAVE_DIR setting, or ./save.</summary>
		public static string persistentDataPath { get; set; } =
			Environment.GetEnvironmentVariable("GAME_SAVE_DIR") is string dir && dir != "" ? dir : Path.Combine(Directory.GetCurrentDirectory(), "save");

		public static int loadedLevel { get; internal set; }

		[Obsolete("Use SceneManager.LoadScene")]
		public static void LoadLevel(int index) => Engine.RequestScene(index);
		[Obsolete("Use SceneManager.LoadSceneAsync")]
		public static AsyncOperation LoadLevelAsync(int index) => Engine.RequestSceneAsync(index);

		public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
		public static void Quit() => Engine.Quit();
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => Engine.RequestSceneAsync(sceneBuildIndex);
	}
}
