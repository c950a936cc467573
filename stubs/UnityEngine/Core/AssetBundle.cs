// Stand-in for Unity's UnityEngine.AssetBundle and its requests (not the real engine): a shipped bundle is a folder
// or a zip of files; assets it has are read from it, anything else loads as a blank placeholder
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle m_Bundle;
        public AssetBundle assetBundle { get { return m_Bundle; } }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        internal Object[] m_Assets = new Object[0];
        public Object asset { get { return m_Assets.Length > 0 ? m_Assets[0] : null; } }
        public Object[] allAssets { get { return m_Assets; } }
    }

    public sealed class AssetBundle : Object
    {
        // asset path (lower case, no extension) -> its bytes reader
        readonly Dictionary<string, Func<byte[]>> m_Files = new Dictionary<string, Func<byte[]>>();
        readonly Dictionary<string, string> m_FileNames = new Dictionary<string, string>();
        readonly Dictionary<string, Object> m_Cache = new Dictionary<string, Object>();

        AssetBundle(string name) { this.name = name; }

        void AddFile(string assetPath, string fileName, Func<byte[]> read)
        {
            string p = assetPath.Replace('\\', '/');
            string noExt = p.Substring(0, p.Length - Path.GetExtension(p).Length).ToLowerInvariant();
            m_Files[noExt] = read;
            m_FileNames[noExt] = fileName;
            m_Files[p.ToLowerInvariant()] = read;
            m_FileNames[p.ToLowerInvariant()] = fileName;
        }

        static AssetBundle FromBytes(string name, byte[] data)
        {
            var ab = new AssetBundle(name);
            try
            {
                var zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read);
                foreach (var e in zip.Entries)
                {
                    if (e.FullName.EndsWith("/")) continue;
                    var entry = e;
                    ab.AddFile(e.FullName, e.Name, () =>
                    {
                        using (var s = entry.Open())
                        using (var ms = new MemoryStream()) { s.CopyTo(ms); return ms.ToArray(); }
                    });
                }
            }
            catch (InvalidDataException)
            {
                ab.AddFile(name, name, () => data);
            }
            return ab;
        }

        public static AssetBundle LoadFromFile(string path) { return LoadFromFile(path, 0u, 0ul); }
        public static AssetBundle LoadFromFile(string path, uint crc) { return LoadFromFile(path, crc, 0ul); }
        /// <summary>
        /// The crc and offset are ignored here; Unity checks the data against a nonzero crc and
        /// starts reading offset bytes into the file.
        /// </summary>
        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset)
        {
            string name = Path.GetFileName((path ?? "").TrimEnd('/', '\\'));
            AssetBundle ab;
            // A path that is neither a folder nor a file gives an empty bundle here, where Unity
            // returns null.
            if (Directory.Exists(path))
            {
                ab = new AssetBundle(name);
                foreach (var f in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                {
                    string file = f;
                    ab.AddFile(Path.GetRelativePath(path, f), Path.GetFileName(f), () => File.ReadAllBytes(file));
                }
            }
            else if (File.Exists(path)) ab = FromBytes(name, File.ReadAllBytes(path));
            else ab = new AssetBundle(name);
            return ab;
        }

        public static AssetBundle LoadFromMemory(byte[] binary) { return LoadFromMemory(binary, 0u); }
        /// <summary>
        /// The crc is ignored here, unlike Unity, which rejects data that does not match a nonzero
        /// crc.
        /// </summary>
        public static AssetBundle LoadFromMemory(byte[] binary, uint crc)
        {
            return FromBytes("memory", binary ?? new byte[0]);
        }

        /// <summary>
        /// The request is returned already done, with the bundle already loaded; Unity loads it
        /// over later frames.
        /// </summary>
        public static AssetBundleCreateRequest LoadFromFileAsync(string path) { return Done(new AssetBundleCreateRequest { m_Bundle = LoadFromFile(path) }); }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) { return Done(new AssetBundleCreateRequest { m_Bundle = LoadFromMemory(binary) }); }

        static T Done<T>(T op) where T : AsyncOperation { op.isDone = true; return op; }

        public bool Contains(string name) { return m_Files.ContainsKey((name ?? "").ToLowerInvariant()); }

        public string[] GetAllAssetNames()
        {
            var names = new List<string>();
            foreach (var k in m_Files.Keys) if (Path.HasExtension(k)) names.Add(k);
            return names.ToArray();
        }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name, typeof(T)) as T; }
        public Object LoadAsset(string name, Type type)
        {
            if (name == null) return null;
            string key = name.Replace('\\', '/').ToLowerInvariant();
            m_Files.TryGetValue(key, out var read);
            m_FileNames.TryGetValue(key, out var fileName);
            lock (m_Cache)
                return AssetFiles.Load(name, type, m_Cache, p => read(), read == null ? null : fileName);
        }

        public AssetBundleRequest LoadAssetAsync(string name) { return LoadAssetAsync(name, typeof(Object)); }
        public AssetBundleRequest LoadAssetAsync<T>(string name) { return LoadAssetAsync(name, typeof(T)); }
        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            // The asset is loaded before the request is returned, already done, where Unity loads
            // it in the background.
            Object o = LoadAsset(name, type);
            return Done(new AssetBundleRequest { m_Assets = o == null ? new Object[0] : new[] { o } });
        }

        public Object[] LoadAllAssets() { return LoadAllAssets(typeof(Object)); }
        public T[] LoadAllAssets<T>() where T : Object
        {
            var list = new List<T>();
            foreach (var o in LoadAllAssets(typeof(T))) if (o is T t) list.Add(t);
            return list.ToArray();
        }
        public Object[] LoadAllAssets(Type type)
        {
            var list = new List<Object>();
            foreach (var n in GetAllAssetNames())
            {
                Object o = LoadAsset(n, type);
                if (o != null) list.Add(o);
            }
            return list.ToArray();
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            // Only GameObjects in the cache are destroyed; Unity's Unload(true) also unloads the
            // other objects loaded from the bundle, such as textures and materials.
            if (unloadAllLoadedObjects)
                lock (m_Cache) foreach (var o in m_Cache.Values) if (o is GameObject) DestroyImmediate(o);
            lock (m_Cache) m_Cache.Clear();
        }
    }
}
