// Stand-in for the Unity player: starts the game at its first scene, intro, and runs frames as
// commands on standard input ask, printing the screen after each command.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
	public static void Main() {
		Scenes.Register();
		PlayerLoop.Start("intro");
		PlayerLoop.Frame();
		Print();
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try {
				if (w.Length == 0) continue;
				else if (w[0] == "quit") break;
				else if (w[0] == "wait") PlayerLoop.Run(Number(w[1]));
				else if (w[0] == "move") PlayerLoop.Move(Number(w[1]), Number(w[2]));
				else if (w[0] == "click") PlayerLoop.Click(Number(w[1]), Number(w[2]));
				else if (w[0] == "key") PlayerLoop.Key(w[1], w.Length > 2 ? Number(w[2]) : 0);
				else if (w[0] == "send") {
					PlayerLoop.SendMessage(w[1], w[2], string.Join(" ", w.Skip(3)));
					PlayerLoop.Frame();
				}
				else {
					Console.WriteLine("commands: wait S | move X Y | click X Y | key NAME [S] | send OBJECT METHOD TEXT | quit");
					continue;
				}
			}
			catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException) {
				Console.WriteLine("bad command: " + line);
				continue;
			}
			Print();
		}
		// the Unity player writes PlayerPrefs to disk when it quits
		PlayerPrefs.Save();
	}

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	static void Print() {
		Console.WriteLine("== scene: " + PlayerLoop.scene + " ==");
		foreach (string line in PlayerLoop.log.Concat(PlayerLoop.Screen()))
			Console.WriteLine(line);
		PlayerLoop.log.Clear();
		Console.WriteLine();
	}
}
