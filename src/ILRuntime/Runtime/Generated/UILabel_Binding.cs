/*
 * Hands the AppDomain to ReflectionBinding.Register under the fixed key UILabel, nothing else.
 */
namespace ILRuntime.Runtime.Generated
{
    class UILabel_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UILabel");
        }
    }
}
