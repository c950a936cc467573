/*
 * Calls ReflectionBinding.Register with the caller's AppDomain and the key TweenRotation, then
 * returns.
 */
namespace ILRuntime.Runtime.Generated
{
    class TweenRotation_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "TweenRotation");
        }
    }
}
