// Stand-in for the Unity engine: PlayerPrefs, kept in a plain text file whose path the host sets, one
// "key<TAB>value" a line, so that a save made in one run loads in the next.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string file;
        static Dictionary<string, string> keys = new Dictionary<string, string>();

        /// <summary>
        /// Setting the path reads the keys kept there, if any.
        /// </summary>
        public static string path
        {
            get { return file; }
            set
            {
                file = value;
                keys = File.Exists(value) ? File.ReadAllLines(value).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
            }
        }

        public static bool HasKey (string key) { return keys.ContainsKey(key); }

        public static int GetInt (string key)
        {
            int value;
            return keys.ContainsKey(key) && int.TryParse(keys[key], NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        public static float GetFloat (string key)
        {
            float value;
            return keys.ContainsKey(key) && float.TryParse(keys[key], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0f;
        }

        public static void SetInt (string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }

        public static void SetFloat (string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }

        public static void SetString (string key, string value) { Set(key, value); }

        public static void DeleteKey (string key)
        {
            keys.Remove(key);
            Save();
        }

        static void Set (string key, string value)
        {
            keys[key] = value;
            Save();
        }

        static void Save ()
        {
            if (file != null)
            {
                File.WriteAllLines(file, keys.Select(k => k.Key + "\t" + k.Value));
            }
        }
    }
}
