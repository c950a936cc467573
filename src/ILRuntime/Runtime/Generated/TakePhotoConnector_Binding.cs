/*
 * Calls ReflectionBinding.Register with the caller's AppDomain and the fixed key
 * TakePhotoConnector, then returns.
 */
namespace ILRuntime.Runtime.Generated
{
    class TakePhotoConnector_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "TakePhotoConnector");
        }
    }
}
