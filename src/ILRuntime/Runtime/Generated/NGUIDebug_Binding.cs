namespace ILRuntime.Runtime.Generated
{
    class NGUIDebug_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The build holds no NGUIDebug and nothing in it uses one: nothing to bind.
        }
    }
}
