/*
 * Register passes the app domain and the key "UnityEngine_Video_VideoPlayer" to
 * ReflectionBinding.Register, and does nothing else at all.
 */
namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_Video_VideoPlayer_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UnityEngine_Video_VideoPlayer");
        }
    }
}
