namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_ParticleSystem_Binding_MinMaxCurve_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The build holds no UnityEngine_ParticleSystem_Binding_MinMaxCurve and nothing in it uses one: nothing to bind.
        }
    }
}
