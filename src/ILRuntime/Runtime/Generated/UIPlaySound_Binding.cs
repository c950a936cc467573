namespace ILRuntime.Runtime.Generated
{
    class UIPlaySound_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIPlaySound");
        }
    }
}
