// Stand-in for Unity: logging, screen, application, saved preferences and the web requests
// that the game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// This stub fixes the screen at 1024 by 768, where Unity gives the current window's size.
        /// </summary>
        public static int width
        {
            get { return 1024; }
        }

        public static int height
        {
            get { return 768; }
        }
    }

    // Nothing is opened or loaded here: the stand-in prints what it was asked.
    public static class Application
    {
        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL " + url);
        }

        public static void ExternalEval(string script)
        {
            Debug.Log("Application.ExternalEval " + script);
        }

        public static void LoadLevel(int index)
        {
            Debug.Log("Application.LoadLevel " + index);
        }
    }

    // Kept in a file of the working folder, one key a line, so that they survive a restart.
    public static class PlayerPrefs
    {
        private const string file = "PlayerPrefs.txt";

        public static string GetString(string key)
        {
            Dictionary<string, string> prefs = Read();
            return prefs.TryGetValue(key, out string value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            Dictionary<string, string> prefs = Read();
            prefs[key] = value;
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, string> pref in prefs)
                text.Append(pref.Key).Append('\t').Append(pref.Value).Append('\n');
            File.WriteAllText(file, text.ToString());
        }

        private static Dictionary<string, string> Read()
        {
            Dictionary<string, string> prefs = new Dictionary<string, string>();
            if (File.Exists(file))
                foreach (string line in File.ReadAllLines(file))
                {
                    int tab = line.IndexOf('\t');
                    if (tab > 0)
                        prefs[line.Substring(0, tab)] = line.Substring(tab + 1);
                }
            return prefs;
        }
    }

    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value)
        {
            fields.Add(new KeyValuePair<string, string>(fieldName, value));
        }
    }

    // Makes the request when created: a GET, or a POST of the form's fields. When WWW_SERVER is set
    // (for example http://127.0.0.1:8090), every http address goes to that server, with its path and query.
    public class WWW
    {
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private readonly byte[] data = new byte[0];
        public string error;

        public WWW(string url) : this(url, null)
        {
        }

        /// <summary>
        /// In this stub the request finishes inside the constructor and blocks the caller, whereas
        /// Unity's WWW returns at once and completes over later frames.
        /// </summary>
        public WWW(string url, WWWForm form)
        {
            try
            {
                string address = Address(url);
                HttpResponseMessage response = form == null
                    ? client.GetAsync(address).Result
                    : client.PostAsync(address, new FormUrlEncodedContent(form.fields)).Result;
                data = response.Content.ReadAsByteArrayAsync().Result;
                if (!response.IsSuccessStatusCode)
                    error = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e)
            {
                // A request that fails gives no data: empty text and bytes, and its error.
                error = e.GetBaseException().Message;
            }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(data); }
        }

        public byte[] bytes
        {
            get { return data; }
        }

        public Texture2D texture
        {
            get { return new Texture2D(data); }
        }

        private static string Address(string url)
        {
            string server = Environment.GetEnvironmentVariable("WWW_SERVER");
            if (string.IsNullOrEmpty(server) || !url.StartsWith("http"))
                return url;
            return server.TrimEnd('/') + new Uri(url).PathAndQuery;
        }
    }
}
