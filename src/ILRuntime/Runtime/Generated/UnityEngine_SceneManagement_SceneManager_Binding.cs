/*
 * Register passes the app domain and the key "UnityEngine_SceneManagement_SceneManager" to
 * ReflectionBinding.Register, and does nothing else here.
 */
namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_SceneManagement_SceneManager_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UnityEngine_SceneManagement_SceneManager");
        }
    }
}
