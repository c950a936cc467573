/*
 * Forwards the AppDomain to ReflectionBinding.Register with TexutrueLoadTask, spelled as in the
 * class name, as key.
 */
namespace ILRuntime.Runtime.Generated
{
    class TexutrueLoadTask_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "TexutrueLoadTask");
        }
    }
}
