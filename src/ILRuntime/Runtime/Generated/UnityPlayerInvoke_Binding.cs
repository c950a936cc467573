/*
 * Register hands the app domain and the key "UnityPlayerInvoke" to ReflectionBinding.Register; no
 * other work happens here.
 */
namespace ILRuntime.Runtime.Generated
{
    class UnityPlayerInvoke_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UnityPlayerInvoke");
        }
    }
}
