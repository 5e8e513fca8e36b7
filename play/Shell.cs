// The start's commands, one a line: tap left|right, key <KeyCode>, click <name>, wait <seconds>,
// show, quit. Frames run at 1/60 s of game time.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns each input line into one action: tap, key and click are each followed by one Engine.Step,
/// wait runs Engine.Run for the given game time, and show only prints.
/// </summary>
public class Shell
{
	/// <summary>Runs one command; false when the program should end.</summary>
	public bool Execute(string line)
	{
		// At most two parts keeps everything after the first word as one argument, which is
		// trimmed again below.
		string[] parts = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines starting with # are skipped but keep the program running.
		if (parts.Length == 0 || parts[0].StartsWith("#")) return true;
		string arg = parts.Length > 1 ? parts[1].Trim() : "";
		switch (parts[0])
		{
			case "tap":
				if (arg != "left" && arg != "right") { Console.WriteLine("usage: tap left|right"); return true; }
				// Left taps at a quarter of the screen width and right at three quarters, both at
				// half height: on an 800 by 600 screen, 200,300 or 600,300.
				Input.QueueTap(new Vector3(Screen.width * (arg == "left" ? 0.25f : 0.75f), Screen.height * 0.5f, 0));
				Engine.Step();
				return true;
			case "key":
				// Enum.TryParse without the ignore-case flag is case-sensitive, so Space parses
				// but space does not.
				if (!Enum.TryParse(arg, out KeyCode key)) { Console.WriteLine("unknown key: " + arg); return true; }
				Input.QueueKey(key);
				Engine.Step();
				return true;
			case "click":
				Click(arg);
				return true;
			case "wait":
				// The invariant culture makes 0.5 mean half a second whatever the machine's
				// locale.
				if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) { Console.WriteLine("usage: wait <seconds>"); return true; }
				Engine.Run(seconds);
				return true;
			case "show":
				Show();
				return true;
			case "quit":
				return false;
			default:
				Console.WriteLine("unknown command: " + parts[0]);
				return true;
		}
	}

	/// <summary>Clicks the active, interactable button or toggle of that name, as a player's tap on it.</summary>
	public static bool Click(string name)
	{
		var button = Engine.FindAll<Button>().FirstOrDefault(b => b.name == name && b.enabled && b.interactable);
		var toggle = Engine.FindAll<Toggle>().FirstOrDefault(t => t.name == name && t.enabled && t.interactable);
		// A button is tried first, so a button and a toggle of the same name resolve to the
		// button.
		if (button != null) Engine.Post(button.onClick.Invoke);
		else if (toggle != null) Engine.Post(() => toggle.isOn = !toggle.isOn);
		else { Console.WriteLine("no active button: " + name); return false; }
		// A frame is stepped only after a click was posted; a miss prints and returns false, which
		// Execute ignores.
		Engine.Step();
		return true;
	}

	public static void Show()
	{
		Console.WriteLine($"scene {Application.loadedLevel}");
		var panels = Kit.Panels.Where(p => p && p.activeInHierarchy).Select(p => p.name).ToList();
		Console.WriteLine("panels: " + (panels.Count > 0 ? string.Join(", ", panels) : "-"));
		foreach (var anim in Kit.Screens.Where(a => a)) Console.WriteLine($"{anim.name}: {anim.CurrentState}");
		foreach (var text in Engine.FindAll<Text>().Where(t => t.enabled && t.text != ""))
			Console.WriteLine($"  {text.name}: {text.text}");
		var hero = GameObject.FindGameObjectWithTag("Player");
		// Only root objects tagged Enemy are listed, each by x relative to the hero: hero at 2.0
		// and enemy at 9.0 prints at 7.0.
		var enemies = Engine.FindAll<Transform>().Where(t => t.tag == "Enemy" && t.parent == null)
			.Select(t => $"{t.name.Replace("(Clone)", "")} at {t.position.x - (hero ? hero.transform.position.x : 0):0.0}").ToList();
		if (hero) Console.WriteLine($"hero at {hero.transform.position.x:0.0}, enemies: " + (enemies.Count > 0 ? string.Join(", ", enemies) : "-"));
		Console.WriteLine($"save: coin {PlayerPrefs.GetInt("coin")}, kunai {PlayerPrefs.GetInt("kunai")}, " +
			$"health items {PlayerPrefs.GetInt("itemHealth")}, mana items {PlayerPrefs.GetInt("itemMana")}, health level {PlayerPrefs.GetInt("health")}");
	}
}
