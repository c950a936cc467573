/*
 * Register hands the app domain and the key "UnityEngine_SceneManagement_Scene" to
 * ReflectionBinding.Register; no other work happens here.
 */
namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_SceneManagement_Scene_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UnityEngine_SceneManagement_Scene");
        }
    }
}
