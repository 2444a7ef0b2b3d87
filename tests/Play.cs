// Runs the game as the start does: the start's scene, driven by its typed commands, in a fresh
// working folder (PlayerPrefs, downloads), with what the game prints captured.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
    protected readonly string folder = Directory.CreateTempSubdirectory("cubeisland").FullName;

    protected Play(int intro = 0)
    {
        Directory.SetCurrentDirectory(folder);
        Scene.Build(intro);
        Host.Frame();
    }

    protected static add Game
    {
        get { return GameObject.Find("BB").GetComponent<add>(); }
    }

    // Runs the commands, one a line, and returns what the game printed.
    protected static string Run(params string[] lines)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            foreach (string line in lines)
                Commands.Run(line);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    protected static int Count(string tag)
    {
        return GameObject.FindGameObjectsWithTag(tag).Length;
    }

    protected static GameObject At(float x, float y, float z)
    {
        return Commands.Target(x + "," + y + "," + z);
    }
}
