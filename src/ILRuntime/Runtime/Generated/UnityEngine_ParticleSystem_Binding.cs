/*
 * Forwards the AppDomain to ReflectionBinding.Register with the fixed key
 * UnityEngine_ParticleSystem, nothing else.
 */
namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_ParticleSystem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UnityEngine_ParticleSystem");
        }
    }
}
