/*
 * Register passes the app domain and the key "UpdateUILogic" to ReflectionBinding.Register, and
 * does nothing else.
 */
namespace ILRuntime.Runtime.Generated
{
    class UpdateUILogic_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UpdateUILogic");
        }
    }
}
