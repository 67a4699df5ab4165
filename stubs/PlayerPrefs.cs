using System.Collections.Generic;
using System.IO;
using System.Linq;

// Stand-in for Unity's PlayerPrefs: ints in PlayerPrefs.txt in the working folder, a key=value a line,
// read at first use and written by Save.
namespace UnityEngine {
    public static class PlayerPrefs {
        const string path = "PlayerPrefs.txt";

        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(path)
            ? File.ReadAllLines(path).Where(line => line.Contains('=')).Select(line => line.Split('='))
                .ToDictionary(pair => pair[0].Trim(), pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) {
            return Values.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value) {
            Values[key] = value;
        }

        public static void Save() {
            File.WriteAllLines(path, Values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}
