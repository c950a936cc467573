/*
 * Forwards the app domain and one constant key string to ReflectionBinding.Register, and keeps no
 * state of its own.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Action_5_Int32_Int32_Int32_Int64_Boolean_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Action_5_Int32_Int32_Int32_Int64_Boolean");
        }
    }
}
