/*
 * Register is static and stateless, passing the AppDomain and the key
 * "System_Collections_Generic_Queue_1_Int64_Binding_Enumerator" straight to
 * ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Collections_Generic_Queue_1_Int64_Binding_Enumerator_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Collections_Generic_Queue_1_Int64_Binding_Enumerator");
        }
    }
}
