namespace ILRuntime.Runtime.Generated
{
    class UIPanelResetHelper_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIPanelResetHelper");
        }
    }
}
