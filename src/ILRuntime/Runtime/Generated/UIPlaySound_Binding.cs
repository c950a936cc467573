namespace ILRuntime.Runtime.Generated
{
    class UIPlaySound_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The build holds no UIPlaySound and nothing in it uses one: nothing to bind.
        }
    }
}
