/*
 * Forwards the AppDomain to ReflectionBinding.Register keyed by TweenPosition, adding no logic.
 */
namespace ILRuntime.Runtime.Generated
{
    class TweenPosition_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "TweenPosition");
        }
    }
}
