using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

// The game keeps its state in statics: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the player for a test, as a user starts it, and reads its screen.</summary>
static class Game {
	static string prefs;
	// the game's statics as the first test found them, at load
	static readonly (FieldInfo, object)[] initial = typeof(gameMode).Assembly.GetTypes()
		.Where(t => !t.ContainsGenericParameters)
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => (f, f.GetValue(null) is Array a ? a.Clone() : f.GetValue(null))).ToArray();

	/// <summary>A first start: an empty PlayerPrefs file.</summary>
	public static void Start(string scene = "intro") {
		prefs = Path.GetTempFileName();
		PlayerPrefs.Open(prefs);
		Restart(scene);
	}

	/// <summary>Quits, as the player does, saving PlayerPrefs, and starts again: the statics as at load.</summary>
	public static void Restart(string scene = "intro") {
		PlayerPrefs.Save();
		foreach ((FieldInfo field, object value) in initial)
			field.SetValue(null, value is Array array ? array.Clone() : value);
		PlayerPrefs.Open(prefs);
		Scenes.Register();
		PlayerLoop.Start(scene);
		PlayerLoop.Frame();
	}

	/// <summary>Past the intro, at the main menu.</summary>
	public static void Menu() {
		PlayerLoop.Run(4);
		PlayerLoop.log.Clear();
	}

	public static string Screen => string.Join("\n", PlayerLoop.Screen());
	public static string Log => string.Join("\n", PlayerLoop.log);
	public static string Scene => PlayerLoop.scene;

	/// <summary>A main menu button: quick play 0, tournament 1, career 2, achievements 3, options 4.</summary>
	public static void MenuButton(int i) => PlayerLoop.Click(300, 140 + 50 * i);
	/// <summary>A boxer's button on character select.</summary>
	public static void Boxer(int i) => PlayerLoop.Click(95 + i % 5 * 100, 100 + i / 5 * 130);

	public static T Script<T>(string objectName) where T : Component =>
		PlayerLoop.objects.First(o => o.name == objectName).GetComponent<T>();
}
