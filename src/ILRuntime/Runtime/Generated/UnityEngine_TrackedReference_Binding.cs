namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_TrackedReference_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The build holds no UnityEngine_TrackedReference and nothing in it uses one: nothing to bind.
        }
    }
}
