namespace ILRuntime.Runtime.Generated
{
    class ProUIButton_Binding_VoidDelegate_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "ProUIButton_Binding_VoidDelegate");
        }
    }
}
