/*
 * Registers reflection-based redirections and field accessors for the type named PinchGesture.
 */
namespace ILRuntime.Runtime.Generated
{
    class PinchGesture_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "PinchGesture");
        }
    }
}
