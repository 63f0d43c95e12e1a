using System;
using System.IO;
using UnityEngine;

/// <summary>Drives the example as its user would: a fresh start of a scene, then its commands.</summary>
static class Game
{
	public static void Fresh(string scene = "mainMenu")
	{
		MainMenuController.ScreenSelectionCount = 0;
		MainMenuController.characterSelection = 0;
		Time.timeScale = 1;
		PlayerPrefs.SetInt("Audio", 1);
		Host.Start(scene);
	}

	/// <summary>From a fresh start: the trainer picked in the carousel, then the day (its handler's suffix).</summary>
	public static void Exercise(string day, int trainer = 0)
	{
		Fresh();
		Run("click skipIntro", "click SelectCharacterScreen");
		for (int i = 0; i < trainer; i++) Run("click nextCharacter");
		Run("click DaySelectionScreen", "click daySectionFunction" + day);
	}

	public static void Run(params string[] commands)
	{
		foreach (string command in commands) Host.Command(command);
	}

	/// <summary>What the action prints.</summary>
	public static string Printed(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { action(); }
		finally { Console.SetOut(console); }
		return output.ToString();
	}

	public static bool Shown(string name) { return GameObject.Find(name) != null; }
	public static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
	public static GameObject[] Characters { get { return Get<Hud>("Hud").characters; } }
	public static Animator[] Animators
	{
		get
		{
			Hud hud = Get<Hud>("Hud");
			return new[] { hud.female, hud.male, hud.maleSecond, hud.femaleSecond };
		}
	}
	public static Vector3 At(string name) { return GameObject.Find(name).transform.position; }
}
