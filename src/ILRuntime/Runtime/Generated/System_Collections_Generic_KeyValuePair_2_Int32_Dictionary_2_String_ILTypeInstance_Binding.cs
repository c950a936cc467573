/*
 * Register makes a single ReflectionBinding.Register call with the AppDomain and a literal key
 * equal to this class name minus its final "_Binding".
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Collections_Generic_KeyValuePair_2_Int32_Dictionary_2_String_ILTypeInstance_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Collections_Generic_KeyValuePair_2_Int32_Dictionary_2_String_ILTypeInstance");
        }
    }
}
