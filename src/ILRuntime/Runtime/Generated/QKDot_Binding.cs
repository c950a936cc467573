/*
 * Registers reflection-based redirections and field accessors for the type named QKDot.
 */
namespace ILRuntime.Runtime.Generated
{
    class QKDot_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "QKDot");
        }
    }
}
