/*
 * Passes the AppDomain to ReflectionBinding.Register keyed by UnityEngine_MonoBehaviour and adds
 * nothing else.
 */
namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_MonoBehaviour_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UnityEngine_MonoBehaviour");
        }
    }
}
