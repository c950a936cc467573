/*
 * Passes the ILRuntime app domain and the name "CameraLogic" to ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class CameraLogic_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "CameraLogic");
        }
    }
}
