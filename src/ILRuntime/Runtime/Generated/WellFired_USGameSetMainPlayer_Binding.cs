/*
 * Register hands the app domain and the class name without its _Binding suffix to
 * ReflectionBinding.Register; nothing else happens.
 */
namespace ILRuntime.Runtime.Generated
{
    class WellFired_USGameSetMainPlayer_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "WellFired_USGameSetMainPlayer");
        }
    }
}
