/*
 * Hands the AppDomain to ReflectionBinding.Register under the fixed key UIWrapContentHelper and
 * does nothing else.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIWrapContentHelper_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIWrapContentHelper");
        }
    }
}
