/*
 * Calls ReflectionBinding.Register once with the given AppDomain and the key UIPlayTween.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIPlayTween_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIPlayTween");
        }
    }
}
