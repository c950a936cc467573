/*
 * Registers reflection-based redirections and field accessors for the type named NGUIText.
 */
namespace ILRuntime.Runtime.Generated
{
    class NGUIText_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "NGUIText");
        }
    }
}
