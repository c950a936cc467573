// Stand-in for Unity's legacy UnityEngine.Animation, AnimationState and AnimationClip (not the real engine): clips and states timed against Time.time, no bones moved.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }

    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }

    public class AnimationClip : Object
    {
        /// <summary>
        /// length is a settable field that defaults to one second here, while Unity's is read-only
        /// and comes from the clip's curves.
        /// </summary>
        public float length = 1f;
        public WrapMode wrapMode = WrapMode.Default;
    }

    public sealed class AnimationState
    {
        internal Animation m_Owner;
        internal float m_StartTime = -1f;
        internal float m_PausedTime;

        public string name;
        public AnimationClip clip;
        public float speed = 1f;
        public float weight;
        public int layer;
        public WrapMode wrapMode = WrapMode.Default;
        public bool enabled;

        public float length { get { return clip != null ? clip.length : 0f; } }

        internal WrapMode EffectiveWrap
        {
            get
            {
                if (wrapMode != WrapMode.Default) return wrapMode;
                if (clip != null && clip.wrapMode != WrapMode.Default) return clip.wrapMode;
                return m_Owner != null ? m_Owner.wrapMode : WrapMode.Once;
            }
        }

        public float time
        {
            get { return enabled && m_StartTime >= 0f ? (Time.time - m_StartTime) * speed : m_PausedTime; }
            set { m_PausedTime = value; if (enabled) m_StartTime = Time.time - (speed != 0f ? value / speed : 0f); }
        }

        // A state set to play once stops when its clip has run out.
        internal bool Running
        {
            get
            {
                if (!enabled) return false;
                WrapMode w = EffectiveWrap;
                if (w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever) return true;
                if (Mathf.Abs(time) < length) return true;
                enabled = false;
                m_PausedTime = 0f;
                return false;
            }
        }
    }

    public class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> m_States = new List<AnimationState>();
        AnimationClip m_Clip;

        public WrapMode wrapMode = WrapMode.Default;

        public AnimationClip clip
        {
            get { return m_Clip; }
            set
            {
                m_Clip = value;
                if (value != null && GetState(value.name) == null) AddClip(value, value.name);
            }
        }

        AnimationState GetState(string name)
        {
            for (int i = 0; i < m_States.Count; i++)
                if (m_States[i].name == name) return m_States[i];
            return null;
        }

        public AnimationState this[string name] { get { return GetState(name); } }

        public IEnumerator GetEnumerator() { return new List<AnimationState>(m_States).GetEnumerator(); }

        public int GetClipCount() { return m_States.Count; }

        public AnimationClip GetClip(string name)
        {
            AnimationState s = GetState(name);
            return s != null ? s.clip : null;
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            if (clip == null) return;
            AnimationState s = GetState(newName);
            if (s == null)
            {
                s = new AnimationState { m_Owner = this, name = newName };
                m_States.Add(s);
            }
            s.clip = clip;
        }

        public void RemoveClip(string clipName)
        {
            m_States.RemoveAll(s => s.name == clipName);
        }

        public void RemoveClip(AnimationClip clip)
        {
            m_States.RemoveAll(s => s.clip == clip);
        }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in m_States) if (s.Running) return true;
                return false;
            }
        }

        public bool IsPlaying(string name)
        {
            AnimationState s = GetState(name);
            return s != null && s.Running;
        }

        void Start(AnimationState s, PlayMode mode)
        {
            foreach (AnimationState o in m_States)
                if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) { o.enabled = false; o.m_PausedTime = 0f; }
            s.enabled = true;
            s.weight = 1f;
            s.m_StartTime = Time.time;
            s.m_PausedTime = 0f;
        }

        public bool Play()
        {
            if (m_Clip == null) return false;
            return Play(m_Clip.name);
        }

        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }

        public bool Play(string animation, PlayMode mode)
        {
            AnimationState s = GetState(animation);
            if (s == null) return false;
            Start(s, mode);
            return true;
        }

        // Queued clips start at once when nothing else plays; otherwise when the others have finished would
        // need a frame hook, so the clip starts after the longest remaining time.
        public AnimationState PlayQueued(string animation) { return PlayQueued(animation, QueueMode.CompleteOthers); }

        /// <summary>
        /// Unity returns a new queued copy of the state. Here the named state itself is
        /// rescheduled, so queuing a clip that is already playing moves its start instead of adding
        /// a second run.
        /// </summary>
        public AnimationState PlayQueued(string animation, QueueMode queue)
        {
            AnimationState s = GetState(animation);
            if (s == null) return null;
            float wait = 0f;
            if (queue == QueueMode.CompleteOthers)
                foreach (AnimationState o in m_States)
                    if (o != s && o.Running) wait = Mathf.Max(wait, (o.length - o.time) / (o.speed != 0f ? o.speed : 1f));
            s.enabled = true;
            s.weight = 1f;
            s.m_StartTime = Time.time + wait;
            return s;
        }

        public void Stop()
        {
            foreach (AnimationState s in m_States) { s.enabled = false; s.m_PausedTime = 0f; }
        }

        public void Stop(string name)
        {
            AnimationState s = GetState(name);
            if (s != null) { s.enabled = false; s.m_PausedTime = 0f; }
        }
    }
}
