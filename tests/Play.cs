// Runs the example's levels on a fresh engine and an empty save, one test at a time.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
	protected Play()
	{
		Fresh();
	}

	protected static void Fresh()
	{
		Engine.Reset();
		Levels.Register();
	}

	// The example's commands; returns what they printed, the sounds among it.
	protected static string Run(params string[] lines)
	{
		TextWriter console = Console.Out;
		StringWriter heard = new StringWriter();
		Console.SetOut(heard);
		try
		{
			foreach (string line in lines)
				Session.Run(line);
		}
		finally
		{
			Console.SetOut(console);
		}
		return heard.ToString();
	}

	// Level 1 with this car and mode (null: no mode saved), started.
	protected static void Race(int car, int? mode)
	{
		Run("pref pr_sel_car " + car);
		if (mode != null)
			Run("pref pr_game_mode " + mode);
		Run("load 1", "wait 0.02");
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static bool Shown(string name) { return Find(name).renderer.enabled; }
	protected static bool Tappable(string name) { return Find(name).collider.enabled; }
	protected static Vector3 At(string name) { return Find(name).transform.position; }
	protected static Vector3 Turned(string name) { return Find(name).transform.rotation.eulerAngles; }
	protected static string Text(string name) { return ((TextMesh)Find(name).GetComponent(typeof(TextMesh))).text; }
	protected static int Pref(string key) { return PlayerPrefs.GetInt(key); }
	protected static T Script<T>(string name) where T : MonoBehaviour { return (T)Find(name).GetComponent(typeof(T)); }
	protected static CarDataScript Car() { return Script<CarDataScript>("CarData"); }

	protected static void Place(string name, float x, float y, float z)
	{
		Find(name).transform.position = new Vector3(x, y, z);
	}
}
