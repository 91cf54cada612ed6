// Plays the engine's part for the menu: sets what the scene would hold, calls Awake and Start,
// then runs one frame (Update, then OnGUI) for each line read: "tap X Y" holds button 0 at X, Y
// in pixels from the top-left, "esc" presses Escape, an empty line has no input.
using System;
using UnityEngine;

Screen.width = 1280;
Screen.height = 720;
var menu = new Menu {
	texMenu = new Texture2D { name = "texMenu" },
	mySkin = new GUISkin { customStyles = new[] { new GUIStyle() } },
	buttonClick = new AudioClip { name = "buttonClick" },
};
menu.Awake();
menu.Start();
for (string line; (line = Console.ReadLine()) != null; ) {
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	Input.key = line.Trim() == "esc" ? KeyCode.Escape : KeyCode.None;
	Input.mouseHeld = words.Length == 3 && words[0] == "tap";
	if (Input.mouseHeld)
		Input.mousePosition = new Vector3(float.Parse(words[1]), Screen.height - float.Parse(words[2]), 0);
	menu.Update();
	menu.OnGUI();
}
