/*
 * Passes the ILRuntime app domain and the name "GfxUtils" to ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class GfxUtils_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "GfxUtils");
        }
    }
}
