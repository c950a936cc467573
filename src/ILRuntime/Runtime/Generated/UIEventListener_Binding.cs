/*
 * Forwards the AppDomain to ReflectionBinding.Register keyed by UIEventListener, then returns.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIEventListener_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIEventListener");
        }
    }
}
