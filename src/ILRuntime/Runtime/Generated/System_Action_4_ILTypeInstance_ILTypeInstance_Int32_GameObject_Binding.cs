/*
 * Registers this binding by passing the AppDomain and the name
 * System_Action_4_ILTypeInstance_ILTypeInstance_Int32_GameObject to ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Action_4_ILTypeInstance_ILTypeInstance_Int32_GameObject_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Action_4_ILTypeInstance_ILTypeInstance_Int32_GameObject");
        }
    }
}
