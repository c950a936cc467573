namespace ILRuntime.Runtime.Generated
{
    class UIPanelResetHelper_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The build holds no UIPanelResetHelper and nothing in it uses one: nothing to bind.
        }
    }
}
