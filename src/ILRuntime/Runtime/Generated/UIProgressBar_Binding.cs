/*
 * Hands the AppDomain to ReflectionBinding.Register under the key UIProgressBar, adding nothing
 * else.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIProgressBar_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIProgressBar");
        }
    }
}
