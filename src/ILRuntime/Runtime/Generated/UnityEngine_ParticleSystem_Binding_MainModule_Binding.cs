namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_ParticleSystem_Binding_MainModule_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The build holds no UnityEngine_ParticleSystem_Binding_MainModule and nothing in it uses one: nothing to bind.
        }
    }
}
