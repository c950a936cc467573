// Stand-in for DOTween's DG.Tweening.Plugins.FloatPlugin (Demigiant DOTween, not the real library): how a float tween finds its value between start and end.
namespace DG.Tweening.Plugins
{
    public static class FloatPlugin
    {
        public static float Evaluate(float startValue, float changeValue, float easedFraction, bool snapping)
        {
            float v = startValue + changeValue * easedFraction;
            return snapping ? (float)System.Math.Round(v) : v;
        }
    }
}
