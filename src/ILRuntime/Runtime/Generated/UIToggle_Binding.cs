/*
 * Passes the AppDomain to ReflectionBinding.Register with the fixed key UIToggle, nothing else.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIToggle_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIToggle");
        }
    }
}
