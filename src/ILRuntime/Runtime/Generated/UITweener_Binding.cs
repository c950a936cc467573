/*
 * Forwards the AppDomain to ReflectionBinding.Register keyed by UITweener and adds nothing.
 */
namespace ILRuntime.Runtime.Generated
{
    class UITweener_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UITweener");
        }
    }
}
