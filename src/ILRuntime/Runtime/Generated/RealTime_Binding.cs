/*
 * Registers reflection-based redirections and field accessors for the type named RealTime.
 */
namespace ILRuntime.Runtime.Generated
{
    class RealTime_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "RealTime");
        }
    }
}
