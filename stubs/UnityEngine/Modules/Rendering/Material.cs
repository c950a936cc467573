// Stand-in for Unity's UnityEngine.Material (not the real engine): keeps shader, keywords and property values.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        readonly Dictionary<int, object> m_Values = new Dictionary<int, object>();
        readonly HashSet<string> m_Keywords = new HashSet<string>();
        int m_RenderQueue = -1;

        public Shader shader;

        // For a material loaded as a placeholder asset.
        internal Material() { }

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader != null ? shader.name : string.Empty;
        }

        public Material(Material source)
        {
            if (source == null) return;
            shader = source.shader;
            name = source.name;
            m_RenderQueue = source.m_RenderQueue;
            foreach (var kv in source.m_Values) m_Values[kv.Key] = kv.Value;
            foreach (string k in source.m_Keywords) m_Keywords.Add(k);
        }

        public int renderQueue
        {
            // An unset queue reads as 2000 whatever the shader is; Unity gives the shader's own
            // queue, such as 3000 for a transparent shader.
            get { return m_RenderQueue >= 0 ? m_RenderQueue : 2000; }
            set { m_RenderQueue = value; }
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public void EnableKeyword(string keyword) { m_Keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { m_Keywords.Remove(keyword); }

        /// <summary>
        /// True only once a value has been set on this material; Unity answers whether the shader
        /// declares the property.
        /// </summary>
        public bool HasProperty(string name) { return m_Values.ContainsKey(Shader.PropertyToID(name)); }
        public bool HasProperty(int nameID) { return m_Values.ContainsKey(nameID); }

        public void SetFloat(string name, float value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetFloat(int nameID, float value) { m_Values[nameID] = value; }
        public void SetInt(string name, int value) { m_Values[Shader.PropertyToID(name)] = (float)value; }
        public void SetInt(int nameID, int value) { m_Values[nameID] = (float)value; }
        public void SetColor(string name, Color value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetColor(int nameID, Color value) { m_Values[nameID] = value; }
        public void SetVector(string name, Vector4 value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetVector(int nameID, Vector4 value) { m_Values[nameID] = value; }
        public void SetTexture(string name, Texture value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetTexture(int nameID, Texture value) { m_Values[nameID] = value; }

        T Get<T>(int nameID)
        {
            object v;
            return m_Values.TryGetValue(nameID, out v) && v is T ? (T)v : default(T);
        }

        public float GetFloat(string name) { return Get<float>(Shader.PropertyToID(name)); }
        public float GetFloat(int nameID) { return Get<float>(nameID); }
        public int GetInt(string name) { return (int)Get<float>(Shader.PropertyToID(name)); }
        public Color GetColor(string name) { return Get<Color>(Shader.PropertyToID(name)); }
        public Color GetColor(int nameID) { return Get<Color>(nameID); }
        public Vector4 GetVector(string name) { return Get<Vector4>(Shader.PropertyToID(name)); }
        public Vector4 GetVector(int nameID) { return Get<Vector4>(nameID); }
        Texture GetTexture(string name) { return Get<Texture>(Shader.PropertyToID(name)); }
    }
}
