/*
 * Hands the AppDomain to ReflectionBinding.Register under the fixed key UICenterOnChild, nothing
 * else.
 */
namespace ILRuntime.Runtime.Generated
{
    class UICenterOnChild_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UICenterOnChild");
        }
    }
}
