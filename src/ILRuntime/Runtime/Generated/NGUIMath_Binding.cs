/*
 * Registers reflection-based redirections and field accessors for the type named NGUIMath.
 */
namespace ILRuntime.Runtime.Generated
{
    class NGUIMath_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "NGUIMath");
        }
    }
}
