// Stand-in for uSequencer's sequence player, animation timeline and tools (USSequencer, USTimelineAnimation, USTools) (not the real plug-in): plays the events under it in time order on the engine's frames.
using System.Collections.Generic;
using UnityEngine;

namespace WellFired
{
    public class USTimelineAnimation : MonoBehaviour
    {
    }

    public static class USTools
    {
        // Puts obj and everything under it on the given layer.
        public static void ChangeLayers(GameObject obj, int layer)
        {
            if (obj == null) return;
            obj.layer = layer;
            foreach (Transform child in obj.transform) ChangeLayers(child.gameObject, layer);
        }
    }

    public class USSequencer : MonoBehaviour
    {
        public delegate void PlaybackDelegate(USSequencer sequencer);

        // Raised when a sequence that does not loop has played to its end.
        public event PlaybackDelegate PlaybackFinished;

        [SerializeField] private float duration = 10f;
        [SerializeField] private bool isLoopingSequence;

        float m_RunningTime;
        bool m_Playing;
        bool m_Skipped;

        List<USEventBase> Events()
        {
            List<USEventBase> list = new List<USEventBase>(GetComponentsInChildren<USEventBase>(true));
            list.Sort((a, b) => a.FireTime.CompareTo(b.FireTime));
            return list;
        }

        public void Play() { m_Playing = true; }

        public void Stop()
        {
            foreach (USEventBase e in Events())
            {
                if (e.m_Fired) e.StopEvent();
                e.m_Fired = false;
                e.m_Ended = false;
            }
            m_Playing = false;
            m_RunningTime = 0f;
        }

        // Moves the play head: events before the new time fire (and end) on the next frame's step,
        // events after it are made ready to fire again.
        public void SkipTimelineTo(float time)
        {
            foreach (USEventBase e in Events())
            {
                if (e.FireTime > time && e.m_Fired)
                {
                    if (!e.m_Ended) e.UndoEvent();
                    e.m_Fired = false;
                    e.m_Ended = false;
                }
            }
            m_RunningTime = time;
            m_Skipped = true;
        }

        void Update()
        {
            if (m_Playing) Step(Time.deltaTime);
        }

        void Step(float dt)
        {
            m_Skipped = false;
            m_RunningTime += dt;
            foreach (USEventBase e in Events())
            {
                if (e == null) continue;
                if (!e.m_Fired && m_RunningTime >= e.FireTime)
                {
                    e.m_Fired = true;
                    e.FireEvent();
                    if (m_Skipped) return; // the event moved the play head itself
                }
                if (e.m_Fired && !e.m_Ended)
                {
                    if (e.Duration < 0f) { e.m_Ended = true; continue; } // fire and forget
                    e.ProcessEvent(m_RunningTime - e.FireTime);
                    if (m_Skipped) return;
                    if (m_RunningTime >= e.FireTime + e.Duration)
                    {
                        e.m_Ended = true;
                        e.EndEvent();
                    }
                }
            }
            if (m_RunningTime >= duration)
            {
                if (isLoopingSequence) SkipTimelineTo(0f);
                else
                {
                    m_Playing = false;
                    if (PlaybackFinished != null) PlaybackFinished(this);
                }
            }
        }
    }
}
