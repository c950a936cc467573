/*
 * Registers reflection-based redirections and field accessors for the type named
 * PushNotificationConnector.
 */
namespace ILRuntime.Runtime.Generated
{
    class PushNotificationConnector_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "PushNotificationConnector");
        }
    }
}
