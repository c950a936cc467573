/*
 * Passes the app domain and a literal key to ReflectionBinding.Register, keeping no state.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Activator_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Activator");
        }
    }
}
