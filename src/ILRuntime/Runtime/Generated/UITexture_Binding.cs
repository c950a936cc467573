/*
 * Hands the AppDomain to ReflectionBinding.Register under the key UITexture, then returns.
 */
namespace ILRuntime.Runtime.Generated
{
    class UITexture_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UITexture");
        }
    }
}
