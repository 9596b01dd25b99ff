// Stand-in for the Unity engine (UnityEngine.Resources): the engine is not rebuilt; this plain stand-in lets the game's code run.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    // Assets are files under the Resources folder: the environment variable UNITY_RESOURCES, or "Resources"
    // beside the program. A path names a file without its extension. By extension:
    //   .txt .xml .json .csv .bytes .html .htm .yaml .fnt: TextAsset
    //   .prefab: a prefab template (format in PrefabFile.cs; SceneFiller.fillPrefabs fills it at load)
    //   .png .jpg .jpeg: Sprite (PNG files give their pixel size; Load<Texture2D> gives its texture)
    //   .wav .mp3 .ogg: AudioClip;  .mat: Material
    // Load<T> of a component type gives that component of the prefab's root.
    // Art that has no file is a blank placeholder, so a missing visual never stops the game: Load of a
    // Sprite, Texture2D, AudioClip or Material gives a blank one named after the path; an untyped Load (or
    // Load<GameObject>) gives a blank GameObject template named after the last path part; LoadAll<Sprite>
    // of a folder without sprites gives one blank sprite. Data has no placeholder: a TextAsset (or a
    // component of a prefab) that has no file loads as null.
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        static readonly Dictionary<string, Object> blanks = new Dictionary<string, Object>();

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

        // The same path gives the same asset object each time; of files with the same name, the first one
        // that gives the type wins.
        public static Object Load(string path, Type systemTypeInstance)
        {
            List<string> files = FindFiles(path);
            if (files.Count == 0) return Blank(path, systemTypeInstance);
            foreach (string file in files)
            {
                if (!loaded.TryGetValue(file, out Object asset) || asset == null)
                {
                    asset = LoadFile(file);
                    if (asset == null) continue;
                    loaded[file] = asset;
                }
                if (systemTypeInstance.IsInstanceOfType(asset)) return asset;
                if (asset is GameObject go && typeof(Component).IsAssignableFrom(systemTypeInstance)) return go.GetComponent(systemTypeInstance);
                if (asset is Sprite sprite && systemTypeInstance == typeof(Texture2D)) return sprite.texture;
            }
            return null;
        }

        // Every asset of type T in the folder and its subfolders, by file name.
        public static T[] LoadAll<T>(string path) where T : Object
        {
            var list = new List<T>();
            string dir = Path.Combine(Root, path);
            if (Directory.Exists(dir))
            {
                var files = new List<string>(Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
                files.Sort(StringComparer.Ordinal);
                foreach (string file in files)
                {
                    if (file.EndsWith(".meta")) continue;
                    string relative = Path.GetRelativePath(Root, file);
                    string name = Path.Combine(Path.GetDirectoryName(relative), Path.GetFileNameWithoutExtension(relative)).Replace('\\', '/');
                    if (Load(name, typeof(T)) is T asset && !list.Contains(asset)) list.Add(asset);
                }
            }
            if (list.Count == 0 && typeof(T) == typeof(Sprite)) list.Add((T)Blank(path, typeof(Sprite)));
            return list.ToArray();
        }

        static List<string> FindFiles(string path)
        {
            var list = new List<string>();
            string full = Path.Combine(Root, path);
            string dir = Path.GetDirectoryName(full), name = Path.GetFileName(full);
            if (Directory.Exists(dir))
                foreach (string file in Directory.GetFiles(dir))
                    if (Path.GetFileNameWithoutExtension(file) == name && !file.EndsWith(".meta")) list.Add(file);
            list.Sort(StringComparer.Ordinal);
            return list;
        }

        static Object LoadFile(string file)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".txt": case ".xml": case ".json": case ".csv": case ".bytes": case ".html": case ".htm": case ".yaml": case ".fnt":
                    return new TextAsset(File.ReadAllBytes(file)) { name = name };
                case ".prefab":
                    GameObject prefab = PrefabFile.Load(file);
                    if (SceneFiller.fillPrefabs) SceneFiller.Fill(prefab, SceneFiller.prefabSkip);
                    return prefab;
                case ".png": case ".jpg": case ".jpeg":
                    return NewSprite(name, PngSize(file));
                case ".wav": case ".mp3": case ".ogg":
                    return new AudioClip { name = name };
                case ".mat":
                    return new Material((Shader)null) { name = name };
            }
            return null;
        }

        // The width and height in a PNG header (0 x 0 for other files).
        static Vector2 PngSize(string file)
        {
            byte[] head = new byte[24];
            using (FileStream s = File.OpenRead(file))
                if (s.Read(head, 0, 24) < 24 || head[1] != 'P' || head[2] != 'N' || head[3] != 'G') return Vector2.zero;
            return new Vector2(head[16] << 24 | head[17] << 16 | head[18] << 8 | head[19], head[20] << 24 | head[21] << 16 | head[22] << 8 | head[23]);
        }

        static Sprite NewSprite(string name, Vector2 size)
        {
            Sprite sprite = Sprite.Create(new Texture2D((int)size.x, (int)size.y) { name = name }, new Rect(0f, 0f, size.x, size.y), new Vector2(0.5f, 0.5f));
            sprite.name = name;
            return sprite;
        }

        // The placeholder for a path with no file (one per path and kind), or null for data.
        static Object Blank(string path, Type type)
        {
            if (type == typeof(Object)) type = typeof(GameObject);
            string key = type.Name + ":" + path;
            if (blanks.TryGetValue(key, out Object blank)) return blank;
            if (type == typeof(GameObject)) blank = new GameObject(Path.GetFileName(path), true);
            else if (type == typeof(Sprite)) blank = NewSprite(path, Vector2.zero);
            else if (type == typeof(Texture2D)) blank = new Texture2D(0, 0) { name = path };
            else if (type == typeof(AudioClip)) blank = new AudioClip { name = path };
            else if (type == typeof(Material)) blank = new Material((Shader)null) { name = path };
            else return null;
            return blanks[key] = blank;
        }
    }
}
