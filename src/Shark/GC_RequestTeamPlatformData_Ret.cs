/*
 * Pairs a required int in tag 1 with a repeated list of nested TeamInfo messages in tag 2. The int
 * follows the setter-and-flag scheme. The list starts empty, has no flag, and is written as one
 * embedded message per element, so an empty list adds no bytes.
 */
namespace Shark
{
    using System.Collections.Generic;
    using ProtoBuf;

    //组队市场数据
    [global::MessageAttribute((int)420)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_RequestTeamPlatformData_Ret
    {
          
      public GC_RequestTeamPlatformData_Ret() {}
        
      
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
        
      
        [global::ProtoBuf.ProtoMember(2, Name=@"TeamData", DataFormat = DataFormat.Default)]
        public List<TeamInfo> TeamData = new List<TeamInfo>();
    }
}
