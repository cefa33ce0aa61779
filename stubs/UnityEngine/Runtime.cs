// Stand-in for the Unity 4 engine's runtime services: Time, Application, PlayerPrefs, Input, Screen,
// GUI and Handheld. What a device would do is printed as one line instead.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;

		/// <summary>A fixed frame time times the time scale.</summary>
		public static float deltaTime { get { return Engine.FrameTime * timeScale; } }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>The load runs over the next frames: see Engine.Frame.</summary>
		public static AsyncOperation LoadLevelAsync(int index)
		{
			return Engine.loading = new AsyncOperation { level = index };
		}

		public static void OpenURL(string url)
		{
			Engine.Say("opened " + url);
		}

		public static void Quit()
		{
			Engine.quit = true;
			Engine.Say("quit");
		}
	}

	public class AsyncOperation
	{
		public float progress;
		internal int level;
	}

	/// <summary>
	/// Kept in a file, PLAYERPREFS_FILE or else playerprefs.txt in the working folder: read at
	/// first use, written by Save.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, string> prefs;

		public static string path {
			get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; }
		}

		static Dictionary<string, string> All {
			get {
				if (prefs == null)
					prefs = File.Exists(path) ? File.ReadAllLines(path).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]) : new Dictionary<string, string>();
				return prefs;
			}
		}

		public static string GetString(string key)
		{
			return All.ContainsKey(key) ? All[key] : "";
		}

		public static int GetInt(string key)
		{
			int value;
			int.TryParse(GetString(key), out value);
			return value;
		}

		public static void SetString(string key, string value)
		{
			All[key] = value;
		}

		public static void SetInt(string key, int value)
		{
			All[key] = value.ToString();
		}

		public static void Save()
		{
			File.WriteAllLines(path, All.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		/// <summary>True in the frame after the host presses the key.</summary>
		public static bool GetKeyUp(KeyCode key)
		{
			return Engine.keys.Contains(key);
		}
	}

	public static class Screen
	{
		public const int width = 1280, height = 720;
	}

	public static class GUI
	{
		/// <summary>True when the host's tap for this frame lies inside the rect.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Engine.tap.HasValue && position.Contains(Engine.tap.Value);
		}
	}

	public class GUISkin
	{
		public GUIStyle[] customStyles;
	}

	public class GUIStyle
	{
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
		}
	}

	public enum AndroidActivityIndicatorStyle
	{
		Large
	}

	public static class Handheld
	{
		static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle value)
		{
			style = value;
		}

		public static void StartActivityIndicator()
		{
			Engine.Say(style + " activity indicator started");
		}
	}
}
