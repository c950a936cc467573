/*
 * Register only passes the AppDomain and the key "System_IO_File" to ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_IO_File_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_IO_File");
        }
    }
}
