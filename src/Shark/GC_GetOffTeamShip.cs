/*
 * A field-free protobuf-net contract whose body encodes to zero bytes.
 */
namespace Shark
{
    using ProtoBuf;

    //广播给客户端说明情况下船
    [global::MessageAttribute((int)434)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GetOffTeamShip
    {
          
      public GC_GetOffTeamShip() {}
        
    }
}
