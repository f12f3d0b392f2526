// Stands in for the Unity engine: level loading, quitting and saved preferences.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        public static string loadedLevelName;

        // The named scene replaces the running one when the frame ends.
        public static void LoadLevel(string name)
        {
            Engine.levelAsked = name;
        }

        public static void Quit()
        {
            Engine.quit = true;
        }
    }

    // Kept in a file in the working folder, so that they last from one start to the next.
    public static class PlayerPrefs
    {
        const string path = "playerprefs.txt";
        static Dictionary<string, int> prefs;

        static Dictionary<string, int> Prefs()
        {
            if (prefs == null)
            {
                prefs = File.Exists(path) ? File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
            }
            return prefs;
        }

        // 0 for a key never set.
        public static int GetInt(string key)
        {
            Prefs().TryGetValue(key, out int value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            Prefs()[key] = value;
        }

        public static void Save()
        {
            File.WriteAllLines(path, Prefs().Select(p => p.Key + "=" + p.Value));
        }
    }
}
