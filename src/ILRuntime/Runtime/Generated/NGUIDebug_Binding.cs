namespace ILRuntime.Runtime.Generated
{
    class NGUIDebug_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "NGUIDebug");
        }
    }
}
