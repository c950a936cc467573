/*
 * Passes the ILRuntime app domain and the name "BitOperator" to ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class BitOperator_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "BitOperator");
        }
    }
}
