/*
 * Passes the AppDomain to ReflectionBinding.Register with the fixed key System_UInt64.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_UInt64_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_UInt64");
        }
    }
}
