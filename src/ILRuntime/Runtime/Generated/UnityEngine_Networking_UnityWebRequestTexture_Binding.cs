namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_Networking_UnityWebRequestTexture_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UnityEngine_Networking_UnityWebRequestTexture");
        }
    }
}
