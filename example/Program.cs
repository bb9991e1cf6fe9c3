using System;
using UnityEngine;

// The start: registers the scenes, loads scene 0 and plays one typed command a line until the input ends.
GameStart.Boot(args.Length > 0 ? args[0] : "playerprefs.txt");
string line;
while (!Engine.QuitRequested && (line = Console.ReadLine()) != null) {
	if (Console.IsInputRedirected) Engine.Out.WriteLine("> " + line);
	GameStart.Command(line);
}
