/*
 * Register passes the app domain and the key
 * "UnityEngine_Rendering_PostProcessing_PostProcessProfile" to ReflectionBinding.Register, and
 * does nothing else.
 */
namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_Rendering_PostProcessing_PostProcessProfile_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UnityEngine_Rendering_PostProcessing_PostProcessProfile");
        }
    }
}
