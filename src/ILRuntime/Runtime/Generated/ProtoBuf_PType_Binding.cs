/*
 * Registers reflection-based redirections and field accessors for the type named ProtoBuf_PType.
 */
namespace ILRuntime.Runtime.Generated
{
    class ProtoBuf_PType_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "ProtoBuf_PType");
        }
    }
}
