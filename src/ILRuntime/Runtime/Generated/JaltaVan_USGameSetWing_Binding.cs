namespace ILRuntime.Runtime.Generated
{
    class JaltaVan_USGameSetWing_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "JaltaVan_USGameSetWing");
        }
    }
}
