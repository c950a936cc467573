/*
 * Passes the ILRuntime app domain and the name "ChanConnector" to ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class ChanConnector_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "ChanConnector");
        }
    }
}
