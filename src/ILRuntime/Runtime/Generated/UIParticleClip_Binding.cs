/*
 * Forwards the AppDomain to ReflectionBinding.Register with the fixed key UIParticleClip, then
 * returns.
 */
namespace ILRuntime.Runtime.Generated
{
    class UIParticleClip_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "UIParticleClip");
        }
    }
}
