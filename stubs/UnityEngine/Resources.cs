// Stand-in for the Unity engine (UnityEngine.Resources): the engine is not rebuilt; this plain stand-in lets the game's code run.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    // Assets are files under the Resources folder: the environment variable UNITY_RESOURCES, or "Resources"
    // beside the program. A path names a file without its extension. Text files load as TextAsset;
    // other asset kinds (sprites, sounds, prefabs) are not read yet and load as null.
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        static string Root
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("UNITY_RESOURCES");
                return string.IsNullOrEmpty(root) ? Path.Combine(AppContext.BaseDirectory, "Resources") : root;
            }
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        // The same path gives the same asset object each time.
        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = FindFile(path);
            if (file == null) return null;
            if (!loaded.TryGetValue(file, out Object asset) || asset == null)
            {
                asset = LoadFile(file);
                if (asset == null) return null;
                loaded[file] = asset;
            }
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }

        // Every asset of type T in the folder and its subfolders, by file name.
        public static T[] LoadAll<T>(string path) where T : Object
        {
            var list = new List<T>();
            string dir = Path.Combine(Root, path);
            if (!Directory.Exists(dir)) return list.ToArray();
            var files = new List<string>(Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
            files.Sort(StringComparer.Ordinal);
            foreach (string file in files)
            {
                if (file.EndsWith(".meta")) continue;
                string relative = Path.GetRelativePath(Root, file);
                string name = Path.Combine(Path.GetDirectoryName(relative), Path.GetFileNameWithoutExtension(relative)).Replace('\\', '/');
                if (Load(name, typeof(T)) is T asset) list.Add(asset);
            }
            return list.ToArray();
        }

        static string FindFile(string path)
        {
            string full = Path.Combine(Root, path);
            string dir = Path.GetDirectoryName(full), name = Path.GetFileName(full);
            if (!Directory.Exists(dir)) return null;
            foreach (string file in Directory.GetFiles(dir))
                if (Path.GetFileNameWithoutExtension(file) == name && !file.EndsWith(".meta")) return file;
            return null;
        }

        static Object LoadFile(string file)
        {
            string ext = Path.GetExtension(file).ToLowerInvariant();
            if (ext == ".txt" || ext == ".xml" || ext == ".json" || ext == ".csv" || ext == ".bytes" || ext == ".html" || ext == ".htm" || ext == ".yaml" || ext == ".fnt")
                return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileNameWithoutExtension(file) };
            return null;
        }
    }
}
