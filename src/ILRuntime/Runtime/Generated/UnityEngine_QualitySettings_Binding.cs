namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_QualitySettings_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UnityEngine_QualitySettings");
        }
    }
}
