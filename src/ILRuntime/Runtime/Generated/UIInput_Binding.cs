/*
 * Forwards the AppDomain to ReflectionBinding.Register with the fixed key UIInput and adds
 * nothing.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIInput_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIInput");
        }
    }
}
