// Stand-in for Unity's UnityEngine.AI (NavMesh, NavMeshAgent, NavMeshPath, NavMeshHit) (not the real engine): no baked mesh is shipped, so every place is walkable and a path is the straight line.
using System.Collections.Generic;

namespace UnityEngine.AI
{
    public enum NavMeshPathStatus { PathComplete = 0, PathPartial = 1, PathInvalid = 2 }

    public struct NavMeshHit
    {
        public Vector3 position;
    }

    public sealed class NavMeshPath
    {
        internal Vector3[] m_Corners = new Vector3[0];

        public Vector3[] corners { get { return (Vector3[])m_Corners.Clone(); } }

        public NavMeshPathStatus status = NavMeshPathStatus.PathInvalid;
    }

    public static class NavMesh
    {
        public const int AllAreas = -1;

        public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
        {
            if (path == null) return false;
            path.m_Corners = new Vector3[] { sourcePosition, targetPosition };
            path.status = NavMeshPathStatus.PathComplete;
            return true;
        }

        /// <summary>
        /// maxDistance and areaMask are ignored, and hit.position is the input point unchanged.
        /// Unity snaps the point to the nearest spot on the baked mesh and returns false when none
        /// lies within maxDistance.
        /// </summary>
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = new NavMeshHit { position = sourcePosition };
            return true;
        }
    }

    // Walks its object along the path at its speed on each frame, run by a hidden driver object.
    public class NavMeshAgent : Behaviour
    {
        static readonly List<NavMeshAgent> s_Agents = new List<NavMeshAgent>();
        static GameObject s_Driver;

        readonly NavMeshPath m_Path = new NavMeshPath();
        int m_Corner;
        bool m_HasPath;
        Vector3 m_Destination;

        public float speed = 3.5f;
        public float angularSpeed = 120f;
        public float acceleration = 8f;
        public float stoppingDistance;
        public float radius = 0.5f;
        public float height = 2f;
        public bool autoRepath = true;
        public bool autoBraking = true;
        public bool isStopped;

        public bool isOnNavMesh { get { return isActiveAndEnabled; } }

        public Vector3 destination
        {
            get { return m_HasPath ? m_Destination : transform.position; }
            set
            {
                // An inactive or disabled agent drops the new destination silently here, where
                // Unity reports an error.
                if (!isOnNavMesh) return;
                NavMesh.CalculatePath(transform.position, value, NavMesh.AllAreas, m_Path);
                m_HasPath = true;
                m_Corner = 1;
                m_Destination = value;
                Register();
            }
        }

        float RemainingDistance()
        {
            Vector3[] c = m_Path.m_Corners;
            float d = 0f;
            Vector3 p = transform.position;
            for (int i = m_Corner; i < c.Length; i++) { d += Vector3.Distance(p, c[i]); p = c[i]; }
            return d;
        }

        public bool CalculatePath(Vector3 targetPosition, NavMeshPath path)
        {
            return NavMesh.CalculatePath(transform.position, targetPosition, NavMesh.AllAreas, path);
        }

        public bool Warp(Vector3 newPosition)
        {
            transform.position = newPosition;
            m_HasPath = false;
            return true;
        }

        void Register()
        {
            if (!s_Agents.Contains(this)) s_Agents.Add(this);
            if (s_Driver == null)
            {
                s_Driver = new GameObject("NavMeshAgentDriver");
                s_Driver.hideFlags = HideFlags.HideAndDontSave;
                Object.DontDestroyOnLoad(s_Driver);
                s_Driver.AddComponent<NavMeshAgentDriver>();
            }
        }

        internal static void StepAll(float dt)
        {
            s_Agents.RemoveAll(a => a == null);
            foreach (NavMeshAgent a in s_Agents.ToArray()) a.Step(dt);
        }

        void Step(float dt)
        {
            if (!m_HasPath || isStopped || !isActiveAndEnabled) return;
            Vector3[] c = m_Path.m_Corners;
            // stoppingDistance is honoured only while autoBraking is on, whereas Unity stops at
            // that distance either way and uses autoBraking only to slow down. acceleration and
            // angularSpeed are never read, so the agent moves at full speed at once and turns
            // instantly.
            if (autoBraking && RemainingDistance() <= stoppingDistance) return;
            Vector3 pos = transform.position;
            Vector3 start = pos;
            float move = speed * dt;
            while (move > 0f && m_Corner < c.Length)
            {
                Vector3 to = c[m_Corner];
                float d = Vector3.Distance(pos, to);
                if (d <= move) { pos = to; move -= d; m_Corner++; }
                else { pos = Vector3.MoveTowards(pos, to, move); move = 0f; }
            }
            transform.position = pos;
            Vector3 flat = new Vector3(pos.x - start.x, 0f, pos.z - start.z);
            if (flat.sqrMagnitude > 1e-8f) transform.rotation = Quaternion.LookRotation(flat);
            if (m_Corner >= c.Length) m_HasPath = false;
        }
    }

    // Hidden object whose Update walks the agents (the engine's navigation step).
    internal class NavMeshAgentDriver : MonoBehaviour
    {
        void Update() { NavMeshAgent.StepAll(Time.deltaTime); }
    }
}
