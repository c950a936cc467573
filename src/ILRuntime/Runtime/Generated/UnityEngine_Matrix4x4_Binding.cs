/*
 * Calls ReflectionBinding.Register with the caller's AppDomain and the key UnityEngine_Matrix4x4,
 * then returns.
 */
namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_Matrix4x4_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UnityEngine_Matrix4x4");
        }
    }
}
