/*
 * Passes the ILRuntime app domain and the name "GrayUITexture" to ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class GrayUITexture_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "GrayUITexture");
        }
    }
}
