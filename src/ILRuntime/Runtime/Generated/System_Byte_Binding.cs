/*
 * Delegates to ReflectionBinding.Register with the app domain and the class name without
 * "_Binding".
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Byte_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Byte");
        }
    }
}
