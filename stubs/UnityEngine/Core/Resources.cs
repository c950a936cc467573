// Stand-in for Unity's UnityEngine.Resources, TextAsset and ResourceRequest (not the real engine):
// a file shipped under the Resources folder beside src/ is read; anything else loads as a blank placeholder,
// given the values of its view-data file (Resources/<path>.view.txt, see ViewData.cs) when one is shipped
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        byte[] m_Bytes;

        public TextAsset() : this("") { }
        public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes, string name) { m_Bytes = bytes; this.name = name; }

        public byte[] bytes { get { return m_Bytes; } }
        public string text
        {
            get
            {
                int skip = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_Bytes, skip, m_Bytes.Length - skip);
            }
        }
        public override string ToString() { return text; }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object m_Asset;
        public Object asset { get { return m_Asset; } }
    }

    public sealed class Resources
    {
        static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

        // EngineHost.Reset: forget the loaded assets (their placeholder prefabs are destroyed).
        internal static void Clear()
        {
            lock (s_Loaded)
            {
                foreach (var o in s_Loaded.Values) if (o is GameObject go) EngineHost.DestroyNow(go);
                s_Loaded.Clear();
            }
        }

        internal static string Root { get { return Path.Combine(Application.ProjectRoot, "Resources"); } }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        /// <summary>
        /// For any type but TextAsset, a path that names no shipped file still gives an object,
        /// either a blank placeholder or an asset from EngineHost.MakeAsset. Unity's Resources.Load
        /// returns null for an asset it cannot find.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            lock (s_Loaded)
                return AssetFiles.Load(path, systemTypeInstance, s_Loaded, p => AssetFiles.FindFile(Root, p), Path.Combine(Root, path + ViewData.Extension));
        }

        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            // The asset is loaded at once, and the request is already finished when it is
            // returned. Unity loads in the background and sets isDone on a later frame.
            var r = new ResourceRequest { m_Asset = Load(path, type) };
            r.isDone = true;
            return r;
        }

        /// <summary>
        /// Nothing is unloaded here, and the returned operation is already done. Unity frees the
        /// assets that are no longer referenced.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets()
        {
            var op = new AsyncOperation();
            op.isDone = true;
            return op;
        }
    }

    // Shared by Resources and AssetBundle: a shipped file becomes a TextAsset; a missing one a blank placeholder.
    static class AssetFiles
    {
        static readonly HashSet<string> s_ImageExt = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { ".png", ".jpg", ".jpeg", ".tga", ".psd", ".bmp", ".exr" };

        // The file at root/path with any extension (Unity paths leave it out), matching case when it can.
        internal static string FindFile(string root, string path)
        {
            if (!Directory.Exists(root)) return null;
            string full = Path.Combine(root, path);
            if (File.Exists(full)) return full;
            string dir = Path.GetDirectoryName(full), name = Path.GetFileName(full);
            if (!Directory.Exists(dir))
            {
                dir = FindDirIgnoreCase(root, Path.GetDirectoryName(path));
                if (dir == null) return null;
            }
            string found = null;
            foreach (var f in Directory.GetFiles(dir))
            {
                if (f.EndsWith(".meta", StringComparison.OrdinalIgnoreCase)) continue;
                string stem = Path.GetFileNameWithoutExtension(f);
                if (stem == name) return f;
                if (found == null && string.Equals(stem, name, StringComparison.OrdinalIgnoreCase)) found = f;
            }
            return found;
        }

        static string FindDirIgnoreCase(string root, string rel)
        {
            string cur = root;
            if (string.IsNullOrEmpty(rel)) return cur;
            foreach (var part in rel.Split('/', '\\'))
            {
                if (part.Length == 0) continue;
                string next = null;
                foreach (var d in Directory.GetDirectories(cur))
                    if (string.Equals(Path.GetFileName(d), part, StringComparison.OrdinalIgnoreCase)) { next = d; break; }
                if (next == null) return null;
                cur = next;
            }
            return cur;
        }

        internal static Object Load(string path, Type type, Dictionary<string, Object> cache, Func<string, byte[]> read, string fileName, string viewFile = null)
        {
            string key = path + "|" + type.FullName;
            if (cache.TryGetValue(key, out var hit) && hit) return hit;
            Object result = Make(path, type, cache, read, fileName, viewFile);
            if (result != null) cache[key] = result;
            return result;
        }

        internal static Object Load(string path, Type type, Dictionary<string, Object> cache, Func<string, string> find, string viewFile = null)
        {
            string file = find(path);
            return Load(path, type, cache, p => File.ReadAllBytes(file), file, viewFile);
        }

        static Object Make(string path, Type type, Dictionary<string, Object> cache, Func<string, byte[]> read, string fileName, string viewFile)
        {
            string name = path.Substring(path.LastIndexOfAny(new[] { '/', '\\' }) + 1);
            // Image files are never read here, so loading one as Object gives the placeholder
            // GameObject. Unity gives the imported texture.
            bool textFile = fileName != null && !s_ImageExt.Contains(Path.GetExtension(fileName));
            if (textFile && (type == typeof(Object) || type == typeof(TextAsset)))
                return new TextAsset(read(path), Path.GetFileNameWithoutExtension(fileName));
            if (type == typeof(TextAsset)) return null;
            if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                string goKey = path + "|" + typeof(GameObject).FullName;
                if (!(cache.TryGetValue(goKey, out var o) && o is GameObject prefab && prefab))
                {
                    prefab = EngineHost.CreatePlaceholder(name);
                    cache[goKey] = prefab;
                    ViewData.Apply(prefab, viewFile);
                }
                if (type == typeof(Object) || type == typeof(GameObject)) return prefab;
                return prefab.GetComponent(type);
            }
            return EngineHost.MakeAsset(type, name);
        }
    }
}
