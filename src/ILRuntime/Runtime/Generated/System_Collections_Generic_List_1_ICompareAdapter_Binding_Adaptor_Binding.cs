namespace ILRuntime.Runtime.Generated
{
    class System_Collections_Generic_List_1_ICompareAdapter_Binding_Adaptor_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Collections_Generic_List_1_ICompareAdapter_Binding_Adaptor");
        }
    }
}
