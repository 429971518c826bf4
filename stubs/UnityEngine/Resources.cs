// Stand-in for UnityEngine's Resources, TextAsset, ScriptableObject and ResourceRequest (Unity is not part of this project).
//
// Resources.Load(path[, type]) looks for "<root>/<path><ext>" in two roots, in this order:
//   1. Application.dataPath + "/Resources"  (the editor reads the project's Assets/Resources; dataPath is Assets)
//   2. the output's Resources folder        (AppContext.BaseDirectory + "/Resources")
// Within a root the extensions are tried in this order, each only when it can give the requested type:
//   .prefab.json                         view (prefab) -> template GameObject (or the requested component on its root)
//   .asset.json                          ScriptableObject subclass: JSON object of its fields
//   .txt .bytes .json .xml .csv          TextAsset (.json gives a ScriptableObject when one is requested)
//   .png .jpg .jpeg                      blank Texture2D (PNG size read from the header), or Sprite over it
//   .wav .ogg .mp3                       AudioClip placeholder
//   .ttf .otf                            Font placeholder
// The first file found wins; nothing found gives null, as in Unity. Views and ScriptableObjects are
// cached per file (the same object for repeated loads); the other kinds are read again each time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        byte[] data;

        public TextAsset() : this("") { }
        public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes) { data = bytes; }

        public string text
        {
            get
            {
                int skip = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(data, skip, data.Length - skip);
            }
        }

        public byte[] bytes { get { return data; } }
        public override string ToString() { return text; }
    }

    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject so = CreateSilently(type);
            Awaken(so);
            return so;
        }

        /// <summary>An instance before its fields are read (Awake/OnEnable come after, through Awaken).</summary>
        internal static ScriptableObject CreateSilently(Type type)
        {
            ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.name = "";
            return so;
        }

        internal static void Awaken(ScriptableObject so)
        {
            SendMessage(so, "Awake");
            SendMessage(so, "OnEnable");
        }

        static void SendMessage(ScriptableObject so, string message)
        {
            System.Reflection.MethodInfo m = PlayerHost.FindMessage(so.GetType(), message, null);
            if (m != null && m.GetParameters().Length == 0) PlayerHost.Invoke(so, m, null);
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object loaded;
        public Object asset { get { return loaded; } }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        static readonly string[] scriptableExts = { ".asset.json", ".json" };
        static readonly string[] textExts = { ".txt", ".bytes", ".json", ".xml", ".csv" };
        static readonly string[] imageExts = { ".png", ".jpg", ".jpeg" };
        static readonly string[] audioExts = { ".wav", ".ogg", ".mp3" };
        static readonly string[] fontExts = { ".ttf", ".otf" };

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path)) return null;
            Type type = systemTypeInstance ?? typeof(Object);
            foreach (string root in Roots())
            {
                string basePath = MatchCase(root, path);
                Object found = TryLoad(basePath, type);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>Loads at once; the request reports done from the next frame on.</summary>
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest r = new ResourceRequest();
            r.loaded = Load(path, type);
            r.progressValue = 0.9f;
            SceneLoader.CompleteNextFrame(r);
            return r;
        }

        public static void UnloadAsset(Object assetToUnload) { }

        public static AsyncOperation UnloadUnusedAssets()
        {
            AsyncOperation op = new AsyncOperation();
            op.Complete();
            return op;
        }

        static IEnumerable<string> Roots()
        {
            string first = Path.Combine(Application.dataPath, "Resources");
            yield return first;
            string second = PlayerHost.ResourcesRoot;
            if (Path.GetFullPath(second) != Path.GetFullPath(first)) yield return second;
        }

        static bool Wants(Type requested, Type produced)
        {
            return requested.IsAssignableFrom(produced) || (produced == typeof(GameObject) && typeof(Component).IsAssignableFrom(requested));
        }

        static Object TryLoad(string basePath, Type type)
        {
            string file;
            if (Wants(type, typeof(GameObject)) && File.Exists(file = basePath + ".prefab.json"))
            {
                GameObject view = (GameObject)Cached(file, () => ViewLoader.Load(file, Path.GetFileName(basePath)));
                if (view == null) return null;
                return type.IsInstanceOfType(view) ? view : (typeof(Component).IsAssignableFrom(type) ? view.GetComponent(type) : null);
            }
            bool wantsScriptable = typeof(ScriptableObject).IsAssignableFrom(type) && type != typeof(ScriptableObject);
            if (wantsScriptable && (file = FindFile(basePath, scriptableExts)) != null)
                return Cached(file + "|" + type.FullName, () => ViewLoader.LoadScriptable(file, type, Path.GetFileName(basePath)));
            if (Wants(type, typeof(TextAsset)) && (file = FindFile(basePath, textExts)) != null)
            {
                TextAsset t = new TextAsset(File.ReadAllBytes(file));
                t.name = Path.GetFileName(basePath);
                return t;
            }
            if ((Wants(type, typeof(Texture2D)) || type == typeof(Sprite)) && (file = FindFile(basePath, imageExts)) != null)
            {
                Texture2D tex = new Texture2D(1, 1);
                tex.LoadImage(File.ReadAllBytes(file));
                tex.name = Path.GetFileName(basePath);
                if (type != typeof(Sprite)) return tex;
                return Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
            }
            if (Wants(type, typeof(AudioClip)) && FindFile(basePath, audioExts) != null)
            {
                AudioClip clip = new AudioClip();
                clip.name = Path.GetFileName(basePath);
                return clip;
            }
            if (Wants(type, typeof(Font)) && FindFile(basePath, fontExts) != null)
                return new Font(Path.GetFileName(basePath));
            return null;
        }

        /// <summary>Resources paths are not case-sensitive in Unity: each folder and the file name take the casing
        /// of the entry on disk that matches them, so the loaded asset is named as its file is.</summary>
        static string MatchCase(string root, string path)
        {
            string dir = root;
            string[] parts = path.Replace('\\', '/').Split('/');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                if (Directory.Exists(dir))
                {
                    bool last = i == parts.Length - 1;
                    string other = null;
                    foreach (string entry in last ? Directory.GetFiles(dir) : Directory.GetDirectories(dir))
                    {
                        string entryName = Path.GetFileName(entry);
                        int dot = last ? entryName.IndexOf('.') : -1;
                        string stem = dot > 0 ? entryName.Substring(0, dot) : entryName;
                        if (stem == part) { other = null; break; }
                        if (string.Equals(stem, part, StringComparison.OrdinalIgnoreCase)) other = stem;
                    }
                    if (other != null) part = other;
                }
                dir = Path.Combine(dir, part);
            }
            return dir;
        }

        /// <summary>The first of basePath + ext that exists, in the order of exts, or null.</summary>
        static string FindFile(string basePath, string[] exts)
        {
            foreach (string ext in exts)
                if (File.Exists(basePath + ext)) return basePath + ext;
            return null;
        }

        static Object Cached(string key, Func<Object> load)
        {
            Object o;
            if (cache.TryGetValue(key, out o) && o) return o;
            o = load();
            if (o != null) cache[key] = o;
            return o;
        }
    }
}
