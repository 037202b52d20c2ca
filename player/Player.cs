// The player: does the Unity host's part. It loads a scene, runs frames, turns typed commands into
// button presses, clicks and keys, and prints the screen after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public static class Player {

	public static void Main (string[] args)
	{
		var scene = "MainMenu";
		for (int i = 0; i < args.Length; i++) {
			if (args [i] == "--seed")
				Random.InitState (int.Parse (args [++i]));
			else
				scene = args [i];
		}
		Scenes.Register ();
		Engine.Load (scene);
		Settle ();
		Console.WriteLine (Show ());
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Do (line);
			if (Engine.quit)
				break;
			Console.WriteLine (Show ());
		}
	}

	// press NAME, click X Y, key Escape or wait N; then frames run until all is still.
	public static void Do (string command)
	{
		var words = command.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 2 && words [0] == "press")
			Press (words [1]);
		else if (words.Length == 3 && words [0] == "click")
			Input.Click (float.Parse (words [1], CultureInfo.InvariantCulture), float.Parse (words [2], CultureInfo.InvariantCulture));
		else if (words.Length == 2 && words [0] == "key" && Enum.TryParse (words [1], out KeyCode key))
			Input.PressKey (key);
		else if (words.Length == 2 && words [0] == "wait")
			for (int i = int.Parse (words [1]); i > 0; i--)
				Engine.Frame ();
		else {
			Console.Error.WriteLine ("commands: press NAME, click X Y, key Escape, wait N");
			return;
		}
		Settle ();
	}

	// Clicks the active button of that name; a hidden one does nothing.
	public static void Press (string name)
	{
		var button = Scenes.buttons.FirstOrDefault (b => b.name == name && b.button.activeInHierarchy);
		button.click?.Invoke ();
	}

	// Runs frames until no body moves and the screen has stayed the same for three frames, as the
	// scripts show a change a frame or two after it happens; 500 frames at most.
	public static void Settle ()
	{
		int frames = 0, still = 0;
		string screen = null;
		while (!Engine.quit && frames++ < 500 && still < 3) {
			Engine.Frame ();
			var now = Show ();
			still = Engine.busy || now != screen ? 0 : still + 1;
			screen = now;
		}
	}

	public static string Show ()
	{
		var lines = new List<string> { "scene: " + Engine.scene };
		lines.AddRange (Object.FindObjectsOfType<Text> ().Select (t => t.gameObject.name + ": " + t.text));
		lines.Add ("buttons: " + string.Join (" ", Scenes.buttons.Where (b => b.button.activeInHierarchy).Select (b => b.name)));
		foreach (var die in Object.FindObjectsOfType<Dice> ())
			lines.Add (string.Format (CultureInfo.InvariantCulture, "die at {0:0.0} {1:0.0} shows {2}", die.transform.position.x, die.transform.position.z, die.DiceVal));
		return string.Join (Environment.NewLine, lines);
	}
}
