// Stand-in for Unity's UnityEngine.Physics (not the real engine): rays tested against the enabled colliders in the scene, box by box.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Casts rays against every live, enabled, active collider that has a shape and is on a layer
    /// in the mask. Each collider is tested as its local box by the slab method, so unlike Unity a
    /// capsule is hit where its bounding box is, and the hit gets a flat face normal.
    /// </summary>
    public static class Physics
    {
        const int DefaultRaycastLayers = -5;

        // Ray against the collider's box in its own space; the ray's parameter is the same in both spaces.
        static bool Hit(Collider c, Ray ray, float maxDistance, out RaycastHit hit)
        {
            hit = default(RaycastHit);
            Vector3 center, size;
            c.LocalBox(out center, out size);
            Transform t = c.transform;
            Vector3 o = t.InverseTransformPoint(ray.origin);
            Vector3 d = t.InverseTransformPoint(ray.origin + ray.direction) - o;
            Vector3 min = center - size * 0.5f;
            Vector3 max = center + size * 0.5f;
            float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
            int axis = -1;
            float sign = 1f;
            for (int i = 0; i < 3; i++)
            {
                float oi = o[i], di = d[i];
                if (Mathf.Abs(di) < 1e-8f)
                {
                    if (oi < min[i] || oi > max[i]) return false;
                    continue;
                }
                float t1 = (min[i] - oi) / di;
                float t2 = (max[i] - oi) / di;
                float s = -1f;
                if (t1 > t2) { float tmp = t1; t1 = t2; t2 = tmp; s = 1f; }
                if (t1 > tmin) { tmin = t1; axis = i; sign = s; }
                if (t2 < tmax) tmax = t2;
                if (tmin > tmax) return false;
            }
            // A ray starting inside a collider does not hit it, as in Unity.
            if (tmin < 0f || tmin > maxDistance || axis < 0) return false;
            Vector3 ln = Vector3.zero;
            ln[axis] = sign;
            hit.m_Collider = c;
            hit.distance = tmin;
            hit.point = ray.origin + ray.direction * tmin;
            hit.normal = t.TransformDirection(ln).normalized;
            return true;
        }

        // Every hit along the ray, nearest first; trigger colliders count, as Unity's default does.
        static List<RaycastHit> All(Ray ray, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            Collider.s_All.RemoveAll(c => c.m_Destroyed);
            foreach (Collider c in Collider.s_All)
            {
                if (ReferenceEquals(c.m_GameObject, null) || !c.enabled || (layerMask & (1 << c.m_GameObject.layer)) == 0) continue;
                // A collider with no shape (a point) is never hit: it is passed before its hierarchy is walked.
                Vector3 center, size;
                c.LocalBox(out center, out size);
                if (size == Vector3.zero || !c.m_GameObject.activeInHierarchy) continue;
                RaycastHit h;
                if (Hit(c, ray, maxDistance, out h)) hits.Add(h);
            }
            // Unity returns RaycastAll and RaycastNonAlloc hits in no set order; here both come
            // sorted nearest first.
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits;
        }

        public static RaycastHit[] RaycastAll(Ray ray) { return RaycastAll(ray, Mathf.Infinity, DefaultRaycastLayers); }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) { return RaycastAll(ray, maxDistance, DefaultRaycastLayers); }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask) { return All(ray, maxDistance, layerMask).ToArray(); }

        public static int RaycastNonAlloc(Ray ray, RaycastHit[] results, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = All(ray, maxDistance, layerMask);
            int n = System.Math.Min(hits.Count, results.Length);
            for (int i = 0; i < n; i++) results[i] = hits[i];
            return n;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = All(ray, maxDistance, layerMask);
            hitInfo = hits.Count > 0 ? hits[0] : default(RaycastHit);
            return hits.Count > 0;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, Mathf.Infinity, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers); }

        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask)
        {
            Vector3 d = end - start;
            return Raycast(new Ray(start, d), out hitInfo, d.magnitude, layerMask);
        }
    }
}
