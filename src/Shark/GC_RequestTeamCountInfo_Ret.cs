/*
 * Holds three required ints in tags 1 to 3. Each is kept in a public field with a private flag
 * that its setter raises and its Specified getter returns. A fully built instance assigns all
 * three properties; any left unassigned keep the value 0 and a false Specified.
 */
namespace Shark
{
    using ProtoBuf;

    //组队文字信息应答
    [global::MessageAttribute((int)422)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_RequestTeamCountInfo_Ret
    {
          
      public GC_RequestTeamCountInfo_Ret() {}
        
      
        public int _TargetId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"TargetId", DataFormat = DataFormat.TwosComplement)]
        public int TargetId
        {
            get { return _TargetId; }
            set
            {
                _TargetId = value;
                TargetIdHasVal = true;
            }
        }
        public bool TargetIdSpecified { get{ var val = TargetId; return TargetIdHasVal;} }
        private bool TargetIdHasVal = false;
        
      
        public int _LeaderCount;
        /// <summary>
        /// Sent as a plain varint: a count of 127 fits one byte and 128 needs two, so larger counts
        /// grow the message slightly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LeaderCount", DataFormat = DataFormat.TwosComplement)]
        public int LeaderCount
        {
            get { return _LeaderCount; }
            set
            {
                _LeaderCount = value;
                LeaderCountHasVal = true;
            }
        }
        public bool LeaderCountSpecified { get{ var val = LeaderCount; return LeaderCountHasVal;} }
        private bool LeaderCountHasVal = false;
        
      
        public int _UserCount;
        /// <summary>
        /// The class computes nothing; both counts are just stored as assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"UserCount", DataFormat = DataFormat.TwosComplement)]
        public int UserCount
        {
            get { return _UserCount; }
            set
            {
                _UserCount = value;
                UserCountHasVal = true;
            }
        }
        public bool UserCountSpecified { get{ var val = UserCount; return UserCountHasVal;} }
        private bool UserCountHasVal = false;
    }
}
