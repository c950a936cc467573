/*
 * Hands the AppDomain to ReflectionBinding.Register under the fixed key UIScrollView and returns.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIScrollView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIScrollView");
        }
    }
}
