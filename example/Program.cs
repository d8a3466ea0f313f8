// The example start: it does the Unity player's part for the scripts in src/, on the UnityEngine stand-in.
// It builds each scene, calls the scripts' Start when their scene loads and Update every frame, and reads
// the player's input, a line at a time: `click X Y` or `enter TAG`.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
	// The level scenes that the menu's buttons load, and the end-of-level script of each.
	static readonly Dictionary<string, Type> unlockers = new Dictionary<string, Type>
	{
		["Cave"] = typeof(Level1_Unlocker), ["Jungle"] = typeof(Level2_Unlocker), ["Jungle2"] = typeof(Level3_Unlocker),
		["Rocks"] = typeof(Level4_Unlocker), ["firstlvl"] = typeof(Level5_Unlocker),
	};
	static readonly List<GUITexture> icons = new List<GUITexture>();
	static GameObject levelEnd;

	public static void Main()
	{
		string scene = null;
		Application.LoadLevel("LvlSelect");
		for (var line = ""; line != null; line = Console.ReadLine())
		{
			var words = line.Split(' ');
			if (words[0] == "click")
			{
				Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
				Input.buttonDown = 0;
			}
			if (words[0] == "enter")
				levelEnd?.SendMessage("OnTriggerEnter", new GameObject(words[1]) { tag = words[1] }.AddComponent<Collider>());
			SendAll("Update");
			Input.buttonDown = null;
			if (Application.loadedLevelName != scene)
			{
				Load(scene = Application.loadedLevelName);
				SendAll("Update");
			}
			Console.WriteLine(scene + ":" + string.Concat(icons.Where(icon => icon.enabled).Select(icon => " " + icon.name)));
		}
	}

	// Calls the method on each script of the loaded scene, as the engine does on load ("Start") and every frame ("Update").
	static void SendAll(string methodName)
	{
		foreach (var gameObject in GameObject.sceneObjects) gameObject.SendMessage(methodName);
	}

	static void Load(string scene)
	{
		GameObject.sceneObjects.Clear();
		icons.Clear();
		levelEnd = null;
		if (scene == "LvlSelect")
		{
			Camera.main = new Camera();
			var menu = new GameObject("Menu").AddComponent<MenuLevelLock>();
			for (int n = 1; n <= 5; n++)
			{
				foreach (var state in new[] { "Unlocked", "Locked" })
				{
					icons.Add(new GameObject($"Level{n}{state}").AddComponent<GUITexture>());
					typeof(MenuLevelLock).GetField($"level{n}{state}").SetValue(menu, icons.Last());
				}
				var button = new GameObject($"Level{n}Collider");
				var box = button.AddComponent<Collider>();
				box.center = new Vector3(100 * n, 100, 10);
				box.size = new Vector3(80, 80, 1);
				typeof(MenuLevelLock).GetField($"level{n}Collider").SetValue(menu, button);
			}
		}
		else
			(levelEnd = new GameObject("LevelEnd")).AddComponent(unlockers[scene]);
		SendAll("Start");
	}
}
