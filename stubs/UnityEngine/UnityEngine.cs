// A plain stand-in for Unity's UnityEngine, which can't be had outside the engine: only the members
// this project calls, so that its code runs in a plain .NET program that plays the host's part.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine {

    public class TextAsset {
        public TextAsset(string text) { this.text = text; }
        public string text { get; }
    }

    public static class Resources {
        /// <summary>
        /// Reads Resources/&lt;path&gt;.&lt;any extension&gt; beside the running program; null if there is none.
        /// </summary>
        public static T Load<T>(string path) where T : TextAsset {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            return file == null ? null : (T)new TextAsset(File.ReadAllText(file));
        }
    }

    public static class Debug {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class SystemInfo {
        /// <summary>Set by the host; empty until then.</summary>
        public static string graphicsDeviceName { get; set; } = "";
    }

}
