/*
 * Passes the AppDomain to ReflectionBinding.Register keyed by UIPanel and does nothing else.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIPanel_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIPanel");
        }
    }
}
