namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_CombineInstance_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The build holds no UnityEngine_CombineInstance and nothing in it uses one: nothing to bind.
        }
    }
}
