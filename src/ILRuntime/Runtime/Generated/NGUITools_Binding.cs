/*
 * Registers reflection-based redirections and field accessors for the type named NGUITools.
 */
namespace ILRuntime.Runtime.Generated
{
    class NGUITools_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "NGUITools");
        }
    }
}
