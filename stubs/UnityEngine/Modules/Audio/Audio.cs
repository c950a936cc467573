// Stand-in for Unity's UnityEngine.AudioSource, AudioClip and AudioListener (not the real engine): play state kept and timed by the clip's length; no sound is made.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioListener : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
        float m_StartTime = -1f;
        float m_PausedAt = -1f;

        public AudioClip clip;
        public float volume = 1f;
        public bool loop;

        public bool isPlaying
        {
            get
            {
                if (m_StartTime < 0f) return false;
                if (loop) return true;
                return Time.time - m_StartTime < (clip != null ? clip.length : 0f);
            }
        }

        public void Play() { m_StartTime = Time.time; m_PausedAt = -1f; }

        public void Stop() { m_StartTime = -1f; m_PausedAt = -1f; }

        public void Pause()
        {
            if (m_StartTime < 0f) return;
            m_PausedAt = Time.time - m_StartTime;
            m_StartTime = -1f;
        }

        public void UnPause()
        {
            if (m_PausedAt < 0f) return;
            m_StartTime = Time.time - m_PausedAt;
            m_PausedAt = -1f;
        }
    }
}
