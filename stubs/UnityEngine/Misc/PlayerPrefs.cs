// Part of the engine stand-in: PlayerPrefs, a real key/value store kept in a JSON file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return Internal.PlayerPrefsStore.Get(key, defaultValue); }
        public static void SetString(string key, string value) { Internal.PlayerPrefsStore.Set(key, value ?? ""); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Internal.PlayerPrefsStore.Get(key, defaultValue); }
        public static void SetInt(string key, int value) { Internal.PlayerPrefsStore.Set(key, value); }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return Internal.PlayerPrefsStore.Get(key, defaultValue); }
        public static void SetFloat(string key, float value) { Internal.PlayerPrefsStore.Set(key, value); }
        public static bool HasKey(string key) { return Internal.PlayerPrefsStore.Has(key); }
        public static void DeleteKey(string key) { Internal.PlayerPrefsStore.Delete(key); }
        public static void DeleteAll() { Internal.PlayerPrefsStore.Clear(); }
        public static void Save() { Internal.PlayerPrefsStore.Write(); }
    }
}

namespace UnityEngine.Internal
{
    public static class PlayerPrefsStore
    {
        private static readonly object Gate = new object();
        private static Dictionary<string, object> values;
        private static bool dirty;
        private static string path;

        public static string Path
        {
            get
            {
                if (path != null) return path;
                var env = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
                if (!string.IsNullOrEmpty(env)) return env;
                var home = Environment.GetEnvironmentVariable("HOME");
                if (string.IsNullOrEmpty(home)) home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                return System.IO.Path.Combine(home, ".helicopter-game", "playerprefs.json");
            }
            // Setting Path drops the loaded entries and any unsaved changes without writing them,
            // and the next read loads the new file; Unity has no such member and keeps its store
            // where the platform puts it.
            set { lock (Gate) { path = value; values = null; dirty = false; } }
        }

        public static void Reload() { lock (Gate) { values = null; dirty = false; } }

        public static void FlushIfDirty() { lock (Gate) { if (dirty) Write(); } }

        internal static T Get<T>(string key, T defaultValue)
        {
            lock (Gate) return key != null && Store.TryGetValue(key, out var v) && v is T t ? t : defaultValue;
        }

        internal static void Set(string key, object value) { lock (Gate) { Store[key] = value; dirty = true; } }
        internal static bool Has(string key) { lock (Gate) return key != null && Store.ContainsKey(key); }
        internal static void Delete(string key) { lock (Gate) { if (Store.Remove(key)) dirty = true; } }
        internal static void Clear() { lock (Gate) { Store.Clear(); dirty = true; } }

        private static Dictionary<string, object> Store
        {
            get { return values ??= Load(Path); }
        }

        private static Dictionary<string, object> Load(string file)
        {
            var result = new Dictionary<string, object>();
            if (!File.Exists(file)) return result;
            try
            {
                var json = File.ReadAllText(file);
                if (json.Trim().Length == 0) return result;
                using var doc = JsonDocument.Parse(json);
                foreach (var p in doc.RootElement.EnumerateObject())
                {
                    var v = p.Value.GetProperty("value");
                    switch (p.Value.GetProperty("type").GetString())
                    {
                        case "string": result[p.Name] = v.GetString(); break;
                        case "int": result[p.Name] = v.GetInt32(); break;
                        case "float": result[p.Name] = v.ValueKind == JsonValueKind.String ? float.Parse(v.GetString(), CultureInfo.InvariantCulture) : v.GetSingle(); break;
                    }
                }
            }
            catch (Exception e)
            {
                // A file that fails part way is only reported here, and the entries parsed before
                // the failure stay loaded, so a later Save rewrites the file from those alone.
                Console.Error.WriteLine("PlayerPrefs: cannot read " + file + ": " + e.Message);
            }
            return result;
        }

        internal static void Write()
        {
            lock (Gate)
            {
                var file = Path;
                var dir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(file));
                Directory.CreateDirectory(dir);
                var temp = file + ".tmp";
                using (var stream = File.Create(temp))
                using (var w = new Utf8JsonWriter(stream, new JsonWriterOptions { Indented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
                {
                    w.WriteStartObject();
                    foreach (var kv in Store)
                    {
                        w.WriteStartObject(kv.Key);
                        switch (kv.Value)
                        {
                            case int i: w.WriteString("type", "int"); w.WriteNumber("value", i); break;
                            case float f:
                                w.WriteString("type", "float");
                                if (float.IsFinite(f)) w.WriteNumber("value", f); else w.WriteString("value", f.ToString(CultureInfo.InvariantCulture));
                                break;
                            default: w.WriteString("type", "string"); w.WriteString("value", (string)kv.Value); break;
                        }
                        w.WriteEndObject();
                    }
                    w.WriteEndObject();
                }
                File.Move(temp, file, true);
                dirty = false;
            }
        }
    }
}
