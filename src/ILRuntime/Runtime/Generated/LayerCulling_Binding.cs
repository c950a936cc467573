namespace ILRuntime.Runtime.Generated
{
    class LayerCulling_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The build holds no LayerCulling and nothing in it uses one: nothing to bind.
        }
    }
}
