// Stand-in for the studio's world server (www.worldshare.example/minecraft/submit.cgi,
// www.worlds-site.example/minecraft/read.cgi and images/, worlds-mirror.example/minecraft/), which
// can't be had here. It keeps the shared worlds as files in a folder, one file a world: the lines
// types, x, y, z as the game sends them, then name, author, info and thumbnail name.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

public static class WorldServer
{
    // The preset worlds, shipped beside the program.
    public static readonly string Presets = Path.Combine(AppContext.BaseDirectory, "worlds");

    private static readonly byte[] blankPng = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII=");

    public static void Main(string[] args)
    {
        string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8090/";
        string folder = args.Length > 1 ? args[1] : Presets;
        Start(prefix, folder);
        Console.WriteLine("world server on " + prefix + ", worlds in " + folder);
        Thread.Sleep(Timeout.Infinite);
    }

    // Listens on the prefix (such as http://127.0.0.1:8090/) and answers whatever the host name.
    public static HttpListener Start(string prefix, string folder)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(prefix);
        listener.Start();
        Task.Run(() =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Answer(context, folder);
                }
                catch (Exception e)
                {
                    Console.WriteLine("world server: " + e.Message);
                }
                context.Response.Close();
            }
        });
        return listener;
    }

    private static void Answer(HttpListenerContext context, string folder)
    {
        HttpListenerRequest request = context.Request;
        string path = Uri.UnescapeDataString(request.Url.AbsolutePath);
        if (!path.StartsWith("/minecraft/"))
        {
            context.Response.StatusCode = 404;
            return;
        }
        string name = path.Substring("/minecraft/".Length);
        if (name == "read.cgi")
        {
            StringBuilder list = new StringBuilder();
            int page = int.Parse(request.QueryString["page"] ?? "0");
            List<string> worlds = Worlds(folder);
            for (int n = page; n < worlds.Count && n < page + 18; n++)
                list.Append(worlds[n]).Append('~').Append(File.ReadAllLines(Path.Combine(folder, worlds[n]))[7]).Append(',');
            Send(context, list.ToString());
        }
        else if (name.StartsWith("images/"))
            Send(context, blankPng, "image/png");
        else if (name == "submit.cgi" && request.HttpMethod == "POST")
        {
            NameValueCollection form = HttpUtility.ParseQueryString(new StreamReader(request.InputStream).ReadToEnd());
            int number = 1;
            foreach (string world in Worlds(folder))
                number = Math.Max(number, Number(world) + 1);
            string[] lines = new string[8];
            string[] fields = { "types", "x", "y", "z", "name", "autor", "inf", "thumbpic" };
            for (int n = 0; n < 8; n++)
                lines[n] = (form[fields[n]] ?? "").Replace('\n', ' ').Replace('\r', ' ');
            File.WriteAllLines(Path.Combine(folder, number + ".txt"), lines);
            Send(context, "http://" + request.Url.Authority + "/minecraft/" + number + ".html");
        }
        else if (name.EndsWith(".html") && File.Exists(Path.Combine(folder, Path.GetFileNameWithoutExtension(name) + ".txt")))
        {
            string[] world = File.ReadAllLines(Path.Combine(folder, Path.GetFileNameWithoutExtension(name) + ".txt"));
            string blocks = (world[0].Split(',').Length - 1).ToString();
            Send(context, "<html><head><title>" + WebUtility.HtmlEncode(world[4]) + "</title></head><body><h1>" + WebUtility.HtmlEncode(world[4])
                + "</h1><p>Author: " + WebUtility.HtmlEncode(world[5]) + "</p><p>" + WebUtility.HtmlEncode(world[6])
                + "</p><p>Blocks: " + blocks + "</p></body></html>", "text/html");
        }
        else
        {
            // A world's file, asked for by its name or as load lists it, <file>~<thumbnail>.
            string file = name.Split('~')[0];
            if (file != "" && Path.GetFileName(file) == file && File.Exists(Path.Combine(folder, file)))
                Send(context, File.ReadAllBytes(Path.Combine(folder, file)), "text/plain");
            else
                context.Response.StatusCode = 404;
        }
    }

    // The world files, by number.
    private static List<string> Worlds(string folder)
    {
        List<string> worlds = new List<string>();
        foreach (string file in Directory.GetFiles(folder, "*.txt"))
            worlds.Add(Path.GetFileName(file));
        worlds.Sort((a, b) => Number(a).CompareTo(Number(b)));
        return worlds;
    }

    private static int Number(string file)
    {
        return int.TryParse(Path.GetFileNameWithoutExtension(file), out int number) ? number : 0;
    }

    private static void Send(HttpListenerContext context, string text, string type = "text/plain")
    {
        Send(context, Encoding.UTF8.GetBytes(text), type + "; charset=utf-8");
    }

    private static void Send(HttpListenerContext context, byte[] data, string type)
    {
        context.Response.ContentType = type;
        context.Response.ContentLength64 = data.Length;
        context.Response.OutputStream.Write(data, 0, data.Length);
    }
}
