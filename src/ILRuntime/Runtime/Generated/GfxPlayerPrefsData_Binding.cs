/*
 * Passes the ILRuntime app domain and the string name "GfxPlayerPrefsData" to
 * ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class GfxPlayerPrefsData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "GfxPlayerPrefsData");
        }
    }
}
