namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_QualitySettings_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The build holds no UnityEngine_QualitySettings and nothing in it uses one: nothing to bind.
        }
    }
}
