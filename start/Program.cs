// The start program: builds testScene and plays it from commands typed on standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Pointer position kept between commands: press, move, click and touch set it, and release,
	/// which takes no coordinates, acts where the last of them left it.
	/// </summary>
	static float mouseX, mouseY;

	/// <summary>
	/// Reset comes first so objects and input from an earlier run are gone; sceneLoader is set
	/// before building so a scene load asked for by a script also rebuilds through Scenes.Build.
	/// </summary>
	public static void Open()
	{
		Engine.Reset();
		Engine.sceneLoader = Scenes.Build;
		Scenes.Build("testScene");
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++) Engine.Frame();
	}

	/// <summary>
	/// While a finger is down (touchCount is 1 from a touch command until a release ends it),
	/// pointer commands continue that touch; otherwise they feed the mouse. Then one frame runs so
	/// scripts see the change.
	/// </summary>
	static void Pointer(bool button, TouchPhase phase)
	{
		if (UnityEngine.Input.touchCount > 0) UnityEngine.Input.Finger(phase, mouseX, mouseY);
		else UnityEngine.Input.Mouse(button, mouseX, mouseY);
		Frames(1);
	}

	/// <summary>Runs one command line and returns what it prints.</summary>
	public static List<string> Run(string line)
	{
		string[] word = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float x = 0, y = 0;
		int n = 0;
		// True only for exactly three words whose last two parse as invariant-culture numbers:
		// "press 540 960" gives x 540 and y 960, while "press 540,5 960" does not parse.
		bool point = word.Length == 3 && float.TryParse(word[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && float.TryParse(word[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y);
		string command = word.Length == 0 ? "" : word[0];
		if (point) { mouseX = x; mouseY = y; }
		// Press and click need coordinates; move keeps the current button state, so after a press
		// it drags and after a release it only moves the pointer.
		if (command == "press" && point) Pointer(true, TouchPhase.Began);
		else if (command == "move" && point) Pointer(UnityEngine.Input.GetMouseButton(0), TouchPhase.Moved);
		else if (command == "release" && word.Length == 1) Pointer(false, TouchPhase.Ended);
		else if (command == "click" && point)
		{
			// A click takes two frames: one with the button going down, then one with it going up.
			Pointer(true, TouchPhase.Began);
			Pointer(false, TouchPhase.Ended);
		}
		else if (command == "touch" && point)
		{
			UnityEngine.Input.Finger(TouchPhase.Began, x, y);
			Frames(1);
		}
		else if (command == "key" && word.Length == 2 && (word[1] == "space" || (word[1].Length == 1 && char.IsLetter(word[1][0]))))
		{
			// "key Q" is stored as "q"; anything but "space" or a single letter is rejected.
			UnityEngine.Input.Key(word[1].ToLowerInvariant());
			Frames(1);
		}
		else if (command == "scroll" && word.Length == 2 && float.TryParse(word[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x))
		{
			UnityEngine.Input.Scroll(x);
			Frames(1);
		}
		else if (command == "wait" && word.Length == 2 && int.TryParse(word[1], out n) && n >= 0) Frames(n);
		else if (command == "show" && word.Length == 1) return Engine.Show();
		else if (command != "") return new List<string> { "cannot read: " + line };
		// Reached after any command that ran and for an empty line; other unmatched lines, such as
		// "wait -1" or "release 1 2", got the error line just above.
		return new List<string>();
	}

	public static void Main()
	{
		string seed = Environment.GetEnvironmentVariable("RANDOM_SEED");
		// A fixed RANDOM_SEED makes runs repeatable; a value that is not an integer makes
		// int.Parse throw before any scene is built.
		if (seed != null) UnityEngine.Random.InitState(int.Parse(seed));
		Open();
		string line;
		while ((line = Console.ReadLine()) != null)
			foreach (string output in Run(line)) Console.WriteLine(output);
	}
}
