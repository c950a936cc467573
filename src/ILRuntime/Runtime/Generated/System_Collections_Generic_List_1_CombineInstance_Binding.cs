namespace ILRuntime.Runtime.Generated
{
    class System_Collections_Generic_List_1_CombineInstance_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The build holds no System_Collections_Generic_List_1_CombineInstance and nothing in it uses one: nothing to bind.
        }
    }
}
