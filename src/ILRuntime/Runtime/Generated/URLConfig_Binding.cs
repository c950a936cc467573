/*
 * Forwards the given AppDomain to ReflectionBinding.Register with the fixed key URLConfig.
 */
namespace ILRuntime.Runtime.Generated
{
    class URLConfig_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "URLConfig");
        }
    }
}
