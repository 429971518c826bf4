// Stand-in for UnityEngine's AssetBundle, AssetBundleRequest and AssetBundleCreateRequest (Unity is not part of this project).
//
// A bundle is a zip archive. Each entry is one asset in the formats Resources reads (Resources.cs, View.cs):
//   x.prefab.json (view) -> asset "x.prefab": a GameObject template (or the requested component on its root)
//   x.asset.json         -> asset "x.asset": a ScriptableObject of the requested type
//   .txt .bytes .json .xml .csv .lua -> TextAsset; .png .jpg .jpeg -> blank Texture2D or Sprite;
//   .wav .ogg .mp3 -> AudioClip; .ttf .otf -> Font; .mat -> Material of the shader named by its text;
//   .shader -> the shader named by its text (or by the file name)
// Asset names are the entry paths in lower case (GetAllAssetNames). LoadAsset takes the full name, or
// the file name with or without its extension, ignoring case. The same asset gives the same object
// until the bundle is unloaded. As in Unity, a file that is loaded (and not unloaded) cannot be loaded
// a second time: the second load logs an error and gives null. mainAsset is null, as for bundles Unity
// builds without a main asset. The async loads finish on the next frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Reads a zip archive into an in-memory map of lower-cased entry names to bytes, then builds
    /// assets on demand in Create and keeps them in loadedAssets so repeat loads give the same
    /// object. A static set of full path plus offset keeps one file from being loaded twice until
    /// Unload removes its key.
    /// </summary>
    public sealed class AssetBundle : Object
    {
        static readonly HashSet<string> loadedFiles = new HashSet<string>();

        readonly Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>();
        readonly List<string> names = new List<string>();
        readonly Dictionary<string, Object> loadedAssets = new Dictionary<string, Object>();
        string fileKey;
        bool unloaded;

        AssetBundle() { }

        public Object mainAsset { get { return null; } }

        public static AssetBundle LoadFromFile(string path) { return LoadFromFile(path, 0, 0); }

        /// <summary>
        /// crc is ignored here, while Unity rejects a bundle whose contents do not match a nonzero
        /// crc.
        /// </summary>
        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            string key = Path.GetFullPath(path) + "@" + offset;
            if (loadedFiles.Contains(key))
            {
                Debug.LogError("The AssetBundle '" + path + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                return null;
            }
            byte[] all;
            try
            {
                all = File.ReadAllBytes(path);
            }
            catch (Exception e)
            {
                Debug.LogError("Unable to read archive file: " + path + " " + e.Message);
                return null;
            }
            if (offset > 0)
            {
                if (offset >= (ulong)all.Length)
                {
                    Debug.LogError("Unable to read header from archive file: " + path);
                    return null;
                }
                byte[] part = new byte[all.Length - (int)offset];
                Array.Copy(all, (int)offset, part, 0, part.Length);
                all = part;
            }
            AssetBundle b = Read(all, Path.GetFileName(path));
            if (b != null)
            {
                b.fileKey = key;
                loadedFiles.Add(key);
            }
            return b;
        }

        public static AssetBundle LoadFromMemory(byte[] binary) { return LoadFromMemory(binary, 0); }

        public static AssetBundle LoadFromMemory(byte[] binary, uint crc)
        {
            if (binary == null || binary.Length == 0)
            {
                Debug.LogError("AssetBundle.LoadFromMemory: no data");
                return null;
            }
            return Read(binary, "memory");
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path) { return LoadFromFileAsync(path, 0, 0); }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc, ulong offset)
        {
            return Later(LoadFromFile(path, crc, offset));
        }

        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) { return LoadFromMemoryAsync(binary, 0); }

        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary, uint crc)
        {
            return Later(LoadFromMemory(binary, crc));
        }

        static AssetBundleCreateRequest Later(AssetBundle b)
        {
            AssetBundleCreateRequest r = new AssetBundleCreateRequest();
            r.bundle = b;
            // The bundle has already been read synchronously by the caller; the request only
            // reports done on the next frame, while Unity does the reading in the background.
            r.progressValue = 0.9f;
            SceneLoader.CompleteNextFrame(r);
            return r;
        }

        static AssetBundle Read(byte[] data, string bundleName)
        {
            AssetBundle b = new AssetBundle();
            b.name = bundleName;
            try
            {
                using (ZipArchive zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry e in zip.Entries)
                    {
                        if (e.FullName.EndsWith("/")) continue;
                        string assetName = e.FullName.Replace('\\', '/').ToLowerInvariant();
                        if (assetName.EndsWith(".prefab.json") || assetName.EndsWith(".asset.json"))
                            assetName = assetName.Substring(0, assetName.Length - 5);
                        using (Stream s = e.Open())
                        using (MemoryStream m = new MemoryStream())
                        {
                            s.CopyTo(m);
                            b.entries[assetName] = m.ToArray();
                        }
                        b.names.Add(assetName);
                    }
                }
            }
            catch (Exception e)
            {
                Debug.LogError("Failed to decompress data for the AssetBundle '" + bundleName + "'. " + e.Message);
                return null;
            }
            return b;
        }

        public string[] GetAllAssetNames()
        {
            return unloaded ? new string[0] : names.ToArray();
        }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }

        public Object LoadAsset(string name, Type type)
        {
            if (unloaded)
            {
                Debug.LogError("AssetBundle " + this.name + " was unloaded");
                return null;
            }
            string assetName = Find(name);
            return assetName == null ? null : Create(assetName, type ?? typeof(Object));
        }

        public AssetBundleRequest LoadAssetAsync(string name) { return LoadAssetAsync(name, typeof(Object)); }

        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            AssetBundleRequest r = new AssetBundleRequest();
            r.loaded = LoadAsset(name, type);
            r.progressValue = 0.9f;
            SceneLoader.CompleteNextFrame(r);
            return r;
        }

        /// <summary>Frees the bundle; with unloadAllLoadedObjects the assets loaded from it are destroyed too.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloaded) return;
            unloaded = true;
            if (fileKey != null) loadedFiles.Remove(fileKey);
            if (unloadAllLoadedObjects)
                foreach (Object o in loadedAssets.Values)
                    DestroyImmediate(o, true);
            loadedAssets.Clear();
            entries.Clear();
            DestroyNow();
        }

        /// <summary>The asset name that name stands for: the full name, or the file name with or without extension.</summary>
        string Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            string n = name.Replace('\\', '/').ToLowerInvariant();
            if (entries.ContainsKey(n)) return n;
            foreach (string a in names)
            {
                string file = a.Substring(a.LastIndexOf('/') + 1);
                int dot = file.IndexOf('.');
                string bare = dot == -1 ? file : file.Substring(0, dot);
                string pathBare = a.Substring(0, a.Length - file.Length) + bare;
                if (n == file || n == bare || n == pathBare) return a;
            }
            return null;
        }

        static bool Wants(Type requested, Type produced)
        {
            return requested.IsAssignableFrom(produced) || (produced == typeof(GameObject) && typeof(Component).IsAssignableFrom(requested));
        }

        Object Create(string assetName, Type type)
        {
            string ext = Path.GetExtension(assetName);
            string bare = Path.GetFileNameWithoutExtension(assetName);
            byte[] data = entries[assetName];
            Object o;
            switch (ext)
            {
                case ".prefab":
                    if (!Wants(type, typeof(GameObject))) return null;
                    GameObject view = (GameObject)Cached(assetName, () => ReadView(data, bare));
                    if (view == null) return null;
                    return type.IsInstanceOfType(view) ? view : (typeof(Component).IsAssignableFrom(type) ? view.GetComponent(type) : null);
                case ".asset":
                    if (!typeof(ScriptableObject).IsAssignableFrom(type) || type == typeof(ScriptableObject)) return null;
                    return Cached(assetName + "|" + type.FullName, () => ReadScriptable(data, type, bare));
                case ".txt": case ".bytes": case ".json": case ".xml": case ".csv": case ".lua":
                    if (!Wants(type, typeof(TextAsset))) return null;
                    return Cached(assetName, () => { TextAsset t = new TextAsset(data); t.name = bare; return t; });
                case ".png": case ".jpg": case ".jpeg":
                    if (type == typeof(Sprite))
                    {
                        Texture2D tex = (Texture2D)Create(assetName, typeof(Texture2D));
                        return Cached(assetName + "|sprite", () => Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f)));
                    }
                    if (!Wants(type, typeof(Texture2D))) return null;
                    return Cached(assetName, () => { Texture2D t = new Texture2D(1, 1); t.LoadImage(data); t.name = bare; return t; });
                case ".wav": case ".ogg": case ".mp3":
                    if (!Wants(type, typeof(AudioClip))) return null;
                    // The clip carries only a name; the entry's audio data is never decoded,
                    // unlike Unity, whose clip holds the sound.
                    return Cached(assetName, () => { AudioClip c = new AudioClip(); c.name = bare; return c; });
                case ".ttf": case ".otf":
                    if (!Wants(type, typeof(Font))) return null;
                    return Cached(assetName, () => new Font(bare));
                case ".mat":
                    if (!Wants(type, typeof(Material))) return null;
                    return Cached(assetName, () => { Material m = new Material(Shader.Find(Text(data, "Standard"))); m.name = bare; return m; });
                case ".shader":
                    if (!Wants(type, typeof(Shader))) return null;
                    // A shader is looked up by name on every load and is not kept in loadedAssets,
                    // so Unload never destroys it.
                    o = Shader.Find(Text(data, bare));
                    return o;
            }
            return null;
        }

        static string Text(byte[] data, string fallback)
        {
            string s = Encoding.UTF8.GetString(data).Trim();
            return s.Length > 0 ? s : fallback;
        }

        Object Cached(string key, Func<Object> make)
        {
            Object o;
            if (loadedAssets.TryGetValue(key, out o) && o) return o;
            o = make();
            if (o != null) loadedAssets[key] = o;
            return o;
        }

        static GameObject ReadView(byte[] data, string assetName)
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(file, data);
                return ViewLoader.Load(file, assetName);
            }
            finally
            {
                File.Delete(file);
            }
        }

        static ScriptableObject ReadScriptable(byte[] data, Type type, string assetName)
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(file, data);
                return ViewLoader.LoadScriptable(file, type, assetName);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        internal Object loaded;
        public Object asset { get { return loaded; } }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle bundle;
        public AssetBundle assetBundle { get { return bundle; } }
    }
}
