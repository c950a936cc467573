/*
 * Registers reflection-based redirections and field accessors for the type named
 * ProtoNetSerializeHelper.
 */
namespace ILRuntime.Runtime.Generated
{
    class ProtoNetSerializeHelper_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "ProtoNetSerializeHelper");
        }
    }
}
