/*
 * Register only passes the given AppDomain and the key "System_IO_StreamWriter" to
 * ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_IO_StreamWriter_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_IO_StreamWriter");
        }
    }
}
