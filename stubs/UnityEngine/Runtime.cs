// Stand-in for the game engine's runtime services: Application, Time, Input (set by the host one
// frame at a time), PlayerPrefs (in memory, and in a plain text file when the host names one),
// Debug, QualitySettings, AudioListener and GUI.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum KeyCode { None, Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public class UnityException : Exception
	{
		public UnityException(string message) : base(message) { }
	}

	public static class Application
	{
		/// <summary>
		/// In this stub isEditor starts true and stays true until a host changes it. Unity sets it
		/// from where the game runs: true only inside the editor.
		/// </summary>
		public static bool isEditor = true;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static int targetFrameRate;
		public static bool runInBackground;
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>What the game asked for: the last URL opened and whether it asked to quit.</summary>
		public static string openedURL { get; private set; }
		public static bool quitRequested { get; private set; }

		public static void LoadLevel(string name) => Engine.RequestLoad(name);
		public static void LoadLevel(int index) => Engine.RequestLoad(index);
		/// <summary>
		/// OpenURL and Quit only record the request in openedURL or quitRequested and log it.
		/// Unity's OpenURL opens the address, and its Quit closes a built player.
		/// </summary>
		public static void OpenURL(string url) { openedURL = url; Debug.Log("OpenURL " + url); }
		public static void Quit() { quitRequested = true; Debug.Log("Application.Quit"); }

		internal static void Reset()
		{
			isEditor = true;
			internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			loadedLevel = 0; loadedLevelName = ""; openedURL = null; quitRequested = false;
		}
	}

	public static class QualitySettings
	{
		public static int vSyncCount;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; } = Engine.FrameStep;
		public static float fixedDeltaTime { get; internal set; } = Engine.FrameStep;
		public static float time => (float)Engine.clock;
	}

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
		public Touch(Vector2 position, TouchPhase phase, Vector2 deltaPosition = default) { this.position = position; this.phase = phase; this.deltaPosition = deltaPosition; }
	}

	public static class Input
	{
		static bool mouseDown, mouseUp, nextDown, nextUp;
		static Touch[] touchList = new Touch[0], nextTouches = new Touch[0];
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), nextKeys = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; private set; }
		/// <summary>
		/// Only mouse button 0 and the button name "Fire1", which follows that button, are known
		/// here; any other button or name gives false. Unity reads the buttons set up in its Input
		/// Manager.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		public static bool GetButtonDown(string name) => name == "Fire1" && mouseDown;
		public static bool GetButtonUp(string name) => name == "Fire1" && mouseUp;
		public static int touchCount => touchList.Length;
		public static Touch[] touches => touchList;
		public static Touch GetTouch(int index) => touchList[index];
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);

		/// <summary>The host's input for the next frame: the left button pressed (or released) at a point.</summary>
		public static void SetMouse(Vector3 position, bool down, bool up = false) { mousePosition = position; nextDown = down; nextUp = up; }
		/// <summary>The host's touches for the next frame; a touch also moves the mouse position to it.</summary>
		public static void SetTouches(params Touch[] list) { nextTouches = list; if (list.Length > 0) mousePosition = list[0].position; }
		public static void SetKeyDown(KeyCode key) => nextKeys.Add(key);

		internal static void BeginFrame()
		{
			mouseDown = nextDown; mouseUp = nextUp; touchList = nextTouches;
			keys.Clear(); keys.UnionWith(nextKeys);
			nextDown = nextUp = false; nextTouches = new Touch[0]; nextKeys.Clear();
		}

		internal static void EndFrame()
		{
			mouseDown = mouseUp = false; touchList = new Touch[0]; keys.Clear();
		}

		internal static void Clear()
		{
			BeginFrame(); EndFrame(); mousePosition = Vector3.zero;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		/// <summary>Keeps the preferences in this plain text file (one "type key=value" a line), reading it if it exists.</summary>
		public static void UseFile(string path)
		{
			file = path;
			values.Clear();
			if (!File.Exists(path))
				return;
			foreach (var line in File.ReadAllLines(path))
			{
				int space = line.IndexOf(' '), eq = line.IndexOf('=');
				if (space < 0 || eq < space)
					continue;
				string type = line.Substring(0, space), key = line.Substring(space + 1, eq - space - 1), v = line.Substring(eq + 1);
				values[key] = type == "int" ? int.Parse(v, CultureInfo.InvariantCulture)
					: type == "float" ? float.Parse(v, CultureInfo.InvariantCulture) : (object)v;
			}
		}

		/// <summary>Every preference as "type key=value", sorted by key.</summary>
		public static IEnumerable<string> Lines() => values.OrderBy(kv => kv.Key, StringComparer.Ordinal).Select(kv =>
			(kv.Value is int ? "int " : kv.Value is float ? "float " : "string ") + kv.Key + "=" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture));

		internal static void Reset() { values.Clear(); file = null; }

		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key) => values.TryGetValue(key, out var v) && v is float f ? f : 0f;
		public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetFloat(string key, float value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value ?? "";
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void DeleteAll() => values.Clear();
		public static void Save()
		{
			if (file != null)
				File.WriteAllLines(file, Lines());
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.WriteLine("Error: " + message);
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class GUI
	{
		/// <summary>The labels drawn in this frame's OnGUI, for the host to show.</summary>
		public static readonly List<string> Labels = new List<string>();
		/// <summary>
		/// Only collects the text for the host and ignores the rectangle. Unity draws the label
		/// there.
		/// </summary>
		public static void Label(Rect position, string text) => Labels.Add(text);
	}
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt(string value) => int.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
	}
}
