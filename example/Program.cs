// The example host: registers the scenes, starts the game in DailyBonus and turns typed commands
// (from the file named as the first argument, else from standard input) into frames and input.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main(string[] args)
	{
		PlayerPrefs.UseFile(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt");
		Scenes.Register();
		Engine.LoadScene("DailyBonus");
		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		// Stops at the end of the input, at a quit line, or once Application.quitRequested is set;
		// each way still reaches ApplicationQuit.
		for (string line; (line = input.ReadLine()) != null && !Application.quitRequested;)
		{
			// Runs of spaces are dropped, so "  click   PlayBtn " becomes the two words click and
			// PlayBtn.
			string[] word = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0 || word[0].StartsWith("#"))
				continue;
			Console.WriteLine("> " + line.Trim());
			if (word[0] == "quit")
				break;
			Run(word);
		}
		Engine.ApplicationQuit();
	}

	static void Run(string[] word)
	{
		// Looked up for any second word, though only click, tap and send use it.
		GameObject target = word.Length > 1 ? GameObject.Find(word[1]) : null;
		switch (word[0])
		{
			case "wait":
				Engine.Run(float.Parse(word[1], System.Globalization.CultureInfo.InvariantCulture));
				return;
			// With no object of that name the guard fails, and control falls to the click, tap and
			// send case further down.
			case "click" when target != null:
				Input.SetMouse(target.transform.position, true);
				Engine.Frame();
				return;
			case "tap" when target != null:
				// Began and Ended go in on separate frames, so scripts see the press and the
				// release apart.
				Input.SetTouches(new Touch(target.transform.position, TouchPhase.Began));
				Engine.Frame();
				Input.SetTouches(new Touch(target.transform.position, TouchPhase.Ended));
				Engine.Frame();
				return;
			case "key":
				Input.SetKeyDown(KeyCode.Escape);
				Engine.Frame();
				return;
			case "send" when target != null:
				// The optional argument is tried as an int, then as a bool, else kept as a string:
				// "3" sends 3, "true" sends true, "off" sends "off", and no fourth word sends
				// null.
				target.SendMessage(word[2], word.Length < 4 ? null : int.TryParse(word[3], out int i) ? i : bool.TryParse(word[3], out bool b) ? b : (object)word[3]);
				return;
			case "network":
				// Only the word off cuts the network; any other word makes it reachable.
				Application.internetReachability = word[1] == "off" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
				return;
			case "device":
				// device on clears isEditor; any other word sets it.
				Application.isEditor = word[1] != "on";
				return;
			case "swipe":
				Swipe(float.Parse(word[1], System.Globalization.CultureInfo.InvariantCulture));
				return;
			case "background":
			case "foreground":
				// Focus is sent before pause: background gives focus false then pause true, and
				// foreground gives the reverse.
				Engine.ApplicationFocus(word[0] == "foreground");
				Engine.ApplicationPause(word[0] == "background");
				return;
			case "show":
				Show(word.Skip(1).ToArray());
				return;
			case "prefs":
				foreach (var p in PlayerPrefs.Lines())
					Console.WriteLine(p);
				return;
			case "click":
			case "tap":
			case "send":
				Console.WriteLine("no active object named " + word[1]);
				return;
		}
		Console.WriteLine("unknown command: " + word[0]);
	}

	/// <summary>A touch that begins at the origin, moves by dx over five frames and ends.</summary>
	static void Swipe(float dx)
	{
		// For dx 10 the step is (2, 0): the touch moves to x 2, 4, 6, 8 and 10, each move with the
		// step as its delta, then ends at 10.
		var step = new Vector2(dx / 5, 0);
		Input.SetTouches(new Touch(new Vector2(0, 0), TouchPhase.Began));
		Engine.Frame();
		for (int i = 1; i <= 5; i++)
		{
			Input.SetTouches(new Touch(step * i, TouchPhase.Moved, step));
			Engine.Frame();
		}
		Input.SetTouches(new Touch(step * 5, TouchPhase.Ended));
		Engine.Frame();
	}

	/// <summary>
	/// A TextMesh wins over a UI Text; the result is null when the object has neither.
	/// </summary>
	static string TextOf(GameObject go) => go.GetComponent<TextMesh>()?.text ?? go.GetComponent<Text>()?.text;

	static void Show(string[] names)
	{
		Console.WriteLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName + (Camera.main != null ? ", camera at x " + Camera.main.transform.position.x : ""));
		if (names.Length == 0)
		{
			foreach (var go in Engine.Live.Where(g => g.activeInHierarchy && !string.IsNullOrEmpty(TextOf(g))))
				Console.WriteLine("  " + go.name + ": " + TextOf(go).Replace("\n", " "));
			foreach (var label in GUI.Labels)
				Console.WriteLine("  (label) " + label);
			return;
		}
		foreach (var name in names)
		{
			// An active object of that name wins over an inactive one, which matters for names
			// made more than once, such as Menu in the level scenes.
			var go = Engine.Live.FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? Engine.Live.FirstOrDefault(g => g.name == name);
			if (go == null)
			{
				Console.WriteLine("  " + name + ": none");
				continue;
			}
			var sprite = go.GetComponent<SpriteRenderer>();
			Console.WriteLine("  " + name + ": " + (go.activeInHierarchy ? "active" : "inactive")
				+ (TextOf(go) != null ? ", text \"" + TextOf(go).Replace("\n", " ") + "\"" : "")
				+ (sprite != null ? ", colour " + sprite.color + (sprite.sprite != null ? ", sprite " + sprite.sprite.name : "") : "")
				+ (go.GetComponent<Animator>()?.state != null ? ", clip " + go.GetComponent<Animator>().state : ""));
		}
	}
}
