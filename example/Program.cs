// The start: does the engine's part for the game's scripts. It registers the two levels and
// plays the commands of a session, one a line, from the file named on its command line or else
// from standard input.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		// Must come before the first command, because load accepts only registered level numbers.
		Levels.Register();
		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		string line;
		while ((line = input.ReadLine()) != null)
			Session.Run(line);
	}
}

public static class Session
{
	// Runs one command; a line it can't read is reported and skipped.
	public static void Run(string line)
	{
		// A null separator splits on any whitespace, and empty entries are dropped, so extra
		// spaces never make empty words.
		string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		// Blank lines are skipped silently. A line whose first word starts with # is echoed as
		// written and not run.
		if (w.Length == 0 || w[0].StartsWith("#"))
		{
			if (w.Length > 0)
				Console.WriteLine(line);
			return;
		}
		Console.WriteLine("> " + line.Trim());
		if (!Do(w))
			Console.WriteLine("can't read: " + line.Trim());
	}

	/// <summary>
	/// A false result makes Run report the line. That happens for an unknown command, a wrong word
	/// count or a number that doesn't parse.
	/// </summary>
	private static bool Do(string[] w)
	{
		int n;
		float f;
		GameObject target = w.Length > 1 ? GameObject.Find(w[1]) : null;
		switch (w[0])
		{
			case "load":
				if (w.Length != 2 || !int.TryParse(w[1], out n) || !Engine.levels.ContainsKey(n))
					return false;
				Application.LoadLevel(n);
				// LoadLevel only records the level. Ending the frame here builds it at once,
				// without waiting for a step.
				Engine.EndFrame();
				return true;
			case "pref":
				if (w.Length == 3 && int.TryParse(w[2], out n))
					PlayerPrefs.SetInt(w[1], n);
				else if (w.Length == 2)
					Console.WriteLine(w[1] + " = " + (PlayerPrefs.HasKey(w[1]) ? PlayerPrefs.GetInt(w[1]).ToString() : "none"));
				else
					return false;
				return true;
			case "tilt":
				if (w.Length != 2 || !float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out f))
					return false;
				Input.acceleration.x = f;
				return true;
			case "wait":
				if (w.Length != 2 || !float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out f))
					return false;
				// Seconds become steps at 50 a second, rounded to the nearest whole step. For
				// example, wait 8 runs 400 steps and wait 0.02 runs one; zero or less runs none.
				for (long i = (long)Math.Round(f * Engine.StepsPerSecond); i > 0; i--)
					Engine.Step();
				return true;
			case "show":
				if (w.Length != 2)
					return false;
				// Object's bool conversion makes a destroyed object read as gone, not only a
				// missing one.
				Console.WriteLine(target ? target.ToString() : w[1] + " is gone");
				return true;
			case "tap":
				if (w.Length != 2)
					return false;
				if (!target || !target.collider.enabled)
					Console.WriteLine(w[1] + " can't be tapped");
				else
					target.SendMessage("OnMouseUp");
				return true;
			case "send":
				if (w.Length < 3 || w.Length > 4)
					return false;
				// With a fourth word, OnCollision messages get a Collision made from that object,
				// OnTrigger messages get its collider, and any other message is sent without it.
				GameObject other = w.Length == 4 ? GameObject.Find(w[3]) : null;
				if (!target || w.Length == 4 && !other)
					Console.WriteLine("no such object: " + string.Join(" ", w, 1, w.Length - 1));
				else if (other && w[2].StartsWith("OnCollision"))
					target.SendMessage(w[2], new Collision(other));
				else if (other && w[2].StartsWith("OnTrigger"))
					target.SendMessage(w[2], other.collider);
				else
					target.SendMessage(w[2]);
				return true;
		}
		return false;
	}
}
