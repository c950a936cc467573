/*
 * Registers reflection-based redirections and field accessors for the type named PreloadRsTask.
 */
namespace ILRuntime.Runtime.Generated
{
    class PreloadRsTask_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "PreloadRsTask");
        }
    }
}
