// The example host: it does the engine's part for the game's scripts. It builds the scenes that the
// scripts load (Scenes.cs), runs frames, feeds the input that a player types and prints the screen.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Player
{
	public static string prefsFile = "playerprefs.txt";
	public static TextWriter output = Console.Out;

	public static void Main(string[] args)
	{
		// Each flag takes the next argument as its value; a flag given as the last argument has
		// none and is ignored.
		for (int a = 0; a + 1 < args.Length; a++)
		{
			if (args[a] == "--prefs") prefsFile = args[a + 1];
			if (args[a] == "--server") Multiplayer.server = args[a + 1];
		}
		Start(prefsFile);
		output.WriteLine("commands: click X Y, drag X1 Y1 X2 Y2, touch X Y, hold X Y N, key escape, type TEXT, frames N, screen, prefs, quit");
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit") Run(line);
	}

	// Opens the prefs and starts at the Menu scene with one frame run.
	public static void Start(string prefs)
	{
		prefsFile = prefs;
		PlayerPrefs.Open(prefs);
		Application.quit = false;
		// Must be set before Host.Load, whose default builder accepts no scene and only logs.
		Host.buildScene = Scenes.Build;
		Host.Load("Menu");
		// This frame runs the new scene's Start methods and its first OnGUI, so screen shows the
		// menu at once.
		Host.Frame();
	}

	static void Press(float x, float y)
	{
		// Typed Y counts from the top and mouse Y from the bottom: with height 720, Y 100 becomes
		// 620, and GUI flips it back to 100.
		Input.mousePosition = Input.pressPosition = new Vector3(x, Screen.height - y, 0);
		// Both button flags last for the next frame only, since Input.EndFrame clears them.
		Input.buttonDown = true;
	}

	static void Release(float x, float y)
	{
		Input.mousePosition = new Vector3(x, Screen.height - y, 0);
		Input.buttonUp = true;
	}

	static void Touch(float x, float y, TouchPhase phase)
	{
		Input.touches.Clear();
		Input.touches.Add(new Touch { position = new Vector2(x, Screen.height - y), phase = phase });
	}

	static void Frames(int n) { for (int i = 0; i < n; i++) Host.Frame(); }

	// One typed command; X and Y are screen pixels with the origin top-left.
	public static void Run(string line)
	{
		string[] w = line.Trim().Split(' ', 2);
		// Words after the command become numbers, except for type and key; frames needs one, click
		// and touch two, hold three, drag four.
		float[] n = w.Length > 1 && w[0] != "type" && w[0] != "key" ? w[1].Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(float.Parse).ToArray() : new float[0];
		switch (w[0])
		{
		case "click":
			Press(n[0], n[1]); Frames(1);
			// Two frames follow the release, so a level loaded at the end of the first can run
			// Start and draw before screen is asked.
			Release(n[0], n[1]); Frames(2);
			break;
		case "drag":
			Press(n[0], n[1]); Frames(1);
			// Ten steps along the straight line: from 0 0 to 100 50, the fifth step is at 50, 25
			// from the top.
			for (int i = 1; i <= 10; i++) { Input.mousePosition = new Vector3(n[0] + (n[2] - n[0]) * i / 10, Screen.height - (n[1] + (n[3] - n[1]) * i / 10), 0); Frames(1); }
			Release(n[2], n[3]); Frames(2);
			break;
		case "touch":
		case "hold":
			Touch(n[0], n[1], TouchPhase.Began); Press(n[0], n[1]); Frames(1);
			// Hold N keeps the touch down for N - 1 frames before the frame that ends it, e.g.
			// hold 30 gives 1 + 28; N of 2 or less behaves like touch.
			Frames(w[0] == "hold" ? (int)n[2] - 2 : 0);
			Touch(n[0], n[1], TouchPhase.Ended); Release(n[0], n[1]); Frames(2);
			break;
		case "key":
			Input.keyDown = KeyCode.Escape; Frames(2);
			break;
		case "type":
			Input.typed = w.Length > 1 ? w[1] : ""; Frames(1);
			break;
		case "frames":
			Frames((int)n[0]);
			break;
		case "screen":
			output.WriteLine("scene " + Host.loadedScene);
			foreach (string d in GUI.drawn) output.WriteLine("  " + d);
			foreach (GameObject o in Host.objects.Where(o => o.activeInHierarchy))
			{
				Renderer r = o.GetComponent<Renderer>();
				if (r && r.enabled) output.WriteLine("  renderer " + o.name + " " + (r.material.mainTexture ? r.material.mainTexture.name : "-") + " offset " + r.material.mainTextureOffset + (r.material.color != Color.white ? " " + r.material.color : ""));
			}
			output.WriteLine("  sound " + string.Join(", ", AudioSource.played));
			// Cleared so each screen lists only the sounds played since the last one.
			AudioSource.played.Clear();
			break;
		case "prefs":
			if (File.Exists(prefsFile)) output.Write(File.ReadAllText(prefsFile));
			break;
		default:
			output.WriteLine("unknown command: " + line);
			break;
		}
	}
}
