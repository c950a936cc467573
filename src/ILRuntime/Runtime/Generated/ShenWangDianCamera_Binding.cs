/*
 * Passes the ILRuntime app domain and the string name "ShenWangDianCamera" to
 * ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class ShenWangDianCamera_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "ShenWangDianCamera");
        }
    }
}
