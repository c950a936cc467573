/*
 * Registers AndroidFuction with the AppDomain through ReflectionBinding.Register by name.
 */
namespace ILRuntime.Runtime.Generated
{
    class AndroidFuction_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "AndroidFuction");
        }
    }
}
