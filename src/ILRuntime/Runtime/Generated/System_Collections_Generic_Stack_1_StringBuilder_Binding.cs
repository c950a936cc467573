/*
 * Register forwards the given AppDomain and the key
 * "System_Collections_Generic_Stack_1_StringBuilder" to ReflectionBinding.Register and does
 * nothing else.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Collections_Generic_Stack_1_StringBuilder_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Collections_Generic_Stack_1_StringBuilder");
        }
    }
}
