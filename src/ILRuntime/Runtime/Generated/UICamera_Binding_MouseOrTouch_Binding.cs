/*
 * Calls ReflectionBinding.Register with the AppDomain and UICamera_Binding_MouseOrTouch, the class
 * name minus only its last "_Binding".
 */
namespace ILRuntime.Runtime.Generated
{
    class UICamera_Binding_MouseOrTouch_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UICamera_Binding_MouseOrTouch");
        }
    }
}
