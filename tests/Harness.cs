// Runs the game as the example does, from a fresh start: the example's scenes and commands, with
// what they print captured.
using System;
using System.IO;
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
		CarworkingwithTrailer.car1load = CarworkingwithTrailer.car2load = false;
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

	/// <summary>Plays the commands and gives what they printed.</summary>
	protected string Play(params string[] commands)
	{
		output.GetStringBuilder().Clear();
		foreach (var c in commands) Commands.Run(c);
		return output.ToString();
	}

	protected static T Script<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
}
