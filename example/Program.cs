// Plays the host's part: the engine stand-in runs the game from its loading screen, and each line
// of standard input is a command (see README); the screen is printed after each.
using System;
using UnityEngine;

Host.Setup ();
string line;
while (!Application.hasQuit && (line = Console.ReadLine ()) != null) {
	if (!Host.Do (line))
		Console.WriteLine ("unknown command: " + line);
	else if (!Application.hasQuit)
		Console.WriteLine (Host.Screen ());
}
if (!Application.hasQuit)
	Application.Quit ();
