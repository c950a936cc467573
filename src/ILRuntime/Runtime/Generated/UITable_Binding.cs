/*
 * Calls ReflectionBinding.Register with the given AppDomain and the fixed key UITable.
 */
namespace ILRuntime.Runtime.Generated
{
    class UITable_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UITable");
        }
    }
}
