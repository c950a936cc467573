/*
 * Passes the AppDomain to ReflectionBinding.Register with the fixed key UIRect and returns.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIRect_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIRect");
        }
    }
}
