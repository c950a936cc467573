// Stand-in for Unity's UnityEngine.Renderer and its kinds (MeshRenderer, SkinnedMeshRenderer, ParticleSystemRenderer, LineRenderer): state only, nothing drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        [SerializeField] Material[] m_Materials = new Material[0];
        bool m_Instanced;
        MaterialPropertyBlock m_Block;

        public bool enabled = true;
        public string sortingLayerName = "Default";
        public int sortingLayerID;
        public int sortingOrder;
        public Bounds bounds;

        /// <summary>
        /// True whenever the renderer is enabled and its object is active; Unity answers whether
        /// any camera sees the renderer.
        /// </summary>
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }

        // Like Unity, reading material(s) gives this renderer its own copies the first time.
        void Instance()
        {
            if (m_Instanced) return;
            for (int i = 0; i < m_Materials.Length; i++)
                if (m_Materials[i] != null) m_Materials[i] = new Material(m_Materials[i]);
            m_Instanced = true;
        }

        public Material material
        {
            get
            {
                if (m_Materials.Length == 0) m_Materials = new Material[] { new Material(Shader.Find("Standard")) };
                Instance();
                return m_Materials[0];
            }
            set
            {
                if (m_Materials.Length == 0) m_Materials = new Material[1];
                m_Materials[0] = value;
            }
        }

        public Material[] materials
        {
            get { Instance(); return (Material[])m_Materials.Clone(); }
            set { m_Materials = value != null ? (Material[])value.Clone() : new Material[0]; m_Instanced = true; }
        }

        public void GetPropertyBlock(MaterialPropertyBlock properties)
        {
            if (properties == null) return;
            properties.Clear();
            if (m_Block != null) properties.CopyFrom(m_Block);
        }

        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
            if (properties == null) { m_Block = null; return; }
            m_Block = new MaterialPropertyBlock();
            m_Block.CopyFrom(properties);
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh;
        public Transform[] bones = new Transform[0];
        public Transform rootBone;
        readonly Dictionary<int, float> m_BlendWeights = new Dictionary<int, float>();

        public void SetBlendShapeWeight(int index, float value) { m_BlendWeights[index] = value; }

        // The mesh as skinned now: nothing deforms it here, so a copy of the shared mesh.
        public void BakeMesh(Mesh mesh)
        {
            if (mesh != null && sharedMesh != null) mesh.CopyFrom(sharedMesh);
        }
    }

    public class ParticleSystemRenderer : Renderer
    {
    }

    public class LineRenderer : Renderer
    {
        Vector3[] m_Positions = new Vector3[2];

        public int positionCount
        {
            get { return m_Positions.Length; }
            set { System.Array.Resize(ref m_Positions, value < 0 ? 0 : value); }
        }

        public void SetPosition(int index, Vector3 position) { m_Positions[index] = position; }

        public Vector3 GetPosition(int index) { return m_Positions[index]; }
    }
}
