/*
 * Register hands the app domain and the key "UnityEngine_Vector4" to ReflectionBinding.Register;
 * no other work happens here.
 */
namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_Vector4_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UnityEngine_Vector4");
        }
    }
}
