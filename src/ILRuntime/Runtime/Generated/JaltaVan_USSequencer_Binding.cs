namespace ILRuntime.Runtime.Generated
{
    class JaltaVan_USSequencer_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "JaltaVan_USSequencer");
        }
    }
}
