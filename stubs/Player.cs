// Stand-in for the Unity engine, not the engine: its frame loop (Player, the host side), time, input, screen,
// immediate-mode GUI, resources, player prefs and application, as far as the game's scripts call them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class DrawnElement
	{
		public string kind, text;
		public Rect rect;
	}

	// host side, not Unity API: levels, frames, taps and keys
	public static class Player
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<DrawnElement> elements = new List<DrawnElement>();
		public static bool ended;
		internal static bool layout;
		internal static Vector2? tap;
		internal static KeyCode? key;
		internal static int levelToLoad = -1;
		static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
		static readonly List<(IEnumerator routine, double resumeAt)> coroutines = new List<(IEnumerator, double)>();
		static double clock;

		public static void Register(int level, Action build) { levels[level] = build; }

		public static void Load(int level)
		{
			objects.Clear();
			coroutines.Clear();
			elements.Clear();
			tap = null;
			key = null;
			ended = false;
			levels[level]();
		}

		public static void Tap(float x, float y) { tap = new Vector2(x, y); }

		// the element last drawn whose text or texture name starts with text
		public static DrawnElement Drawn(string text)
		{
			return elements.LastOrDefault(e => e.text != null && e.text.StartsWith(text));
		}

		public static bool Tap(string name)
		{
			DrawnElement element = Drawn(name);
			if (element != null)
				Tap(element.rect.x + element.rect.width / 2, element.rect.y + element.rect.height / 2);
			return element != null;
		}

		public static void Press(KeyCode pressed) { key = pressed; }

		public static void Frame()
		{
			// Each frame counts a fixed 0.02 seconds times timeScale, unlike Unity, whose
			// deltaTime is the measured length of the last frame.
			Time.deltaTime = 0.02f * Time.timeScale;
			clock += Time.deltaTime;
			List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.loaded))
			{
				behaviour.loaded = true;
				Call(behaviour, "Awake");
			}
			foreach (MonoBehaviour behaviour in behaviours)
				if (behaviour.enabled && !behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			// FixedUpdate runs once per frame here, unlike Unity, which runs it as many times as
			// fixed steps fit into the elapsed time.
			if (Time.timeScale > 0)
				CallRunning(behaviours, "FixedUpdate");
			CallRunning(behaviours, "Update");
			// newest first, as Unity resumes coroutines that wait the same time
			foreach (var coroutine in coroutines.ToArray())
				if (coroutine.resumeAt <= clock + 1e-6)
				{
					int index = coroutines.IndexOf(coroutine);
					coroutines.RemoveAt(index);
					Resume(coroutine.routine, index);
				}
			layout = true;
			CallRunning(behaviours, "OnGUI");
			layout = false;
			elements.Clear();
			CallRunning(behaviours, "OnGUI");
			tap = null;
			key = null;
			if (levelToLoad >= 0)
			{
				int level = levelToLoad;
				levelToLoad = -1;
				Load(level);
			}
		}

		internal static void Resume(IEnumerator routine, int index)
		{
			// Every yielded value is cast to WaitForSeconds, so yielding null or any other
			// instruction throws here, while Unity takes null as a wait of one frame.
			if (routine.MoveNext())
				coroutines.Insert(index, (routine, clock + ((WaitForSeconds)routine.Current).seconds));
		}

		static void CallRunning(List<MonoBehaviour> behaviours, string method)
		{
			foreach (MonoBehaviour behaviour in behaviours)
				if (behaviour.enabled && behaviour.started)
					Call(behaviour, method);
		}

		static void Call(MonoBehaviour behaviour, string method)
		{
			BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
			behaviour.GetType().GetMethod(method, flags, null, Type.EmptyTypes, null)?.Invoke(behaviour, null);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class Screen
	{
		public static int width = 480, height = 800;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public enum KeyCode { Menu = 319 }

	public enum TouchPhase { Began, Moved }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
	}

	public static class Input
	{
		public static Vector3 acceleration;
		public static Touch[] touches = new Touch[0];

		public static bool GetKeyDown(KeyCode key) { return Player.key == key; }
	}

	// immediate mode: a layout pass in which nothing fires, then the event pass, whose elements are recorded
	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static GUISkin skin;
		static Vector2 origin;
		static readonly Stack<Vector2> groups = new Stack<Vector2>();

		public static bool Button(Rect position, Texture image) { return Draw("Button", position, image ? image.name : null); }

		public static bool Button(Rect position, string text) { return Draw("Button", position, text); }

		public static void Box(Rect position, string text) { Draw("Box", position, text); }

		public static void Label(Rect position, string text) { Draw("Label", position, text); }

		public static void BeginGroup(Rect position)
		{
			groups.Push(origin);
			origin = new Vector2(origin.x + position.x, origin.y + position.y);
		}

		public static void EndGroup() { origin = groups.Pop(); }

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			Draw("Window", clientRect, text);
			BeginGroup(clientRect);
			func(id);
			EndGroup();
			return clientRect;
		}

		static bool Draw(string kind, Rect position, string text)
		{
			if (Player.layout)
				return false;
			Rect onScreen = new Rect(origin.x + position.x, origin.y + position.y, position.width, position.height);
			Player.elements.Add(new DrawnElement { kind = kind, rect = onScreen, text = text });
			if (kind != "Button" || Player.tap == null || !onScreen.Contains(Player.tap.Value))
				return false;
			Player.tap = null;
			return true;
		}
	}

	public static class Resources
	{
		// Resources/<path>.txt or .png beside the game's assembly
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (File.Exists(file + ".txt"))
				return new TextAsset { text = File.ReadAllText(file + ".txt") };
			if (File.Exists(file + ".png"))
				return new Texture { name = path };
			return null;
		}
	}

	// kept in memory for the run
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static bool HasKey(string key) { return prefs.ContainsKey(key); }

		public static string GetString(string key) { return prefs.GetValueOrDefault(key) as string ?? ""; }

		public static void SetString(string key, string value) { prefs[key] = value; }

		public static int GetInt(string key, int defaultValue = 0) { return prefs.GetValueOrDefault(key) is int value ? value : defaultValue; }

		public static void SetInt(string key, int value) { prefs[key] = value; }

		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Application
	{
		/// <summary>
		/// Prints the address instead of opening it, unlike Unity, which hands it to the platform.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("open " + url); }

		public static void Quit()
		{
			// Only prints and sets Player.ended, unlike a built Unity player, which closes.
			Console.WriteLine("quit");
			Player.ended = true;
		}

		public static void LoadLevel(int index) { Player.levelToLoad = index; }
	}
}
