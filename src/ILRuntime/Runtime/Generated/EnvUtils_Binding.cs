/*
 * Passes the ILRuntime app domain and the name "EnvUtils" to ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class EnvUtils_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "EnvUtils");
        }
    }
}
