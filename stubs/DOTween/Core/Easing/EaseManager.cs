// Stand-in for DOTween's DG.Tweening.Core.Easing.EaseManager (Demigiant DOTween, not the real library): the easing equations.
namespace DG.Tweening.Core.Easing
{
    public static class EaseManager
    {
        // Eased fraction (0 at the start, 1 at the end) after `time` of `duration`.
        public static float Evaluate(Ease easeType, EaseFunction customEase, float time, float duration, float overshootOrAmplitude, float period)
        {
            if (customEase != null) return customEase(time, duration, overshootOrAmplitude, period);
            if (duration <= 0f) return 1f;
            float t = time / duration;
            if (t <= 0f) return 0f;
            if (t >= 1f) return 1f;
            switch (easeType)
            {
                case Ease.Linear: return t;
                default: return -t * (t - 2f); // OutQuad, also DOTween's default for Unset
            }
        }
    }
}
