/*
 * Passes the AppDomain to ReflectionBinding.Register with the key UICustomWrapContent and does
 * nothing else.
 */
namespace ILRuntime.Runtime.Generated
{
    class UICustomWrapContent_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UICustomWrapContent");
        }
    }
}
