namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_Rendering_PostProcessing_Bloom_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The build holds no UnityEngine_Rendering_PostProcessing_Bloom and nothing in it uses one: nothing to bind.
        }
    }
}
