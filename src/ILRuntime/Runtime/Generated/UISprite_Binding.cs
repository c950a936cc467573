/*
 * Forwards the AppDomain to ReflectionBinding.Register keyed by UISprite, adding no logic.
 */
namespace ILRuntime.Runtime.Generated
{
    class UISprite_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UISprite");
        }
    }
}
