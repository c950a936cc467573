/*
 * Registers AnimationLoadTask with the interpreter AppDomain through ReflectionBinding.Register by
 * name.
 */
namespace ILRuntime.Runtime.Generated
{
    class AnimationLoadTask_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "AnimationLoadTask");
        }
    }
}
