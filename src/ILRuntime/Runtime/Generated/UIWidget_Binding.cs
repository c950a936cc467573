/*
 * Calls ReflectionBinding.Register once with the AppDomain and the key UIWidget.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIWidget_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIWidget");
        }
    }
}
