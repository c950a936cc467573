/*
 * Holds three optional fields: an int in tag 1 and booleans in tags 2 and 3. Each property setter
 * stores the value and raises a private flag, and the matching Specified getter returns it. So
 * only assigned fields are written, and after decoding only fields present on the wire read as
 * specified.
 */
namespace Shark
{
    using ProtoBuf;

    //服务器向客户端广播登船申请结果/离船申请结果 
    [global::MessageAttribute((int)432)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_BoardTeamShip_Ret
    {
          
      public GC_BoardTeamShip_Ret() {}
        
      
        public int _TeamShipId;
        /// <summary>
        /// An optional int sent as a plain varint. Leaving it unset omits it entirely, which
        /// differs from sending 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TeamShipId", DataFormat = DataFormat.TwosComplement)]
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
        
      
        public bool _InTeamShip;
        /// <summary>
        /// Decoding sets InTeamShip through the property, so InTeamShipSpecified tells a received
        /// false apart from an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"InTeamShip", DataFormat = DataFormat.Default)]
        public bool InTeamShip
        {
            get { return _InTeamShip; }
            set
            {
                _InTeamShip = value;
                InTeamShipHasVal = true;
            }
        }
        public bool InTeamShipSpecified { get{ var val = InTeamShip; return InTeamShipHasVal;} }
        private bool InTeamShipHasVal = false;
        
      
        public bool _LeaderSend;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"LeaderSend", DataFormat = DataFormat.Default)]
        public bool LeaderSend
        {
            get { return _LeaderSend; }
            set
            {
                _LeaderSend = value;
                LeaderSendHasVal = true;
            }
        }
        public bool LeaderSendSpecified { get{ var val = LeaderSend; return LeaderSendHasVal;} }
        private bool LeaderSendHasVal = false;
    }
}
