/*
 * Forwards the AppDomain to ReflectionBinding.Register under
 * System_ValueTuple_3_ILTypeInstance_Int32_ILTypeInstance, which is exactly the class name with
 * its trailing "_Binding" removed.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_ValueTuple_3_ILTypeInstance_Int32_ILTypeInstance_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_ValueTuple_3_ILTypeInstance_Int32_ILTypeInstance");
        }
    }
}
