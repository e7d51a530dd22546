// Runs the game as the example does, from a fresh start: the example's scenes and commands, with
// what they print captured.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Harness : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter stdout = Console.Out, stderr = Console.Error;

	protected Harness()
	{
		Console.SetOut(output);
		Console.SetError(output);
		Engine.Reset();
		Scenes.Register();
		Constants.gamePause = false;
		Constants.rateuscounter = 0;
	}

	public void Dispose()
	{
		Console.SetOut(stdout);
		Console.SetError(stderr);
	}

	/// <summary>Saves the preferences given as key, value pairs, then loads the scene.</summary>
	protected void Start(int scene, params (string key, int value)[] prefs)
	{
		foreach (var p in prefs) PlayerPrefs.SetInt(p.key, p.value);
		Engine.Load(scene);
	}

	/// <summary>Loads the gameplay scene at that level.</summary>
	protected void Level(int level, int unlocked = 10) => Start(2, ("LevelNo", level), ("UnLockedLevels", unlocked));

	/// <summary>Everything printed since the test began.</summary>
	protected string All => output.ToString();

	/// <summary>Plays the commands and gives what they printed.</summary>
	protected string Play(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (var c in commands) Commands.Run(c);
		return output.ToString().Substring(from);
	}

	protected static GameObject Obj(string name) => GameObject.Find(name);
	protected static bool Shown(string name) => GameObject.Find(name) != null;
	protected static T Script<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	/// <summary>The speeds of the train's ten hoMove children.</summary>
	protected static float[] Speeds() => Enumerable.Range(0, 10).Select(i => Obj("Train").transform.GetChild(i).GetComponent<hoMove>().speed).ToArray();

	/// <summary>Whether the object (an arrow, a camera) is turned toward the target.</summary>
	protected static bool Faces(string name, string target)
	{
		var t = Obj(name).transform;
		return Quaternion.LookRotation(Obj(target).transform.position - t.position).ToString() == t.rotation.ToString();
	}

	/// <summary>The Player.log lines written while the commands ran.</summary>
	protected static string Logged(params string[] commands)
	{
		long from = new FileInfo("Player.log").Exists ? new FileInfo("Player.log").Length : 0;
		foreach (var c in commands) Commands.Run(c);
		using var log = new FileStream("Player.log", FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
		log.Position = from;
		return new StreamReader(log).ReadToEnd();
	}
}
