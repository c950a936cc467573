/*
 * Registers reflection-based redirections and field accessors for the type named NavHelper.
 */
namespace ILRuntime.Runtime.Generated
{
    class NavHelper_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "NavHelper");
        }
    }
}
