/*
 * Registers this binding by passing the AppDomain and the name System_Action_1_UInt64 to
 * ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Action_1_UInt64_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Action_1_UInt64");
        }
    }
}
