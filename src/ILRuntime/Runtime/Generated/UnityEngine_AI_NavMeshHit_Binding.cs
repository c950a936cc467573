/*
 * Hands the AppDomain to ReflectionBinding.Register under the fixed key UnityEngine_AI_NavMeshHit
 * and returns.
 */
namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_AI_NavMeshHit_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UnityEngine_AI_NavMeshHit");
        }
    }
}
