using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Starts the game in the example host. The save folder is the first argument when one is given;
/// commands are read one a line from standard input until "quit" or the game quits.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        var saveFolder = args.Length > 0
            ? args[0]
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "runner-game");
        Console.Write(Host.Start(saveFolder));
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            if (Console.IsInputRedirected)
                Console.WriteLine("> " + line);
            Console.Write(Host.Do(line));
        }
    }
}
