/*
 * Calls ReflectionBinding.Register with the AppDomain and the key UILabel_Array2, then returns.
 */
namespace ILRuntime.Runtime.Generated
{
    class UILabel_Array2_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UILabel_Array2");
        }
    }
}
