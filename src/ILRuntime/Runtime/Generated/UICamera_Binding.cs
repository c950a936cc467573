/*
 * Forwards the caller's AppDomain to ReflectionBinding.Register with the key UICamera only.
 */
namespace ILRuntime.Runtime.Generated
{
    class UICamera_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UICamera");
        }
    }
}
