/*
 * Calls ReflectionBinding.Register with the caller's AppDomain and the key
 * UnityEngine_AI_NavMeshAgent, nothing more.
 */
namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_AI_NavMeshAgent_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UnityEngine_AI_NavMeshAgent");
        }
    }
}
