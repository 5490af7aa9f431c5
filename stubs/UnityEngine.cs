// A plain stand-in for the Unity engine, which cannot run here: only the members that the game's
// scripts call, and the player loop that runs them. It is no part of the game.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// The host's side of the engine: the scenes it registers, the frames it runs, the keys it presses.
	public static class PlayerLoop
	{
		public static List<Action> scenes = new List<Action>();

		internal static List<GameObject> objects = new List<GameObject>();

		internal static List<Coroutine> coroutines = new List<Coroutine>();

		public static void Press(string key) => Input.down.Add(key);

		public static void Run(float seconds)
		{
			for (int n = (int)Math.Round(seconds / 0.02f); n > 0; n--)
				Frame();
		}

		public static void Frame()
		{
			// Every frame adds exactly 0.02 s scaled by timeScale, unlike Unity, whose frame time
			// varies with the machine.
			Time.now += 0.02 * Time.timeScale;
			Time.real += 0.02;
			foreach (MonoBehaviour b in Scripts().Where(b => !b.started))
			{
				b.started = true;
				Send(b, "Start");
			}
			foreach (MonoBehaviour b in Scripts())
				Send(b, "Update");
			foreach (Coroutine c in coroutines.Where(c => c.Now >= c.until).ToList())
				c.Step();
			GUI.drawn.Clear();
			foreach (MonoBehaviour b in Scripts())
				Send(b, "OnGUI");
			Input.down.Clear();
			if (Application.isLoadingLevel)
				Load(Application.requested);
		}

		public static void Load(int scene)
		{
			// Objects are dropped without any OnDestroy call, which Unity makes on the scripts of
			// a scene it unloads.
			objects.Clear();
			coroutines.Clear();
			Application.requested = -1;
			Application.loadedLevel = scene;
			Time.levelStart = Time.now;
			scenes[scene]();
		}

		static List<MonoBehaviour> Scripts() => objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();

		// Messages are found by name, public or not, as Unity finds them.
		internal static void Send(MonoBehaviour b, string message, params object[] args) =>
			b.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
	}

	public class GameObject
	{
		public string name;

		public string tag = "Untagged";

		public bool activeSelf { get; private set; } = true;

		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			PlayerLoop.objects.Add(this);
		}

		public static GameObject Find(string name) => PlayerLoop.objects.Find(o => o.activeSelf && o.name == name);

		/// <summary>
		/// Only the flag changes here, whereas Unity also calls OnEnable or OnDisable on the
		/// object's scripts.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			// Only Awake runs here; Unity also calls OnEnable when it adds an enabled component.
			if (c is MonoBehaviour b)
				PlayerLoop.Send(b, "Awake");
			return c;
		}

		/// <summary>
		/// A name that no script has is skipped silently here, where Unity by default logs an
		/// error.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				PlayerLoop.Send(b, methodName, value == null ? new object[0] : new[] { value });
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) => Console.WriteLine(message);

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(routine);
			PlayerLoop.coroutines.Add(c);
			c.Step();
			return c;
		}
	}

	public class Coroutine
	{
		readonly IEnumerator routine;

		internal double until;

		internal double Now => routine.Current is WaitForSecondsRealtime ? Time.real : Time.now;

		internal Coroutine(IEnumerator routine) => this.routine = routine;

		internal void Step()
		{
			if (routine.MoveNext())
				until = Now + (routine.Current is WaitForSeconds w ? w.seconds : 0);
			else
				PlayerLoop.coroutines.Remove(this);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	// Waits in unscaled time, which goes on while the time scale is all but zero.
	public class WaitForSecondsRealtime(float time) : WaitForSeconds(time)
	{
	}

	public class Collision(GameObject gameObject)
	{
		public GameObject gameObject = gameObject;
	}

	public class Texture2D
	{
		public string name;
	}

	public enum ScaleMode { ScaleToFit }

	public struct Rect(float x, float y, float width, float height)
	{
		public float x = x, y = y, width = width, height = height;

		public override string ToString() => $"({x}, {y}, {width}, {height})";
	}

	public struct Vector2(float x, float y)
	{
		public float x = x, y = y;
	}

	public static class Mathf
	{
		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
	}

	public static class Screen
	{
		public static int width, height, sleepTimeout;

		public static bool showCursor, lockCursor;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class Input
	{
		internal static HashSet<string> down = new HashSet<string>();

		public static bool GetKeyDown(string name) => down.Contains(name);
	}

	// What OnGUI drew in the last frame, a line a texture, for the host to show.
	public static class GUI
	{
		public static List<string> drawn = new List<string>();

		/// <summary>
		/// Records the texture's name and rectangle instead of drawing anything.
		/// </summary>
		public static void DrawTexture(Rect position, Texture2D image, ScaleMode scaleMode = ScaleMode.ScaleToFit, bool alphaBlend = true, float imageAspect = 0) => drawn.Add(image.name + " " + position);
	}

	// Scaled time, kept in double as Unity keeps it, and unscaled time: 0.02 s a frame whatever the scale.
	public static class Time
	{
		public static float timeScale = 1;

		internal static double now, levelStart, real;

		public static float time => (float)now;

		public static float timeSinceLevelLoad => (float)(now - levelStart);
	}

	// Ints kept as key=value lines in PlayerPrefs.txt in the working directory.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, int> Read() => File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();

		public static int GetInt(string key) => Read().GetValueOrDefault(key);

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			// Each SetInt writes the file at once, while Unity keeps the values in memory until a
			// save or quit.
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Application
	{
		internal static int requested = -1;

		public static int loadedLevel { get; internal set; }

		public static int levelCount => PlayerLoop.scenes.Count;

		public static bool isLoadingLevel => requested >= 0;

		public static void LoadLevel(int index) => requested = index;
	}
}

namespace UnityEngine.UI
{
	public class Text
	{
		public string text;
	}
}

namespace UnityEngine.EventSystems
{
	internal class Unused { }
}
