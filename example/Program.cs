using System;
using UnityEngine;

// Starts scene 1 (a new game, or with "load" the saved one) and reads one command a line until the
// input ends or the main menu is asked for.
PlayerPrefs.path = "PlayerPrefs.txt";
Console.Write(Host.Begin(args.Length > 0 && args[0] == "load"));
if (!Host.ended)
{
    Console.WriteLine("Commands: goto X Y Z, look NAME, look X Y Z, press NAME, wait SECONDS, show.");
}
string line;
while (!Host.ended && (line = Console.ReadLine()) != null)
{
    if (Console.IsInputRedirected)
    {
        Console.WriteLine("> " + line);
    }
    Console.Write(Host.Command(line));
}
