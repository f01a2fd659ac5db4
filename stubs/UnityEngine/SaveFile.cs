// Part of the stand-ins for ES2 and PlayerPrefs, not their makers' code: one text file of
// "key<TAB>value" lines per store under Application.persistentDataPath, so values outlive a restart.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    static class SaveFile
    {
        public static string Get(string store, string key)
        {
            Read(store).TryGetValue(key, out var value);
            return value;
        }

        /// <summary>Writes the file, and reports the save, only when the value changes.</summary>
        public static void Set(string store, string key, string value)
        {
            var values = Read(store);
            if (values.TryGetValue(key, out var old) && old == value)
                return;
            values[key] = value;
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllLines(PathOf(store), values.Select(pair => pair.Key + "\t" + pair.Value));
            Engine.Report(store + " saved " + key + " = " + value);
        }

        static Dictionary<string, string> Read(string store)
        {
            var path = PathOf(store);
            return File.Exists(path)
                ? File.ReadAllLines(path).Select(line => line.Split('\t')).ToDictionary(pair => pair[0], pair => pair[1])
                : new Dictionary<string, string>();
        }

        static string PathOf(string store)
        {
            return Path.Combine(Application.persistentDataPath, store + ".txt");
        }
    }
}
