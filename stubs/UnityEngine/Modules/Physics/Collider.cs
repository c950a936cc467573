// Stand-in for Unity's UnityEngine.Collider, BoxCollider, CapsuleCollider and RaycastHit (not the real engine): shapes kept so that rays can test them; no simulation.
namespace UnityEngine
{
    public struct RaycastHit
    {
        internal Collider m_Collider;

        public Vector3 point;
        public Vector3 normal;
        public float distance;

        public Collider collider { get { return m_Collider; } }
        public Transform transform { get { return m_Collider != null ? m_Collider.transform : null; } }
    }

    public class Collider : Component
    {
        public bool enabled = true;

        // Every collider with a shape made, so that rays need not walk the whole scene (a plain Collider has none and
        // is never hit); destroyed ones are dropped as rays meet them.
        internal static readonly System.Collections.Generic.List<Collider> s_All = new System.Collections.Generic.List<Collider>();
        public Collider() { if (GetType() != typeof(Collider)) s_All.Add(this); }

        // The local box the shape fits in; the ray test is done against it.
        internal virtual void LocalBox(out Vector3 center, out Vector3 size)
        {
            center = Vector3.zero;
            size = Vector3.zero;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal override void LocalBox(out Vector3 c, out Vector3 s) { c = center; s = size; }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        public float height = 2f;
        public int direction = 1;

        internal override void LocalBox(out Vector3 c, out Vector3 s)
        {
            c = center;
            float d = radius * 2f;
            float h = Mathf.Max(height, d);
            s = direction == 0 ? new Vector3(h, d, d) : direction == 2 ? new Vector3(d, d, h) : new Vector3(d, h, d);
        }
    }
}
