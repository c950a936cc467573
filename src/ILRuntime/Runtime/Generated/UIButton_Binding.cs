/*
 * Passes the AppDomain to ReflectionBinding.Register with the fixed key UIButton, nothing more.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIButton_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIButton");
        }
    }
}
