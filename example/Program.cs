// The host program: builds the boot scene (Variables and Decider), runs the engine loop for a few
// seconds and prints the scene that it reached. Saved state stays in the PlayerPrefs file, so the
// first run goes to "GameLevel" and later runs to "Menu".
using System;
using UnityEngine;

Engine.Reset();
new GameObject("Variables").AddComponent<Variables>();
new GameObject("Decider").AddComponent<Decider>();
Engine.Run(3);
Console.WriteLine("Scene reached: " + Engine.ActiveScene);
