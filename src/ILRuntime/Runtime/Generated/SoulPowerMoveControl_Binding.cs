/*
 * Passes the ILRuntime app domain and the string name "SoulPowerMoveControl" to
 * ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class SoulPowerMoveControl_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "SoulPowerMoveControl");
        }
    }
}
