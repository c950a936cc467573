// Stand-in for Unity's UnityEngine.Light, Projector, ParticleSystem and Sprite (not the real engine): state only, nothing drawn or simulated on a device.
namespace UnityEngine
{
    public enum LightType { Spot = 0, Directional = 1, Point = 2, Area = 3 }

    public class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public int cullingMask { get; set; } = -1;
    }

    public class Projector : Behaviour
    {
        public Material material;
        public bool orthographic;
        public float orthographicSize = 10f;
    }

    // Plays by time: playing until its duration has run out (unless looping); nothing is emitted on screen.
    public class ParticleSystem : Component
    {
        float m_StartTime = -1f;
        internal float m_Duration = 5f;
        internal bool m_Loop = true;

        public bool isPlaying
        {
            get { return m_StartTime >= 0f && (m_Loop || Time.time - m_StartTime < m_Duration); }
        }

        public void Play()
        {
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true))
                if (!p.isPlaying) p.m_StartTime = Time.time;
        }

        public void Stop()
        {
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) p.m_StartTime = -1f;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;
    }
}
