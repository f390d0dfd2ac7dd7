// The example host's start: loads scene 0 (or the scene named on the command line) and plays it
// from the commands on standard input, one a line, until input ends or the game quits.
using System;
using UnityEngine;

Host.Start(args.Length > 0 ? args[0] : "Menu");
Console.WriteLine($"loaded {Application.loadedLevelName}");
string line;
while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
{
	Console.WriteLine("> " + line);
	try { Host.Execute(line); }
	catch (Exception e) { Console.WriteLine("! " + (e.InnerException ?? e).Message); }
}
Console.WriteLine(Engine.Errors.Count == 0 ? "no script exceptions" : $"{Engine.Errors.Count} script exceptions or engine errors (see the log)");
