namespace ILRuntime.Runtime.Generated
{
    class System_Collections_Generic_Dictionary_2_Int32_CoroutineAdapter_Binding_Adaptor_Binding_KeyCollection_Binding_Enumerator_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The build holds no System_Collections_Generic_Dictionary_2_Int32_CoroutineAdapter_Binding_Adaptor_Binding_KeyCollection_Binding_Enumerator and nothing in it uses one: nothing to bind.
        }
    }
}
