// Stand-in for Unity's runtime services (Time, Input, Screen, Application, PlayerPrefs, Resources,
// Debug). Time advances by a fixed step a frame; input, the screen size, loaded levels and
// resources come from Host; PlayerPrefs live in a small JSON file in the working folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get { return (float)Host.sTime; } }
		public static float deltaTime { get { return Host.FrameTime; } }
		public static float realtimeSinceStartup { get { return (float)Host.sTime; } }
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return Host.sMousePosition; } }
		/// <summary>
		/// A held, pressed or released mouse counts as one touch here, while Unity's touchCount
		/// counts only touches on a touch screen.
		/// </summary>
		public static int touchCount { get { return Host.sMouseHeld || Host.sMouseDown || Host.sMouseUp ? 1 : 0; } }

		public static bool GetMouseButtonDown(int button) { return button == 0 && Host.sMouseDown; }
		public static bool GetMouseButton(int button) { return button == 0 && (Host.sMouseHeld || Host.sMouseDown); }
		public static bool GetMouseButtonUp(int button) { return button == 0 && Host.sMouseUp; }
		public static bool GetKeyDown(KeyCode key) { return Host.sKeysDown.Contains(key); }
	}

	public static class Screen
	{
		public static int width { get { return Host.sScreenWidth; } }
		public static int height { get { return Host.sScreenHeight; } }
	}

	public enum RuntimePlatform
	{
		Android,
		IPhonePlayer
	}

	public static class Application
	{
		public static int targetFrameRate;

		public static int loadedLevel { get { return Host.sLoadedLevel; } }
		public static string loadedLevelName { get { return Host.sLoadedLevelName; } }
		public static bool isLoadingLevel { get { return Host.sPendingLevel != null; } }
		/// <summary>
		/// Always Android here, while Unity reports the platform the player runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		/// <summary>Loads the level at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Host.sPendingLevel = name;
		}

		public static void Quit()
		{
			Host.HasQuit = true;
		}
	}

	public static class PlayerPrefs
	{
		sealed class Store
		{
			public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
		}

		static Store sStore;

		static Store Prefs
		{
			get
			{
				if (sStore == null)
				{
					sStore = File.Exists(Host.PrefsPath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(Host.PrefsPath)) : new Store();
				}
				return sStore;
			}
		}

		internal static void Forget()
		{
			sStore = null;
		}

		static void Save()
		{
			File.WriteAllText(Host.PrefsPath, JsonSerializer.Serialize(Prefs));
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Prefs.Ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Prefs.Strings.TryGetValue(key, out string value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Prefs.Ints[key] = value;
			// Each set writes the whole file at once, while Unity keeps changes in memory until
			// PlayerPrefs.Save or a normal quit.
			Save();
		}

		public static void SetString(string key, string value)
		{
			Prefs.Strings[key] = value;
			Save();
		}
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			return Host.sResources.TryGetValue(path, out Object asset) ? asset : null;
		}

		public static void UnloadUnusedAssets()
		{
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Host.Write(message == null ? "Null" : message.ToString());
		}
	}
}
