// Does the Unity engine's part: adds SCRIPT to an object as its scene would, sends Start, then plays
// each FRAME (items joined by '+': a KeyCode name held, NAME=VALUE of an input axis, or X:Y a click).
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

var scene = new GameObject();
Component script;
switch (args.Length > 0 ? args[0] : "") {
case "SelectionBird":
	var menu = scene.AddComponent<SelectionBird>();
	// The scene's skin, with a blank custom style
	menu.guiSkin = new GUISkin { customStyles = new[] { new GUIStyle() } };
	script = menu;
	break;
case "screenshotcam":
	// This debug camera is off until P pauses
	scene.AddComponent<Camera>().enabled = false;
	script = scene.AddComponent<screenshotcam>();
	break;
case "unityads":
	script = scene.AddComponent<unityads>();
	break;
default:
	Console.Error.WriteLine("usage: dotnet run --project example -- SelectionBird|screenshotcam|unityads [FRAME ...]");
	return 1;
}
script.SendMessage("Start");

for (int frame = 1; frame < args.Length; frame++) {
	var keys = new List<KeyCode>();
	Input.axes.Clear();
	Input.click = null;
	Time.frameCount = frame;
	foreach (var item in args[frame].Split('+', StringSplitOptions.RemoveEmptyEntries)) {
		var axis = item.Split('=');
		var point = item.Split(':');
		if (axis.Length == 2)
			Input.axes[axis[0]] = float.Parse(axis[1], CultureInfo.InvariantCulture);
		else if (point.Length == 2)
			Input.click = new Vector3(float.Parse(point[0], CultureInfo.InvariantCulture), float.Parse(point[1], CultureInfo.InvariantCulture), 0);
		else
			keys.Add(Enum.Parse<KeyCode>(item));
	}
	Input.SetKeys(keys);
	script.SendMessage("Update");
	script.SendMessage("OnGUI");
	var camera = scene.GetComponent<Camera>();
	Console.WriteLine("frame " + frame + ": position " + scene.transform.position + ", timeScale " + Time.timeScale
		+ (camera == null ? "" : ", camera " + (camera.enabled ? "enabled" : "disabled") + " at depth " + camera.depth));
}
return 0;
