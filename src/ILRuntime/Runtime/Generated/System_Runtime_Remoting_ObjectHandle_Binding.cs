/*
 * Forwards the AppDomain to ReflectionBinding.Register using System_Runtime_Remoting_ObjectHandle,
 * the class name with "_Binding" dropped, as key.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Runtime_Remoting_ObjectHandle_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Runtime_Remoting_ObjectHandle");
        }
    }
}
