/*
 * Passes the ILRuntime app domain and the string name "Shark_NettyWorkHelper" to
 * ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class Shark_NettyWorkHelper_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "Shark_NettyWorkHelper");
        }
    }
}
