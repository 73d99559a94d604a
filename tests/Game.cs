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
	// the main menu's buttons, top-left pixels
	public const string Start = "click 300 300", Store = "click 300 450", RU = "click 1100 300", EN = "click 1100 500", Exit = "click 1100 700";
	// the right-hand column of the level select and the store
	public const string Back = "click 1150 70", Arcade = "click 1150 320", Simulation = "click 1150 450";
	// a profile that has played: the first start's values, no rate prompt
	public static readonly string[] played = { "NewGame 1", "Money 500", "Weapon1 1", "Weapon2 2", "CurWeapon 2", "IdMMO1 5", "Rating 1" };

	public readonly List<string> log = new List<string>();

	public Game(params string[] prefs)
	{
		string file = Path.GetTempFileName();
		File.WriteAllLines(file, prefs.Select(p => p.StartsWith("string ") ? p : "int " + p));
		Debug.output = log.Add;
		Player.output = TextWriter.Null;
		Prime31.GoogleIAB.asked.Clear();
		Application.opened.Clear();
		UnityEngine.Random.generator = new System.Random(1);
		Player.Start(file);
	}

	public Game Run(params string[] commands)
	{
		foreach (string c in commands) foreach (string line in c.Split('\n')) Player.Run(line);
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

	// in the level select: scrolls until the wave's section shows, then clicks the wave
	public Game Wave(int n)
	{
		string section = "TextureLevel" + ((n - 1) / 3 + 1);
		while (Drawn(section)[0].y + 200 > Screen.height) Run("drag 300 600 300 300");
		Rect s = Drawn(section)[0];
		return Run("click " + (int)(s.x + s.width * (0.535f + 0.182f * ((n - 1) % 3))) + " " + (int)(s.y + s.height * 0.54f));
	}

	// a click on the middle of what the last frame drew under that name
	public Game Click(string what, int index = 0)
	{
		Rect r = Drawn(what)[index];
		return Run("click " + (int)(r.x + r.width / 2) + " " + (int)(r.y + r.height / 2));
	}
}
