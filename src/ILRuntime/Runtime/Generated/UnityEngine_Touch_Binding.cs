/*
 * Register passes the app domain and the key "UnityEngine_Touch" to ReflectionBinding.Register,
 * and does nothing else.
 */
namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_Touch_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UnityEngine_Touch");
        }
    }
}
