/*
 * Hands the AppDomain to ReflectionBinding.Register under the key UIButtonScale and returns.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIButtonScale_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIButtonScale");
        }
    }
}
