/*
 * Register hands the app domain and the key "VideoPlayerControl" to ReflectionBinding.Register; no
 * other work happens here.
 */
namespace ILRuntime.Runtime.Generated
{
    class VideoPlayerControl_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "VideoPlayerControl");
        }
    }
}
