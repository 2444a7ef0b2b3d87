// Runs the game as the start does: the start's scene, driven by its typed commands, in a fresh
// working folder (PlayerPrefs, downloads), with what the game prints captured.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests run one at a time because the current directory, Console.Out, WWW_SERVER and the static
/// server are shared by the whole process.
/// </summary>
public abstract class Play
{
    /// <summary>
    /// xUnit makes a new instance for every test, so each test gets its own empty folder.
    /// </summary>
    protected readonly string folder = Directory.CreateTempSubdirectory("cubeisland").FullName;

    protected readonly string worlds;

    // The scene built and loaded, then (unless start is false) its first frame run.
    protected Play(int intro = 0, bool serve = false, bool start = true)
    {
        // Relative paths the game writes, such as data/saves, land in this test's folder.
        Directory.SetCurrentDirectory(folder);
        if (serve)
            worlds = Serve();
        Scene.Build(intro);
        if (start)
            Host.Frame();
    }

    private static HttpListener server;

    // Starts the world server stand-in on a free port, with a copy of the preset worlds, and points
    // the game's addresses at it; returns its folder of worlds.
    private string Serve()
    {
        // Only one server runs at a time. The one a previous test started is stopped before
        // another takes its place.
        server?.Stop();
        string worlds = Directory.CreateDirectory(Path.Combine(folder, "server")).FullName;
        foreach (string file in Directory.GetFiles(WorldServer.Presets))
            File.Copy(file, Path.Combine(worlds, Path.GetFileName(file)));
        // Port 0 lets the system pick a free port. The probe is stopped so the server can bind
        // that port.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string address = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        // The prefix ends in a slash, as HttpListener prefixes must.
        server = WorldServer.Start(address + "/", worlds);
        Environment.SetEnvironmentVariable("WWW_SERVER", address);
        return worlds;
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
            // Restored in finally, so a command that throws does not leave later output captured.
            Console.SetOut(console);
        }
        return output.ToString();
    }

    protected static int Count(string tag)
    {
        return GameObject.FindGameObjectsWithTag(tag).Length;
    }

    // The type recorded for a cell, -1 for a free cell.
    protected static int TypeAt(float x, float y, float z)
    {
        int index = add.playerInventory.IndexOf(new Vector3(x, y, z));
        // The two lists are parallel: the type for a cell sits at the same index as the cell.
        return index < 0 ? -1 : add.types[index];
    }

    protected static GameObject At(float x, float y, float z)
    {
        return Commands.Target(x + "," + y + "," + z);
    }

    // The lists hold the world's lines types, x, y, z, and each block but a door's upper cell stands at its cell.
    protected static void AssertWorld(string[] world)
    {
        // Each line starts with a comma, so element 0 is empty. ",6,6" holds two blocks, at n 1
        // and 2, stored at indexes 0 and 1.
        string[] types = world[0].Split(','), x = world[1].Split(','), y = world[2].Split(','), z = world[3].Split(',');
        Assert.Equal(types.Length - 1, add.types.Count);
        for (int n = 1; n < types.Length; n++)
        {
            Vector3 cell = new Vector3(float.Parse(x[n]), float.Parse(y[n]), float.Parse(z[n]));
            Assert.Equal(cell, add.playerInventory[n - 1]);
            Assert.Equal(int.Parse(types[n]), add.types[n - 1]);
            // Type 9999 marks a door's upper cell, which has no object of its own.
            Assert.Equal(types[n] != "9999", At(cell.x, cell.y, cell.z) != null);
        }
    }

    protected static GameObject Named(string name)
    {
        return Commands.Target(name);
    }
}
