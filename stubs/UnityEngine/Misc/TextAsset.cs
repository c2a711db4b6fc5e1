// Part of the engine stand-in: TextAsset, a text file among the game's resources (Assets/Resources), loaded by Resources.Load.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        private readonly byte[] data;

        internal TextAsset(string name, byte[] data) { this.name = name; this.data = data; }

        public string text { get { return Encoding.UTF8.GetString(data).TrimStart('\uFEFF'); } }
        public byte[] bytes { get { return (byte[])data.Clone(); } }
        public override string ToString() { return text; }
    }
}

namespace UnityEngine.Internal
{
    // The resources folder is 003_Assets/src/Assets/Resources of the first folder up from the program that has it.
    internal static class TextAssets
    {
        /// <summary>
        /// Only these four extensions are tried, in this order, while Unity also loads .csv, .html,
        /// .htm, .yaml and .fnt files as text assets.
        /// </summary>
        private static readonly string[] Extensions = { ".txt", ".bytes", ".json", ".xml" };
        private static readonly Dictionary<string, TextAsset> Loaded = new Dictionary<string, TextAsset>(StringComparer.OrdinalIgnoreCase);

        public static TextAsset Load(string path)
        {
            if (Loaded.TryGetValue(path, out var asset)) return asset;
            var folder = Folder();
            if (folder == null) return null;
            foreach (var extension in Extensions)
            {
                var file = Path.Combine(folder, path + extension);
                if (File.Exists(file)) return Loaded[path] = new TextAsset(Path.GetFileName(path), File.ReadAllBytes(file));
            }
            return null;
        }

        private static string Folder()
        {
            for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
            {
                var candidate = Path.Combine(dir.FullName, "003_Assets", "src", "Assets", "Resources");
                if (Directory.Exists(candidate)) return candidate;
            }
            return null;
        }
    }
}
