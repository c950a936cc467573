/*
 * Calls ReflectionBinding.Register once, passing the AppDomain and the key UIAnchor unchanged.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIAnchor_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIAnchor");
        }
    }
}
