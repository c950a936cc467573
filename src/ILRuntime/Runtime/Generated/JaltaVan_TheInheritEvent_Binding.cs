namespace ILRuntime.Runtime.Generated
{
    class JaltaVan_TheInheritEvent_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "JaltaVan_TheInheritEvent");
        }
    }
}
