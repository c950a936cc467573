/*
 * Passes the AppDomain to ReflectionBinding.Register with the fixed key System_Threading_Monitor
 * and nothing else.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Threading_Monitor_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Threading_Monitor");
        }
    }
}
