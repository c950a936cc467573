/*
 * Forwards the AppDomain to ReflectionBinding.Register, keyed by this class name minus "_Binding".
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Collections_Generic_ICollection_1_Vector3_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Collections_Generic_ICollection_1_Vector3");
        }
    }
}
