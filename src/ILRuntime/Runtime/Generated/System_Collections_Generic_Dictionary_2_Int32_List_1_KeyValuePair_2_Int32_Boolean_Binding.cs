/*
 * Forwards the app domain and a literal key to ReflectionBinding.Register; the key is the class
 * name without its final "_Binding", and the class keeps no state.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Collections_Generic_Dictionary_2_Int32_List_1_KeyValuePair_2_Int32_Boolean_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Collections_Generic_Dictionary_2_Int32_List_1_KeyValuePair_2_Int32_Boolean");
        }
    }
}
