// The start: builds the scene, loads it, and runs the typed commands of standard input (README).
// `intro` sets BB's intro, so that the game starts on world 423; `serve` starts the world server
// stand-in on http://127.0.0.1:8090/ and points the game's addresses at it (WWW_SERVER).
using System;

public static class Program
{
    public static void Main(string[] args)
    {
        if (Array.IndexOf(args, "serve") >= 0)
        {
            WorldServer.Start("http://127.0.0.1:8090/", WorldServer.Presets);
            Environment.SetEnvironmentVariable("WWW_SERVER", "http://127.0.0.1:8090");
        }
        Scene.Build(Array.IndexOf(args, "intro") >= 0 ? 1 : 0);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                if (!Commands.Run(line))
                    break;
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException || e is InvalidOperationException)
            {
                Console.WriteLine("bad command: " + line);
            }
        }
    }
}
