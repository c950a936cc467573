namespace ILRuntime.Runtime.Generated
{
    class TablesLoadTask_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The build holds no TablesLoadTask and nothing in it uses one: nothing to bind.
        }
    }
}
