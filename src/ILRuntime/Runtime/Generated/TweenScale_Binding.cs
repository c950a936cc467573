/*
 * Hands the AppDomain to ReflectionBinding.Register under the fixed key TweenScale, nothing more.
 */
namespace ILRuntime.Runtime.Generated
{
    class TweenScale_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "TweenScale");
        }
    }
}
