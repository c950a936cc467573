namespace ILRuntime.Runtime.Generated
{
    class USSetLabel_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The build holds no USSetLabel and nothing in it uses one: nothing to bind.
        }
    }
}
