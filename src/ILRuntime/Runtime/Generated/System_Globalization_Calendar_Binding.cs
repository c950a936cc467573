/*
 * Register forwards the AppDomain and the key "System_Globalization_Calendar" to
 * ReflectionBinding.Register and does nothing else.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Globalization_Calendar_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Globalization_Calendar");
        }
    }
}
