/*
 * Passes the AppDomain to ReflectionBinding.Register with the key UISpriteAnimation and does
 * nothing else.
 */
namespace ILRuntime.Runtime.Generated
{
    class UISpriteAnimation_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UISpriteAnimation");
        }
    }
}
