/*
 * Registers reflection-based redirections and field accessors for the type named ProfilerUtil.
 */
namespace ILRuntime.Runtime.Generated
{
    class ProfilerUtil_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "ProfilerUtil");
        }
    }
}
