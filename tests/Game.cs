using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the example host on a fresh prefs file and plays it with the typed commands.
public class Game
{
	public readonly List<string> log = new List<string>();

	public Game(params string[] prefs)
	{
		string file = Path.GetTempFileName();
		File.WriteAllLines(file, prefs.Select(p => p.StartsWith("string ") ? p : "int " + p));
		Debug.output = log.Add;
		Player.output = TextWriter.Null;
		Prime31.GoogleIAB.asked.Clear();
		Application.opened.Clear();
		Player.Start(file);
	}

	public Game Run(params string[] commands)
	{
		foreach (string c in commands) Player.Run(c);
		return this;
	}

	public static int Pref(string key) { return PlayerPrefs.GetInt(key); }

	// the rects that the last frame drew for a texture (or button text), by name
	public static List<Rect> Drawn(string what)
	{
		return GUI.drawn.Select(d => Regex.Match(d, @"^\w+ " + Regex.Escape(what) + @" \((-?\d+),(-?\d+) (\d+)x(\d+)\)"))
			.Where(m => m.Success).Select(m => new Rect(float.Parse(m.Groups[1].Value), float.Parse(m.Groups[2].Value), float.Parse(m.Groups[3].Value), float.Parse(m.Groups[4].Value))).ToList();
	}

	public static bool Shows(string what) { return Drawn(what).Count > 0; }

	// a click on the middle of what the last frame drew under that name
	public Game Click(string what, int index = 0)
	{
		Rect r = Drawn(what)[index];
		return Run("click " + (int)(r.x + r.width / 2) + " " + (int)(r.y + r.height / 2));
	}
}
