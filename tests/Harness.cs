// Starts the program as the start does (scenes registered, a scene loaded, frames run) with a save
// folder of the test's own, and reads what the screen shows.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Harness
{
	static readonly Shell shell = new Shell();

	/// <summary>Starts the program anew; keepSave starts it again on the save of the run before.</summary>
	public static void Start(int scene = 0, bool keepSave = false)
	{
		Engine.Reset();
		if (!keepSave) Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		UnityEngine.Random.InitState(7);
		Scenes.Register();
		Engine.LoadScene(scene);
		Engine.Step();
		Assert.Empty(Engine.Exceptions);
	}

	public static void Do(params string[] commands)
	{
		foreach (var c in commands) shell.Execute(c);
	}

	/// <summary>Runs the commands and returns what the program printed meanwhile.</summary>
	public static string Output(params string[] commands)
	{
		var old = Console.Out;
		var writer = new StringWriter();
		Console.SetOut(writer);
		try { Do(commands); }
		finally { Console.SetOut(old); }
		return writer.ToString();
	}

	/// <summary>Starts a level with the waves stopped, so that a test places its own enemies.</summary>
	public static GameObject Level(int level)
	{
		Start(level);
		Spawner.instance.enabled = false;
		return GameObject.FindGameObjectWithTag("Player");
	}

	/// <summary>Puts an enemy of that kind (the spawner's prefab kind - 1) dx from the hero, facing him.</summary>
	public static AbstractEnemy EnemyAt(float dx, int kind = 1)
	{
		var hero = GameObject.FindGameObjectWithTag("Player").transform.position;
		var rotation = dx < 0 ? Quaternion.Euler(0, 180, 0) : Quaternion.identity;
		var enemy = (GameObject)UnityEngine.Object.Instantiate(Spawner.instance.enemies[kind - 1], new Vector3(hero.x + dx, Spawner.instance.transform.position.y, 0), rotation);
		return enemy.GetComponent<AbstractEnemy>();
	}

	public static string Text(string name) => Engine.FindAll<Text>().First(t => t.name == name).text;
	public static bool Shown(string name) => Kit.Panels.Any(p => p && p.name == name && p.activeInHierarchy);
	public static T Find<T>() where T : Component => Engine.FindAll<T>().First();
	public static int Pref(string key) => PlayerPrefs.GetInt(key);
}
