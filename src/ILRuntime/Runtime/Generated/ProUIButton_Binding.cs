/*
 * Registers reflection-based redirections and field accessors for the type named ProUIButton.
 */
namespace ILRuntime.Runtime.Generated
{
    class ProUIButton_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "ProUIButton");
        }
    }
}
