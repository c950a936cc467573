namespace ILRuntime.Runtime.Generated
{
    class TablesLoadTask_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "TablesLoadTask");
        }
    }
}
