namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_Events_UnityAction_1_StringBuilder_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UnityEngine_Events_UnityAction_1_StringBuilder");
        }
    }
}
