// Stand-in for Unity's UnityEngine.Shader (not the real engine): names, property ids, keywords and global values kept in tables.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int>();
        static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
        static readonly HashSet<string> s_Keywords = new HashSet<string>();
        static readonly Dictionary<int, object> s_Globals = new Dictionary<int, object>();

        public Shader() { }

        Shader(string shaderName) { name = shaderName; }

        public bool isSupported { get { return true; } }

        public static Shader Find(string name)
        {
            if (name == null) return null;
            Shader s;
            // An unknown name makes and keeps a new shader, so this never gives null for a name;
            // Unity returns null for a shader it cannot find.
            if (!s_Shaders.TryGetValue(name, out s))
            {
                s = new Shader(name);
                s_Shaders[name] = s;
            }
            return s;
        }

        public static int PropertyToID(string name)
        {
            int id;
            lock (s_Ids)
            {
                if (!s_Ids.TryGetValue(name, out id))
                {
                    id = s_Ids.Count + 1;
                    s_Ids[name] = id;
                }
            }
            return id;
        }

        public static void EnableKeyword(string keyword) { s_Keywords.Add(keyword); }

        public static void DisableKeyword(string keyword) { s_Keywords.Remove(keyword); }

        public static void SetGlobalFloat(string name, float value) { s_Globals[PropertyToID(name)] = value; }
        public static void SetGlobalFloat(int nameID, float value) { s_Globals[nameID] = value; }
        public static void SetGlobalVector(string name, Vector4 value) { s_Globals[PropertyToID(name)] = value; }
        public static void SetGlobalVector(int nameID, Vector4 value) { s_Globals[nameID] = value; }
        public static void SetGlobalColor(string name, Color value) { s_Globals[PropertyToID(name)] = value; }
        public static void SetGlobalColor(int nameID, Color value) { s_Globals[nameID] = value; }
    }
}
