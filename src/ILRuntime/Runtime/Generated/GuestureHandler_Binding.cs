/*
 * Passes the ILRuntime app domain and the name "GuestureHandler" to ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class GuestureHandler_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "GuestureHandler");
        }
    }
}
