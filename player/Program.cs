// The game's start: dotnet run --project player [--prefs FILE] [--language English|Chinese] [SCENE]
// then one command a line on standard input (see README).
using System;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        string scene = "Game", prefs = "game.prefs";
        SystemLanguage? language = null;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--prefs") prefs = args[++i];
            else if (args[i] == "--language") language = Enum.Parse<SystemLanguage>(args[++i]);
            else scene = args[i];
        }
        var player = new Player(scene, prefs, language);
        string line;
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
        {
            var output = player.Run(line);
            if (output != null) Console.WriteLine(output);
        }
        return 0;
    }
}
