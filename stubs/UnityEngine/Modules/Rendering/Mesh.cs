// Stand-in for Unity's UnityEngine.Mesh and BoneWeight (not the real engine): geometry arrays kept in memory; as in Unity, reading or setting an array copies it.
namespace UnityEngine
{
    public struct BoneWeight
    {
        public float weight0;
        public float weight1;
        public float weight2;
        public float weight3;
        public int boneIndex0;
        public int boneIndex1;
        public int boneIndex2;
        public int boneIndex3;
    }

    public sealed class Mesh : Object
    {
        Vector3[] m_Vertices = new Vector3[0];
        Vector3[] m_Normals = new Vector3[0];
        Vector4[] m_Tangents = new Vector4[0];
        Vector2[] m_Uv = new Vector2[0];
        Color[] m_Colors = new Color[0];
        int[] m_Triangles = new int[0];
        BoneWeight[] m_BoneWeights = new BoneWeight[0];
        Matrix4x4[] m_Bindposes = new Matrix4x4[0];

        static T[] Copy<T>(T[] a) { return a == null ? new T[0] : (T[])a.Clone(); }

        public Vector3[] vertices { get { return Copy(m_Vertices); } set { m_Vertices = Copy(value); } }
        public Vector3[] normals { get { return Copy(m_Normals); } set { m_Normals = Copy(value); } }
        public Vector4[] tangents { get { return Copy(m_Tangents); } set { m_Tangents = Copy(value); } }
        public Vector2[] uv { get { return Copy(m_Uv); } set { m_Uv = Copy(value); } }
        public Color[] colors { get { return Copy(m_Colors); } set { m_Colors = Copy(value); } }
        /// <summary>
        /// Setting triangles checks no index against the vertex count and leaves bounds unchanged;
        /// Unity validates the indices and recalculates the bounds.
        /// </summary>
        public int[] triangles { get { return Copy(m_Triangles); } set { m_Triangles = Copy(value); } }
        public BoneWeight[] boneWeights { get { return Copy(m_BoneWeights); } set { m_BoneWeights = Copy(value); } }
        public Matrix4x4[] bindposes { get { return Copy(m_Bindposes); } set { m_Bindposes = Copy(value); } }
        public Bounds bounds;
        public int blendShapeCount;

        public int vertexCount { get { return m_Vertices.Length; } }

        internal void CopyFrom(Mesh m)
        {
            m_Vertices = m.m_Vertices; m_Normals = m.m_Normals; m_Tangents = m.m_Tangents; m_Uv = m.m_Uv;
            m_Colors = m.m_Colors; m_Triangles = m.m_Triangles; m_BoneWeights = m.m_BoneWeights; m_Bindposes = m.m_Bindposes;
            bounds = m.bounds;
            blendShapeCount = m.blendShapeCount;
        }
    }
}
