/*
 * Register only passes the given AppDomain and the key "System_Net_IPHostEntry" to
 * ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Net_IPHostEntry_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Net_IPHostEntry");
        }
    }
}
