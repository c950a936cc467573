/*
 * Passes the AppDomain to ReflectionBinding.Register with the key TweenSlider and does nothing
 * else.
 */
namespace ILRuntime.Runtime.Generated
{
    class TweenSlider_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "TweenSlider");
        }
    }
}
