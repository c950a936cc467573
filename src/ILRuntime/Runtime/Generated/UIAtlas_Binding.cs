/*
 * Hands the AppDomain to ReflectionBinding.Register under the fixed key UIAtlas, then returns.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIAtlas_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIAtlas");
        }
    }
}
