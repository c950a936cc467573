/*
 * An empty protobuf-net contract with no fields, so an instance encodes to a zero-byte body.
 */
namespace Shark
{
    using ProtoBuf;

    //客户端发通知发起离开船舵
    [global::MessageAttribute((int)433)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestGetOffTeamShip
    {
          
      public CG_RequestGetOffTeamShip() {}
        
    }
}
