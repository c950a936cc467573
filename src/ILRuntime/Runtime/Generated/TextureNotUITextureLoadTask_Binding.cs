/*
 * Passes the AppDomain unchanged to ReflectionBinding.Register keyed by
 * TextureNotUITextureLoadTask and does nothing else.
 */
namespace ILRuntime.Runtime.Generated
{
    class TextureNotUITextureLoadTask_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "TextureNotUITextureLoadTask");
        }
    }
}
