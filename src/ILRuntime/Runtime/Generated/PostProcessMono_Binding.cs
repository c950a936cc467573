namespace ILRuntime.Runtime.Generated
{
    class PostProcessMono_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The build holds no PostProcessMono and nothing in it uses one: nothing to bind.
        }
    }
}
