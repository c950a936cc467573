/*
 * Registers reflection-based redirections and field accessors for the type named ProjectorManager.
 */
namespace ILRuntime.Runtime.Generated
{
    class ProjectorManager_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "ProjectorManager");
        }
    }
}
