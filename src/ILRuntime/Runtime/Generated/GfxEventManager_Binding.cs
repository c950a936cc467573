/*
 * Passes the ILRuntime app domain and the name "GfxEventManager" to ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class GfxEventManager_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "GfxEventManager");
        }
    }
}
