namespace ILRuntime.Runtime.Generated
{
    class LayerCulling_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "LayerCulling");
        }
    }
}
