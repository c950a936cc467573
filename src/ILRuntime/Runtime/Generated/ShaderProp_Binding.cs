/*
 * Passes the ILRuntime app domain and the name "ShaderProp" to ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class ShaderProp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "ShaderProp");
        }
    }
}
