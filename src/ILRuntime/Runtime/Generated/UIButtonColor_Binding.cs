/*
 * Calls ReflectionBinding.Register with the given AppDomain and the fixed key UIButtonColor.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIButtonColor_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIButtonColor");
        }
    }
}
