/*
 * Holds one required int, TeamShipId, in tag 1 as a plain varint. Only the property setter raises
 * the private flag that TeamShipIdSpecified returns, so direct writes to _TeamShipId stay
 * unspecified.
 */
namespace Shark
{
    using ProtoBuf;

    //广播客户端选中信息
    [global::MessageAttribute((int)428)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SelectTeamShip_Ret
    {
          
      public GC_SelectTeamShip_Ret() {}
        
      
        public int _TeamShipId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"TeamShipId", DataFormat = DataFormat.TwosComplement)]
        public int TeamShipId
        {
            get { return _TeamShipId; }
            set
            {
                _TeamShipId = value;
                TeamShipIdHasVal = true;
            }
        }
        public bool TeamShipIdSpecified { get{ var val = TeamShipId; return TeamShipIdHasVal;} }
        private bool TeamShipIdHasVal = false;
    }
}
