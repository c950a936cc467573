/*
 * Forwards the given AppDomain to ReflectionBinding.Register with the fixed key TweenText.
 */
namespace ILRuntime.Runtime.Generated
{
    class TweenText_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "TweenText");
        }
    }
}
