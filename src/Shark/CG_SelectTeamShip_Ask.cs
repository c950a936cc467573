/*
 * Holds one required int, TeamShipId, in tag 1 as a plain varint. Its setter raises the flag that
 * TeamShipIdSpecified reports, while writing _TeamShipId directly leaves that flag false.
 */
namespace Shark
{
    using ProtoBuf;

    //客户端选中同舟共济房间
    [global::MessageAttribute((int)427)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_SelectTeamShip_Ask
    {
          
      public CG_SelectTeamShip_Ask() {}
        
      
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
