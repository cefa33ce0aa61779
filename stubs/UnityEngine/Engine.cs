// Stand-in for the Unity 4 engine's player loop: the host (example/, tests/) builds the scenes,
// feeds input and calls Frame; the game's scripts see only the engine's API.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 60;

		internal class Call
		{
			public MonoBehaviour target;
			public string method;
			public double due;
		}

		public static List<GameObject> objects = new List<GameObject>();
		public static List<string> said = new List<string>();
		public static Action<int> buildScene;
		public static bool quit;
		internal static double time;
		internal static List<Call> invokes = new List<Call>();
		internal static AsyncOperation loading;
		internal static List<KeyCode> keys = new List<KeyCode>();
		internal static Vector2? tap;

		/// <summary>Prints a line in place of what a device would do.</summary>
		public static void Say(string line)
		{
			said.Add(line);
			Console.WriteLine(line);
		}

		public static void Press(KeyCode key)
		{
			keys.Add(key);
		}

		public static void Tap(float x, float y)
		{
			tap = new Vector2(x, y);
		}

		/// <summary>Destroys the current scene's objects and builds scene level.</summary>
		public static void Load(int level)
		{
			objects.ToList().ForEach(Object.Destroy);
			loading = null;
			Application.loadedLevel = level;
			buildScene(level);
		}

		/// <summary>Forgets all objects, time, input, lines said and prefs read, for a new run.</summary>
		public static void Reset()
		{
			objects.ToList().ForEach(Object.Destroy);
			said.Clear();
			keys.Clear();
			tap = null;
			loading = null;
			quit = false;
			time = 0;
			Time.timeScale = 1;
			PlayerPrefs.prefs = null;
		}

		/// <summary>
		/// Start once for each enabled behaviour active in the hierarchy, then Update, then due
		/// Invokes, then animations advance, then OnGUI; a level being loaded moves on last.
		/// </summary>
		public static void Frame()
		{
			time += Time.deltaTime;
			Send("Start", false);
			Send("Update", true);
			foreach (Call call in invokes.Where(call => call.due <= time + 1e-6).OrderBy(call => call.due).ToList()) {
				invokes.Remove(call);
				if (!call.target.destroyed)
					Send(call.target, call.method);
			}
			foreach (Animation animation in objects.Where(obj => obj.activeInHierarchy).Select(obj => obj.animation).Where(animation => animation != null).ToList())
				animation.Advance(Time.deltaTime);
			Send("OnGUI", true);
			keys.Clear();
			tap = null;
			if (loading != null && loading.progress >= 1)
				Load(loading.level);
			else if (loading != null)
				loading.progress = Math.Min(1, loading.progress + 0.25f);
		}

		static void Send(string method, bool started)
		{
			foreach (GameObject obj in objects.ToList())
				foreach (MonoBehaviour behaviour in obj.GetComponents<MonoBehaviour>())
					if (!behaviour.destroyed && behaviour.enabled && obj.activeInHierarchy && behaviour.started == started) {
						behaviour.started = true;
						Send(behaviour, method);
					}
		}

		static void Send(MonoBehaviour behaviour, string method)
		{
			MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null)
				info.Invoke(behaviour, null);
		}
	}
}
