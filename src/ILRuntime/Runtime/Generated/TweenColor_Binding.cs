/*
 * Calls ReflectionBinding.Register once with the given AppDomain and the key TweenColor.
 */
namespace ILRuntime.Runtime.Generated
{
    class TweenColor_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "TweenColor");
        }
    }
}
