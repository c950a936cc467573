/*
 * Passes the AppDomain to ReflectionBinding.Register with the fixed key TweenCombatText and
 * returns.
 */
namespace ILRuntime.Runtime.Generated
{
    class TweenCombatText_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "TweenCombatText");
        }
    }
}
