/*
 * Holds three fields: two required ints in tags 1 and 2 and an optional boolean in tag 3. Each is
 * stored in a public field plus a private flag that only the property setter raises. The Specified
 * getters return those flags, which protobuf-net reads when deciding what to write.
 */
namespace Shark
{
    using ProtoBuf;

    //服务器向客户端通知，允许还是不允许请求 
    //1.新增加一个自动接收标志，如果是自动，那么当有人申请登船的时候，就自动发送登船请求应答
    [global::MessageAttribute((int)430)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_AskBoardTeamShip
    {
          
      public GC_AskBoardTeamShip() {}
        
      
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
        
      
        public int _LeaderObjId;
        /// <summary>
        /// Sent as a plain varint like TeamShipId; a value of 0 is still marked specified once
        /// assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LeaderObjId", DataFormat = DataFormat.TwosComplement)]
        public int LeaderObjId
        {
            get { return _LeaderObjId; }
            set
            {
                _LeaderObjId = value;
                LeaderObjIdHasVal = true;
            }
        }
        public bool LeaderObjIdSpecified { get{ var val = LeaderObjId; return LeaderObjIdHasVal;} }
        private bool LeaderObjIdHasVal = false;
        
      
        public bool _IsAutoAccept;
        /// <summary>
        /// A message that omits tag 3 and one that carries false both decode to false here; only
        /// IsAutoAcceptSpecified tells them apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"IsAutoAccept", DataFormat = DataFormat.Default)]
        public bool IsAutoAccept
        {
            get { return _IsAutoAccept; }
            set
            {
                _IsAutoAccept = value;
                IsAutoAcceptHasVal = true;
            }
        }
        public bool IsAutoAcceptSpecified { get{ var val = IsAutoAccept; return IsAutoAcceptHasVal;} }
        private bool IsAutoAcceptHasVal = false;
    }
}
