/*
 * Register passes the AppDomain and a hard-coded key to ReflectionBinding.Register and does
 * nothing else.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Collections_Generic_Dictionary_2_UInt64_Byte_Array_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Collections_Generic_Dictionary_2_UInt64_Byte_Array");
        }
    }
}
