/*
 * Passes the AppDomain to ReflectionBinding.Register with the key UIWrapContent, then returns.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIWrapContent_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIWrapContent");
        }
    }
}
