/*
 * Register only passes the given AppDomain and the key "System_Int32_Array2" to
 * ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Int32_Array2_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Int32_Array2");
        }
    }
}
