/*
 * Registers by reflection the type whose mangled name is Shark_OcWatchDog.
 */
namespace ILRuntime.Runtime.Generated
{
    class OcWatchDog_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "Shark_OcWatchDog");
        }
    }
}
