/*
 * Hands the AppDomain to ReflectionBinding.Register under the fixed key TweenAlpha, nothing else.
 */
namespace ILRuntime.Runtime.Generated
{
    class TweenAlpha_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "TweenAlpha");
        }
    }
}
