/*
 * Passes the ILRuntime app domain and the string name "CameraEffectManager" to
 * ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class CameraEffectManager_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "CameraEffectManager");
        }
    }
}
