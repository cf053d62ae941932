// The start: Unity's part for the game's first scene. It lays out the splash objects that Premenu uses,
// runs frames until Premenu's timer loads the Menu scene, and prints what the game logged and the scene now loaded.
using System;
using UnityEngine;

Host.OnScene("Premenu", () =>
{
	new GameObject("Title").AddComponent<GUITexture>();
	var splash = new GameObject("Splash");
	splash.AddComponent<AudioSource>();
	splash.AddComponent<Premenu>();
});
Host.LoadScene("Premenu");
while (Application.loadedLevelName != "Menu" && Time.time < 10f) Host.Frame();
foreach (var line in Host.Log) Console.WriteLine(line);
Console.WriteLine("Time " + Time.time.ToString("0.00") + " s; scene loaded: " + Application.loadedLevelName);
