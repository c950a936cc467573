namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_Rigidbody_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UnityEngine_Rigidbody");
        }
    }
}
