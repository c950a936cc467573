/*
 * Registers reflection-based redirections and field accessors for the type named
 * PhoneInfoLogicHelper.
 */
namespace ILRuntime.Runtime.Generated
{
    class PhoneInfoLogicHelper_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "PhoneInfoLogicHelper");
        }
    }
}
