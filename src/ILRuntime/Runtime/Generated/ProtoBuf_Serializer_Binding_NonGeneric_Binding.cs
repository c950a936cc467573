/*
 * Registers by reflection the nested type that ProtoBuf_Serializer_Binding_NonGeneric names under
 * ReflectionBinding's mangling.
 */
namespace ILRuntime.Runtime.Generated
{
    class ProtoBuf_Serializer_Binding_NonGeneric_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "ProtoBuf_Serializer_Binding_NonGeneric");
        }
    }
}
