// Starts the game in scene 0, or in the scene given as the one argument, and plays the engine's
// part: one command a line on standard input (see README.md), until its end or Application.Quit.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Must be set before Load, because Load calls it to build the scene.
Engine.buildScene = Scenes.Build;
// The scene number must parse as an int, or int.Parse throws before anything is built.
Engine.Load(args.Length > 0 ? int.Parse(args[0]) : 0);
// One frame runs before any input is read, so the scene's Start methods have run by the first
// command.
Engine.Frame();
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null) {
	string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	string command = word.Length > 0 ? word[0] : "";
	// Finds the first object with that name, whether active or not. Gives null when no name was
	// given or no object matches.
	GameObject obj = word.Length > 1 ? Engine.objects.FirstOrDefault(o => o.name == word[1]) : null;
	KeyCode key;
	if (command == "frames") {
		// Stops early once a frame sets quit, so no frames run after Application.Quit.
		for (int n = int.Parse(word[1]); n > 0 && !Engine.quit; n--)
			Engine.Frame();
	} else if (command == "show") {
		Show();
	} else if (command == "key" && Enum.TryParse(word[1], out key)) {
		Engine.Press(key);
		Engine.Frame();
	} else if (command == "tap") {
		// The tap holds for this one frame only, because Frame clears it after OnGUI.
		Engine.Tap(float.Parse(word[1]), float.Parse(word[2]));
		Engine.Frame();
	} else if ((command == "call" || command == "play" || command == "destroy") && obj == null) {
		// ElementAtOrDefault gives null when the name is missing, and the null prints as nothing.
		Console.WriteLine("no object " + word.ElementAtOrDefault(1));
	} else if (command == "call") {
		Call(obj, word[2]);
		Engine.Frame();
	} else if (command == "play") {
		obj.animation.Play(word[2]);
		Engine.Frame();
	} else if (command == "destroy") {
		UnityEngine.Object.Destroy(obj);
		Engine.Frame();
	} else if (command != "") {
		Console.WriteLine("unknown command: " + line);
	}
}

// A UI button's click: calls that public method on the object's behaviours.
void Call(GameObject target, string method)
{
	// Only public methods are found, and each is invoked with no arguments. A returned IEnumerator
	// is stepped once, so a coroutine runs only up to its first yield.
	MonoBehaviour[] behaviours = target.GetComponents<MonoBehaviour>().Where(behaviour => behaviour.GetType().GetMethod(method) != null).ToArray();
	if (behaviours.Length == 0)
		Console.WriteLine("no method " + method + " on " + target.name);
	foreach (MonoBehaviour behaviour in behaviours)
		if (behaviour.GetType().GetMethod(method).Invoke(behaviour, null) is IEnumerator routine)
			routine.MoveNext();
}

void Show()
{
	Console.WriteLine("scene " + Application.loadedLevel + ", time scale " + Time.timeScale);
	Console.WriteLine("isGUI " + GameController.isGUI + ", missionComplete " + GameController.missionComplete + ", gemCounter " + GameController.gemCounter);
	// Reads the saved file rather than the values in memory, so prefs that were set but not yet
	// saved are not shown.
	Console.WriteLine("prefs: " + (File.Exists(PlayerPrefs.path) ? string.Join(", ", File.ReadAllLines(PlayerPrefs.path)) : "none saved"));
	foreach (GameObject shown in Engine.objects.Where(o => o.activeInHierarchy)) {
		string text = "  " + shown.name;
		Text label = shown.GetComponent<Text>();
		if (label != null)
			text += " \"" + label.text + "\"";
		if (shown.animation != null)
			foreach (AnimationState state in shown.animation)
				if (shown.animation.IsPlaying(state.name))
					text += " playing " + state.name;
		Transform t = shown.transform;
		// Position and angles are printed only when non-zero, and scale only when it is not (1, 1,
		// 1). An enemy at (0, 0, 10) adds " at (0.0, 0.0, 10.0)".
		if (t.position.magnitude > 0)
			text += " at " + t.position;
		if (t.eulerAngles.magnitude > 0)
			text += " turned " + t.eulerAngles;
		if ((t.localScale - new Vector3(1, 1, 1)).magnitude > 0)
			text += " scaled " + t.localScale;
		Console.WriteLine(text);
	}
}
