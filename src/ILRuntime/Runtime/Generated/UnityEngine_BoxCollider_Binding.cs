/*
 * Forwards the AppDomain to ReflectionBinding.Register with the fixed key UnityEngine_BoxCollider,
 * then returns.
 */
namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_BoxCollider_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UnityEngine_BoxCollider");
        }
    }
}
