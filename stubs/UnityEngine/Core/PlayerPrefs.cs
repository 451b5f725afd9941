// Stands in for the Unity engine: UnityEngine.PlayerPrefs, kept as JSON ({"int":{..},"float":{..},"string":{..}})
// in the file named by PLAYERPREFS_FILE (default playerprefs.json in the working folder). Read on first use,
// written on Save and when the app quits (Host.Quit).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        sealed class Store
        {
            public Dictionary<string, int> @int { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> @float { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> @string { get; set; } = new Dictionary<string, string>();
        }

        static Store s_Store;
        /// <summary>
        /// Named literals let a NaN or infinite float be written and read back; without them
        /// Serialize throws, and Save only logs an error.
        /// </summary>
        static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions
        {
            WriteIndented = true,
            NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowNamedFloatingPointLiterals
        };

        static string FilePath
        {
            get
            {
                string f = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
                return string.IsNullOrEmpty(f) ? "playerprefs.json" : f;
            }
        }

        static Store Data
        {
            get
            {
                if (s_Store != null) return s_Store;
                s_Store = new Store();
                string file = FilePath;
                if (File.Exists(file))
                {
                    try
                    {
                        // A file that fails to parse is logged and the store starts empty, so the
                        // next Save overwrites that file with only the keys set since.
                        Store loaded = JsonSerializer.Deserialize<Store>(File.ReadAllText(file), s_Options);
                        if (loaded != null)
                        {
                            if (loaded.@int != null) s_Store.@int = loaded.@int;
                            if (loaded.@float != null) s_Store.@float = loaded.@float;
                            if (loaded.@string != null) s_Store.@string = loaded.@string;
                        }
                    }
                    catch (Exception e) { Debug.LogError("PlayerPrefs: cannot read " + file + ": " + e.Message); }
                }
                return s_Store;
            }
        }

        static void Remove(string key)
        {
            Data.@int.Remove(key);
            Data.@float.Remove(key);
            Data.@string.Remove(key);
        }

        public static void SetInt(string key, int value) { Remove(key); Data.@int[key] = value; }
        public static void SetFloat(string key, float value) { Remove(key); Data.@float[key] = value; }
        public static void SetString(string key, string value) { Remove(key); Data.@string[key] = value ?? ""; }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            int v;
            return Data.@int.TryGetValue(key, out v) ? v : defaultValue;
        }

        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue)
        {
            float v;
            return Data.@float.TryGetValue(key, out v) ? v : defaultValue;
        }

        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue)
        {
            string v;
            return Data.@string.TryGetValue(key, out v) ? v : defaultValue;
        }

        public static bool HasKey(string key)
        {
            return Data.@int.ContainsKey(key) || Data.@float.ContainsKey(key) || Data.@string.ContainsKey(key);
        }

        public static void DeleteKey(string key) { Remove(key); }

        public static void DeleteAll()
        {
            Data.@int.Clear();
            Data.@float.Clear();
            Data.@string.Clear();
        }

        public static void Save()
        {
            string file = FilePath;
            try
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(file));
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                File.WriteAllText(file, JsonSerializer.Serialize(Data, s_Options));
            }
            catch (Exception e) { Debug.LogError("PlayerPrefs: cannot write " + file + ": " + e.Message); }
        }

        // Host.Reset: forget what is in memory; the file is read again on next use.
        internal static void Forget() { s_Store = null; }
    }
}
