using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep static state: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh engine with the example host's scenes registered and
/// PlayerPrefs in memory, builds the scene its job runs in, and drives it with input and frames.</summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Engine.Reset();
		Scenes.Register();
		// as at a fresh start: a club level's swing left in a static would hold the player's clip
		Raycast2D.gadaHit = false;
	}

	/// <summary>Makes the objects that live through every scene (NSDK starts in the first frame), gives the
	/// lives that the first scene's LoadScene gives, then loads the scene.</summary>
	protected static void Start(string scene)
	{
		Engine.Build(Scenes.Persistent);
		if (!PlayerPrefs.HasKey("Life"))
			PlayerPrefs.SetInt("Life", 10);
		Engine.LoadScene(scene);
		Engine.Frame();
	}

	protected static void Click(string name)
	{
		Input.SetMouse(GameObject.Find(name).transform.position, true);
		Engine.Frame();
	}

	protected static void Escape()
	{
		Input.SetKeyDown(KeyCode.Escape);
		Engine.Frame();
	}

	protected static void Wait(float seconds) => Engine.Run(seconds);
	protected static bool Shown(string name) => GameObject.Find(name) != null;
	protected static string Text(string name) => GameObject.Find(name).GetComponent<TextMesh>()?.text ?? GameObject.Find(name).GetComponent<UnityEngine.UI.Text>().text;
	protected static string Clip(string name) => GameObject.Find(name).GetComponent<Animator>().state;
	protected static int Pref(string key) => PlayerPrefs.GetInt(key);
	protected static string Scene => Application.loadedLevelName;

	/// <summary>What the game logged while the action ran.</summary>
	protected static string Log(Action action)
	{
		var old = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		try { action(); }
		finally { Console.SetOut(old); }
		return log.ToString();
	}
}
