/*
 * Passes the AppDomain straight to ReflectionBinding.Register with the fixed key
 * System_Security_Cryptography_HashAlgorithm, adding no logic of its own.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Security_Cryptography_HashAlgorithm_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Security_Cryptography_HashAlgorithm");
        }
    }
}
