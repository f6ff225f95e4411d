// Stand-in for the Unity engine: the host loop (fixed steps, coroutines, Destroys, levels) and
// the engine's static services. The host program registers its level builders and calls Step.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		public const int StepsPerSecond = 50;

		internal class Pending
		{
			public Object target;
			public double at;
		}

		private class Routine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public double at;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Pending> destroys = new List<Pending>();
		private static readonly List<Routine> routines = new List<Routine>();

		// What the host builds for each level number.
		public static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();

		internal static long frame;
		internal static long levelFrame;
		internal static int nextLevel = -1;

		// The time of the step that runs now, or of the last one between steps.
		internal static double now
		{
			get { return (double)frame / StepsPerSecond; }
		}

		// A fresh engine: no objects, no level builders, no time, an empty save.
		public static void Reset()
		{
			objects.Clear();
			destroys.Clear();
			routines.Clear();
			levels.Clear();
			frame = levelFrame = 0;
			nextLevel = -1;
			Application.loadedLevel = 0;
			PlayerPrefs.DeleteAll();
			AudioListener.volume = 1;
			Input.acceleration = Vector3.zero;
			Random.numbers = new System.Random(1);
		}

		// One fixed step of 0.02 s.
		public static void Step()
		{
			frame++;
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components.ToArray())
					if (c is MonoBehaviour)
						scripts.Add((MonoBehaviour)c);
			foreach (MonoBehaviour s in scripts)
				if (s && !s.started)
				{
					s.started = true;
					s.Call("Start", null);
				}
			foreach (string message in new[] { "FixedUpdate", "Update", "LateUpdate" })
				foreach (MonoBehaviour s in scripts)
					if (s && s.started)
						s.Call(message, null);
			foreach (Routine r in routines.ToArray())
				if (!r.owner)
					routines.Remove(r);
				else if (now >= r.at - 1e-4)
				{
					routines.Remove(r);
					Run(r.owner, r.name, r.body);
				}
			EndFrame();
		}

		// What the engine does at the end of a frame: the Destroys that are due, then a level asked for.
		public static void EndFrame()
		{
			foreach (Pending p in destroys.ToArray())
				if (now >= p.at - 1e-4)
				{
					destroys.Remove(p);
					p.target.destroyed = true;
					objects.Remove(p.target as GameObject);
				}
			if (nextLevel < 0)
				return;
			int level = nextLevel;
			nextLevel = -1;
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects.Clear();
			destroys.Clear();
			routines.Clear();
			Application.loadedLevel = level;
			levelFrame = frame;
			levels[level]();
		}

		// Runs a coroutine to its next yield and keeps it until its WaitForSeconds has run out.
		internal static void Run(MonoBehaviour owner, string name, IEnumerator body)
		{
			try
			{
				if (!body.MoveNext())
					return;
			}
			catch (Exception e)
			{
				Report(owner, e);
				return;
			}
			WaitForSeconds wait = body.Current as WaitForSeconds;
			routines.Add(new Routine { owner = owner, name = name, body = body, at = now + (wait == null ? 0 : wait.seconds) });
		}

		internal static void Stop(MonoBehaviour owner, string name)
		{
			routines.RemoveAll(r => r.owner == owner && r.name == name);
		}

		internal static void Report(MonoBehaviour script, Exception e)
		{
			Console.Error.WriteLine(script.GetType().Name + " on " + script.gameObject.name + ": " + e.GetType().Name + ": " + e.Message);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float fixedTime { get { return (float)Engine.frame / Engine.StepsPerSecond; } }
		public static float deltaTime { get { return 1f / Engine.StepsPerSecond; } }
		public static float timeSinceLevelLoad { get { return (float)(Engine.frame - Engine.levelFrame) / Engine.StepsPerSecond; } }
	}

	public static class Input
	{
		// The device's tilt, set by the host.
		public static Vector3 acceleration;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static int sleepTimeout;
	}

	// The saved game, kept in memory for the run.
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Application
	{
		public static int loadedLevel;

		// Takes effect at the end of the frame.
		public static void LoadLevel(int index)
		{
			Engine.nextLevel = index;
		}
	}
}
