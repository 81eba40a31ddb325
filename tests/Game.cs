// The tests' start: each test plays the example's scenes on the stand-in engine from a fresh start,
// with its own saved-progress file and the game's static state as it was before any test.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test class. xunit builds a new instance for each test, so the constructor runs
/// before every test and Dispose after it. The captured statics are shared by all tests, so tests
/// must run one at a time, as the assembly attribute above sets.
/// </summary>
public abstract class Game : IDisposable
{
	/// <summary>
	/// Filled once, by the first test, before any test has changed a static. Every later test
	/// restores from it.
	/// </summary>
	static Dictionary<FieldInfo, object> statics;
	/// <summary>
	/// A fresh file name per test, so no test sees another's saved progress.
	/// </summary>
	readonly string prefs_file = Path.Combine(Path.GetTempPath(), "unstoppaball-" + Guid.NewGuid() + ".prefs");

	protected Game()
	{
		Environment.SetEnvironmentVariable("UNSTOPPABALL_PREFS", prefs_file);
		if (statics == null)
		{
			statics = new Dictionary<FieldInfo, object>();
			foreach (Type t in typeof(main_menu_gui).Assembly.GetTypes())
			{
				// Runs each static constructor first, so the values recorded are the ones the
				// initializers set.
				RuntimeHelpers.RunClassConstructor(t.TypeHandle);
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsLiteral && !f.IsInitOnly) statics[f] = f.GetValue(null);
			}
		}
		foreach (KeyValuePair<FieldInfo, object> s in statics) s.Key.SetValue(null, s.Value);
		// A fixed seed, so random choices repeat on every run.
		UnityEngine.Random.generator = new System.Random(7);
		Screen.showCursor = true;
		Engine.reset();
	}

	public void Dispose()
	{
		File.Delete(prefs_file);
		// Fails the test if the engine recorded any error during it.
		Assert.Empty(Engine.errors);
	}

	protected static void menu()
	{
		Play.start();
		play("wait 9");
	}

	// New Game, past the tutorial, playing level_101
	protected static void level_101()
	{
		menu();
		play("click New Game", "click Continue");
	}

	// from the main menu through Select Level into a level, past the level setup
	protected static void open_level(string button)
	{
		menu();
		script<main_menu_gui>().unlock_level();
		play("click Select Level", "click " + button, "click Play Level", "wait 0.5");
	}

	protected static void play(params string[] lines)
	{
		// Play.line answers an empty string when a line was played, and any other text otherwise.
		foreach (string line in lines) Assert.Equal("", Play.line(line));
	}

	protected static string screen { get { return Play.screen(); } }

	protected static bool shows(string kind, string text)
	{
		return Engine.screen().Exists(d => d.kind == kind && d.text == text);
	}

	/// <summary>
	/// Returns the most recent live object with that name, or null if there is none.
	/// </summary>
	protected static GameObject find(string name) { return Engine.live.LastOrDefault(g => g.name == name); }

	/// <summary>
	/// With several instances this takes the last one. It throws if there are none.
	/// </summary>
	protected static T script<T>() where T : Component { return (T)UnityEngine.Object.FindObjectsOfType(typeof(T)).Last(); }

	protected static Vector3 at(string name) { return find(name).transform.position; }

	protected static string material(string name) { return find(name).renderer.material.name; }

	protected static void save(string key, object value)
	{
		// Ints are saved as ints. Any other value is cast to string, so a non-string value throws
		// here.
		if (value is int) PreviewLabs.PlayerPrefs.SetInt(key, (int)value);
		else PreviewLabs.PlayerPrefs.SetString(key, (string)value);
		// Flushed so the prefs file already holds the value before the next step.
		PreviewLabs.PlayerPrefs.Flush();
	}

	protected static int saved(string key) { return PreviewLabs.PlayerPrefs.GetInt(key); }
}
