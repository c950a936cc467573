// Stand-in for Unity's UnityEngine.MaterialPropertyBlock (not the real engine): a table of per-renderer property values.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class MaterialPropertyBlock
    {
        readonly Dictionary<int, object> m_Values = new Dictionary<int, object>();

        public void Clear() { m_Values.Clear(); }

        internal void CopyFrom(MaterialPropertyBlock other)
        {
            foreach (var kv in other.m_Values) m_Values[kv.Key] = kv.Value;
        }

        public void SetFloat(string name, float value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetFloat(int nameID, float value) { m_Values[nameID] = value; }
        public void SetColor(string name, Color value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetColor(int nameID, Color value) { m_Values[nameID] = value; }
        public void SetVector(string name, Vector4 value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetVector(int nameID, Vector4 value) { m_Values[nameID] = value; }
        public void SetTexture(string name, Texture value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetTexture(int nameID, Texture value) { m_Values[nameID] = value; }

        /// <summary>
        /// A colour read back with GetVector, or a vector with GetColor, gives the default here,
        /// unlike Unity, which stores both as four-component values.
        /// </summary>
        T Get<T>(int nameID)
        {
            object v;
            return m_Values.TryGetValue(nameID, out v) && v is T ? (T)v : default(T);
        }

        public float GetFloat(string name) { return Get<float>(Shader.PropertyToID(name)); }
        public float GetFloat(int nameID) { return Get<float>(nameID); }
        public Color GetColor(string name) { return Get<Color>(Shader.PropertyToID(name)); }
        public Color GetColor(int nameID) { return Get<Color>(nameID); }
        public Vector4 GetVector(string name) { return Get<Vector4>(Shader.PropertyToID(name)); }
        public Vector4 GetVector(int nameID) { return Get<Vector4>(nameID); }
    }
}
