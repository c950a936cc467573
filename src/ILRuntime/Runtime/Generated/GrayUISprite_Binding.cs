/*
 * Passes the ILRuntime app domain and the name "GrayUISprite" to ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class GrayUISprite_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "GrayUISprite");
        }
    }
}
