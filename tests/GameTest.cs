using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test is a new run of the game: no objects, no saved prefs, the game's statics as at
/// launch, and scenes built by the example's builders.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "archer-test-prefs.txt"));
		File.Delete(PlayerPrefs.path);
		Engine.Reset();
		Engine.buildScene = Scenes.Build;
		LiveMenu.isLevelSelect = false;
		GameController.isGUI = GameController.missionComplete = false;
		GameController.gemCounter = 0;
	}

	protected static void Scene(int level)
	{
		Engine.Load(level);
		Engine.Frame();
	}

	protected static LiveMenu Menu()
	{
		Scene(0);
		return Obj("Menu").GetComponent<LiveMenu>();
	}

	protected static void Frames(int count)
	{
		for (; count > 0; count--)
			Engine.Frame();
	}

	protected static GameObject Obj(string name)
	{
		return Engine.objects.First(obj => obj.name == name);
	}

	protected static bool Active(string name)
	{
		return Obj(name).activeInHierarchy;
	}
}
