/*
 * Passes the AppDomain to ReflectionBinding.Register with UIAttributePage as key, nothing else.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIAttributePage_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIAttributePage");
        }
    }
}
