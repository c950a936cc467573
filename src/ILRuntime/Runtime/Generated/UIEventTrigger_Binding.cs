/*
 * Hands the AppDomain to ReflectionBinding.Register under the fixed key UIEventTrigger and
 * returns.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIEventTrigger_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIEventTrigger");
        }
    }
}
