/*
 * Passes the app domain and "LitJson_JsonMapper", this class's name without _Binding, to
 * ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class LitJson_JsonMapper_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "LitJson_JsonMapper");
        }
    }
}
