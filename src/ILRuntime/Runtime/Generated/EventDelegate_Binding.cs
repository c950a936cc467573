/*
 * Passes the ILRuntime app domain and the name "EventDelegate" to ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class EventDelegate_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "EventDelegate");
        }
    }
}
