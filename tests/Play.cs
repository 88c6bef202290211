// Each test plays the game from the main menu through the example's scenes and commands.
using System;
using System.IO;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
    protected Play()
    {
        Player.Start();
        GoogleMobileAdsDemoScript.OutputMessage = null;
        AdStore.MarkBought(null);
    }

    /// <summary>Runs the commands and returns what the example printed.</summary>
    protected static string Run(params string[] lines)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            foreach (string line in lines)
            {
                Player.Run(line);
            }
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    protected static string StartLevel(int level) => Run("click MainMenu OnClickLevel", "click LevelController GamePlay " + level);

    protected static GameObject Get(string name) => Engine.Lookup(name, false);

    protected static bool Shown(string name) => Get(name).activeSelf;

    protected static Vector3 Position(string name) => Get(name).transform.position;
}
