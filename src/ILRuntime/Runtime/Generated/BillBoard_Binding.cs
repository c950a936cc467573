/*
 * Passes the ILRuntime app domain and the name "BillBoard" to ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class BillBoard_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "BillBoard");
        }
    }
}
