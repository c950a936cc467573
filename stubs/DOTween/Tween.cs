// Stand-in for DOTween's DG.Tweening.Tween and Tweener (Demigiant DOTween, not the real library): a timed change of a value, run on the engine's frames.
using DG.Tweening.Core;
using DG.Tweening.Core.Easing;
using DG.Tweening.Plugins;

namespace DG.Tweening
{
    public abstract class Tween
    {
        public TweenCallback onComplete;

        internal object m_Target;
        internal float m_Duration;
        internal float m_Elapsed;
        internal bool m_Started;
        internal bool m_Complete;
        internal bool m_Killed;
        internal Ease m_Ease = Ease.OutQuad;

        internal bool active { get { return !m_Killed; } }

        // Brings the target to where it is at the given time.
        internal abstract void Apply(float elapsed);

        // Called on the first step after the delay: reads the start value.
        internal abstract void Startup();

        internal void Advance(float dt)
        {
            if (m_Killed || m_Complete) return;
            if (!m_Started)
            {
                m_Started = true;
                Startup();
            }
            m_Elapsed += dt;
            if (m_Elapsed >= m_Duration) m_Elapsed = m_Duration;
            Apply(m_Elapsed);
            if (m_Elapsed >= m_Duration) Finish();
        }

        // Reaching the end calls OnComplete, then the tween is killed (DOTween's auto-kill).
        void Finish()
        {
            m_Complete = true;
            if (onComplete != null) onComplete();
            Kill(false);
        }

        internal void Complete()
        {
            if (m_Killed || m_Complete) return;
            if (!m_Started)
            {
                m_Started = true;
                Startup();
            }
            m_Elapsed = m_Duration;
            Apply(m_Elapsed);
            Finish();
        }

        internal void Kill(bool complete)
        {
            if (m_Killed) return;
            if (complete) { Complete(); if (m_Killed) return; }
            m_Killed = true;
            DOTween.Remove(this);
        }
    }

    public abstract class Tweener : Tween
    {
    }

    // A float tween through a getter and a setter (DOTween.To).
    internal sealed class FloatTweener : Tweener
    {
        readonly DOGetter<float> m_Getter;
        readonly DOSetter<float> m_Setter;
        float m_Start;
        readonly float m_End;
        readonly bool m_HasStart;

        internal FloatTweener(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            m_Getter = getter;
            m_Setter = setter;
            m_End = endValue;
            m_Duration = duration;
        }

        internal FloatTweener(DOSetter<float> setter, float startValue, float endValue, float duration)
        {
            m_Setter = setter;
            m_Start = startValue;
            m_HasStart = true;
            m_End = endValue;
            m_Duration = duration;
        }

        internal override void Startup()
        {
            if (!m_HasStart && m_Getter != null) m_Start = m_Getter();
        }

        internal override void Apply(float elapsed)
        {
            float f = EaseManager.Evaluate(m_Ease, null, elapsed, m_Duration, 1.70158f, 0f);
            m_Setter(FloatPlugin.Evaluate(m_Start, m_End - m_Start, f, false));
        }
    }
}
