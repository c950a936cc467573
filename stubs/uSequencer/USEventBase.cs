// Stand-in for uSequencer's event base class and its attributes (USEventBase, USequencerEvent, USequencerFriendlyName, USequencerEventHideDuration) (not the real plug-in).
using System;
using UnityEngine;

namespace WellFired
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class USequencerEventAttribute : Attribute
    {
        public USequencerEventAttribute(string eventPath) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class USequencerFriendlyNameAttribute : Attribute
    {
        public USequencerFriendlyNameAttribute(string friendlyName) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class USequencerEventHideDurationAttribute : Attribute
    {
    }

    // One event on a sequence's timeline: fired when the sequence reaches FireTime, processed while
    // it runs, ended after Duration (a negative Duration is fire-and-forget).
    public abstract class USEventBase : MonoBehaviour
    {
        [SerializeField] private float firingTime;
        [SerializeField] private float duration = -1f;
        [SerializeField] private GameObject affectedObject;

        internal bool m_Fired;
        internal bool m_Ended;

        public float FireTime
        {
            get { return firingTime; }
            set { firingTime = value; }
        }

        public float Duration
        {
            get { return duration; }
            set { duration = value; }
        }

        public GameObject AffectedObject
        {
            get { return affectedObject; }
            set { affectedObject = value; }
        }

        public abstract void FireEvent();

        public abstract void ProcessEvent(float runningTime);

        public virtual void EndEvent() { }

        public virtual void StopEvent() { }

        public virtual void UndoEvent() { }
    }
}
