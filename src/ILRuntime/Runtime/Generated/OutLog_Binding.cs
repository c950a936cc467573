/*
 * Registers reflection-based redirections and field accessors for the type named OutLog.
 */
namespace ILRuntime.Runtime.Generated
{
    class OutLog_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "OutLog");
        }
    }
}
