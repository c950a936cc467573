/*
 * Register forwards the AppDomain and the key "System_Globalization_GregorianCalendar" to
 * ReflectionBinding.Register and does nothing else.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Globalization_GregorianCalendar_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Globalization_GregorianCalendar");
        }
    }
}
