/*
 * Passes the given AppDomain to ReflectionBinding.Register with the key UIGrid, nothing more.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIGrid_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIGrid");
        }
    }
}
