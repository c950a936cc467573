/*
 * Forwards the AppDomain to ReflectionBinding.Register under
 * System_Security_Cryptography_MD5CryptoServiceProvider, the class name minus its trailing
 * "_Binding", and does nothing else.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Security_Cryptography_MD5CryptoServiceProvider_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Security_Cryptography_MD5CryptoServiceProvider");
        }
    }
}
