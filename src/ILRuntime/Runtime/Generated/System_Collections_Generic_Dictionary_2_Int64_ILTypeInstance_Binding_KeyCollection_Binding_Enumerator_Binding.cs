/*
 * Registers one entry by handing the AppDomain and a fixed key string to
 * ReflectionBinding.Register; the key is the class name without its last "_Binding".
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Collections_Generic_Dictionary_2_Int64_ILTypeInstance_Binding_KeyCollection_Binding_Enumerator_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Collections_Generic_Dictionary_2_Int64_ILTypeInstance_Binding_KeyCollection_Binding_Enumerator");
        }
    }
}
