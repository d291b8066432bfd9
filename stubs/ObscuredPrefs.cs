// Stand-in for the anti-cheat package's ObscuredPrefs (CodeStage.AntiCheat), which no registry
// serves. Real storage with plain values: kept in memory, written by Save to the file that the
// PREFS_FILE environment variable names (else prefs.txt in the working folder), read back on first
// use. One line a key: type, key and value, separated by tabs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public static class ObscuredPrefs
    {
        static Dictionary<string, object> values;

        internal static Dictionary<string, object> Values
        {
            get
            {
                if (values is null) values = Read();
                return values;
            }
        }

        static string FilePath => Environment.GetEnvironmentVariable("PREFS_FILE") ?? "prefs.txt";

        internal static void Forget() => values = null;

        static Dictionary<string, object> Read()
        {
            Dictionary<string, object> read = new Dictionary<string, object>();
            if (!File.Exists(FilePath)) return read;
            foreach (string[] parts in File.ReadAllLines(FilePath).Select(l => l.Split('\t')).Where(p => p.Length == 3))
                read[parts[1]] = parts[0] == "float" ? float.Parse(parts[2], CultureInfo.InvariantCulture) : (object)int.Parse(parts[2], CultureInfo.InvariantCulture);
            return read;
        }

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => Values[key] = value;
        public static float GetFloat(string key) => Values.TryGetValue(key, out object v) && v is float f ? f : 0f;
        public static void SetFloat(string key, float value) => Values[key] = value;
        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void Save() => File.WriteAllLines(FilePath, Values.Select(kv =>
            (kv.Value is float ? "float" : "int") + "\t" + kv.Key + "\t" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture)));
    }
}
