namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_Networking_UnityWebRequestTexture_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The build holds no UnityEngine_Networking_UnityWebRequestTexture and nothing in it uses one: nothing to bind.
        }
    }
}
