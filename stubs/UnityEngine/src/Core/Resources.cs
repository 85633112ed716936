// Stand-in for the Unity engine: Resources loads TextAssets from the folder the host names (Engine.ResourcesFolder);
// a missing TextAsset is null as in Unity; a missing prefab or art asset is a blank placeholder (see Placeholders).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public sealed class Resources
    {
        private static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();
        private static readonly object s_Lock = new object();

        internal static void ClearCache() { lock (s_Lock) s_Cache.Clear(); }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            string key = systemTypeInstance.FullName + "|" + path;
            lock (s_Lock)
            {
                Object cached;
                if (s_Cache.TryGetValue(key, out cached) && cached) return cached;
                Object asset = LoadUncached(path, systemTypeInstance);
                if (asset != null) s_Cache[key] = asset;
                return asset;
            }
        }

        private static Object LoadUncached(string path, Type type)
        {
            string file = FindFile(path);
            if (file != null && (type == typeof(Object) || type == typeof(TextAsset)))
            {
                TextAsset text = new TextAsset(File.ReadAllBytes(file));
                text.name = Path.GetFileNameWithoutExtension(file);
                return text;
            }
            if (!Engine.BlankPlaceholders || type == typeof(TextAsset)) return null;
            if (type == typeof(Object) || type == typeof(GameObject)) return Placeholders.CreatePrefab(path);
            if (typeof(Component).IsAssignableFrom(type))
            {
                GameObject prefab = Placeholders.CreatePrefab(path);
                return prefab.GetComponent(type);
            }
            if (!type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
            {
                Object blank = (Object)Activator.CreateInstance(type);
                string name = path;
                int slash = name.LastIndexOf('/');
                blank.name = slash >= 0 ? name.Substring(slash + 1) : name;
                if (blank is ScriptableObject)
                {
                    Placeholders.FillSerializedFields(blank, 0);
                    Placeholders.SetUpAssetPrefabs(blank, path);
                }
                return blank;
            }
            return null;
        }

        // Unity's resource paths leave out the extension: "config/gameconfig" finds "config/gameconfig.bytes".
        private static string FindFile(string path)
        {
            string folder = Engine.ResourcesFolder;
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder)) return null;
            string full = Path.Combine(folder, path.Replace('/', Path.DirectorySeparatorChar));
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            string stem = Path.GetFileName(full);
            foreach (string candidate in Directory.GetFiles(dir))
            {
                string fileName = Path.GetFileName(candidate);
                if (fileName.EndsWith(".meta", StringComparison.OrdinalIgnoreCase)) continue;
                if (Path.GetFileNameWithoutExtension(fileName) == stem || fileName == stem) return candidate;
            }
            return null;
        }

        public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            List<T> list = new List<T>();
            foreach (Object o in LoadAll(path, typeof(T)))
            {
                T t = o as T;
                if (t != null) list.Add(t);
            }
            return list.ToArray();
        }

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            List<Object> found = new List<Object>();
            string folder = Engine.ResourcesFolder;
            if (string.IsNullOrEmpty(folder)) return found.ToArray();
            string dir = Path.Combine(folder, (path ?? string.Empty).Replace('/', Path.DirectorySeparatorChar));
            if (!Directory.Exists(dir)) return found.ToArray();
            // Only TextAssets are found here, so any other requested type gives an empty array,
            // whereas Unity loads assets of every kind from the folder.
            if (systemTypeInstance != typeof(Object) && systemTypeInstance != typeof(TextAsset)) return found.ToArray();
            foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
            {
                if (file.EndsWith(".meta", StringComparison.OrdinalIgnoreCase)) continue;
                TextAsset text = new TextAsset(File.ReadAllBytes(file));
                text.name = Path.GetFileNameWithoutExtension(file);
                found.Add(text);
            }
            return found.ToArray();
        }

        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
        /// <summary>
        /// This loads at once and returns a request that is already done, whereas Unity loads in
        /// the background and isDone can be false at first.
        /// </summary>
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest r = new ResourceRequest();
            r.m_Asset = Load(path, type);
            r.m_IsDone = true;
            return r;
        }

        /// <summary>
        /// This does nothing here, whereas Unity frees the asset's memory.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload) { }

        /// <summary>
        /// This frees nothing and returns an operation that is already done, whereas Unity unloads
        /// the assets that are no longer referenced.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets()
        {
            AsyncOperation op = new AsyncOperation();
            op.m_IsDone = true;
            return op;
        }
    }

    public sealed class ResourceRequest : AsyncOperation
    {
        internal Object m_Asset;
        public Object asset { get { return m_Asset; } }
    }

    public class TextAsset : Object
    {
        private readonly byte[] m_Bytes;

        public TextAsset() : this(new byte[0]) { }

        public TextAsset(string text) : this(Encoding.UTF8.GetBytes(text ?? string.Empty)) { }

        internal TextAsset(byte[] bytes) { m_Bytes = bytes; }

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
}
