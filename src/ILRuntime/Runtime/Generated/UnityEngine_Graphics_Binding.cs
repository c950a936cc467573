/*
 * Passes the AppDomain to ReflectionBinding.Register with the fixed key UnityEngine_Graphics, then
 * returns.
 */
namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_Graphics_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UnityEngine_Graphics");
        }
    }
}
