/*
 * Registers reflection-based redirections and field accessors for the type named PhysicHelper.
 */
namespace ILRuntime.Runtime.Generated
{
    class PhysicHelper_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "PhysicHelper");
        }
    }
}
