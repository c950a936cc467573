/*
 * Calls ReflectionBinding.Register with the AppDomain and UIEventListener_Binding_VoidDelegate,
 * which keeps the inner "_Binding" of the class name.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIEventListener_Binding_VoidDelegate_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIEventListener_Binding_VoidDelegate");
        }
    }
}
