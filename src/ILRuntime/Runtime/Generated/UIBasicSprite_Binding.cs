/*
 * Forwards the AppDomain to ReflectionBinding.Register keyed by UIBasicSprite and adds no logic.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIBasicSprite_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIBasicSprite");
        }
    }
}
