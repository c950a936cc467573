namespace ILRuntime.Runtime.Generated
{
    class PostProcessMono_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "PostProcessMono");
        }
    }
}
