// Stand-in for DOTween's DG.Tweening.DOTween (Demigiant DOTween, not the real library): makes tweens and runs them every frame from a hidden engine object.
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        static readonly List<Tween> s_Active = new List<Tween>();
        static GameObject s_Driver;

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Add(new FloatTweener(getter, setter, endValue, duration));
        }

        // A tween of a virtual value from startValue to endValue, each step handed to setter.
        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
        {
            return Add(new FloatTweener(setter, startValue, endValue, duration));
        }

        static T Add<T>(T t) where T : Tween
        {
            s_Active.Add(t);
            EnsureDriver();
            return t;
        }

        static void EnsureDriver()
        {
            if (s_Driver != null) return;
            s_Driver = new GameObject("[DOTween]");
            s_Driver.hideFlags = HideFlags.HideAndDontSave;
            Object.DontDestroyOnLoad(s_Driver);
            s_Driver.AddComponent<DOTweenComponent>();
        }

        internal static void Remove(Tween t) { s_Active.Remove(t); }

        static bool Matches(Tween t, object targetOrId)
        {
            return Equals(t.m_Target, targetOrId);
        }

        // Kills the tweens whose target is targetOrId; with complete, they first jump to their end.
        public static int Kill(object targetOrId, bool complete = false)
        {
            int n = 0;
            foreach (Tween t in s_Active.ToArray())
            {
                if (!Matches(t, targetOrId)) continue;
                t.Kill(complete);
                n++;
            }
            return n;
        }

        internal static void Step(float deltaTime)
        {
            foreach (Tween t in s_Active.ToArray())
                if (!t.m_Killed) t.Advance(deltaTime);
        }
    }

    // The hidden object whose Update moves every tween on by the frame's time.
    internal sealed class DOTweenComponent : MonoBehaviour
    {
        void Update() { DOTween.Step(Time.deltaTime); }
    }
}
