namespace ILRuntime.Runtime.Generated
{
    class USSetLabel_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "USSetLabel");
        }
    }
}
