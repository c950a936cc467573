/*
 * Register forwards the AppDomain and the key "System_Diagnostics_Stopwatch" to
 * ReflectionBinding.Register and does nothing else.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Diagnostics_Stopwatch_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Diagnostics_Stopwatch");
        }
    }
}
