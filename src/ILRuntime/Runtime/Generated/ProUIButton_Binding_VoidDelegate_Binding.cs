namespace ILRuntime.Runtime.Generated
{
    class ProUIButton_Binding_VoidDelegate_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The build holds no ProUIButton_Binding_VoidDelegate and nothing in it uses one: nothing to bind.
        }
    }
}
