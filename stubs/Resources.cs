// Stand-in for the Unity engine (UnityEngine): Resources (files under the output's Resources/ folder;
// a .prefab is a text placeholder, one line per object: "<path> <ComponentType>...", "." the root),
// TextAsset and PlayerPrefs (kept in memory, written on Save to PlayerPrefs.json beside the program's
// output and read from there on first use).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>A TextAsset for .xml/.txt, a GameObject template (not in the scene) for .prefab, else null.</summary>
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            // Unity also loads other text extensions, such as .json, .csv and .bytes, as a
            // TextAsset; only these two are found here.
            foreach (string ext in new[] { ".xml", ".txt" })
            {
                if (File.Exists(file + ext))
                {
                    return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file + ext) };
                }
            }
            if (!File.Exists(file + ".prefab"))
            {
                return null;
            }
            // Each call builds a new template, whereas Unity returns the same loaded asset when a
            // path is loaded again.
            var root = new GameObject(Path.GetFileName(path), false);
            foreach (string line in File.ReadAllLines(file + ".prefab"))
            {
                string[] parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0)
                {
                    continue;
                }
                GameObject g = root;
                foreach (string n in parts[0] == "." ? new string[0] : parts[0].Split('/'))
                {
                    GameObject child = g.transform.Cast<Transform>().FirstOrDefault(t => t.name == n)?.gameObject;
                    if (child is null)
                    {
                        child = new GameObject(n, false);
                        child.transform.SetParent(g.transform);
                    }
                    g = child;
                }
                foreach (string typeName in parts.Skip(1))
                {
                    g._Add(_FindType(typeName));
                }
            }
            return root;
        }

        private static Type _FindType(string name)
        {
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(name) ?? a.GetType("UnityEngine." + name) ?? a.GetType("TMPro." + name);
                if (t != null)
                {
                    return t;
                }
            }
            throw new Exception("Unknown component type " + name);
        }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public static class PlayerPrefs
    {
        private static readonly string _file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
        private static Dictionary<string, string> _loaded;

        private static Dictionary<string, string> _values => _loaded ??= File.Exists(_file)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(_file))
            : new Dictionary<string, string>();

        public static string GetString(string key, string defaultValue = "") => _values.GetValueOrDefault(key, defaultValue);
        public static void SetString(string key, string value) => _values[key] = value;
        public static void DeleteKey(string key) => _values.Remove(key);

        /// <summary>
        /// The only write to the file; Unity also saves these values when the application quits.
        /// </summary>
        public static void Save() => File.WriteAllText(_file, JsonSerializer.Serialize(_values));
    }
}
