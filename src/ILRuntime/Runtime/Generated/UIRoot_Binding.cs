/*
 * Calls ReflectionBinding.Register with the caller's AppDomain and the key UIRoot, nothing more.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIRoot_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIRoot");
        }
    }
}
