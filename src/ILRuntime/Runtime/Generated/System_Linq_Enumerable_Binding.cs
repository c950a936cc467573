/*
 * Register only passes the given AppDomain and the key "System_Linq_Enumerable" to
 * ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Linq_Enumerable_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Linq_Enumerable");
        }
    }
}
