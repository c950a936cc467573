/*
 * Holds one required int in tag 1. The setter stores it and raises the private flag that
 * TargetIdSpecified returns, so a new instance reports it unset until assigned.
 */
namespace Shark
{
    using ProtoBuf;

    //请求组队文字信息
    [global::MessageAttribute((int)421)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestTeamCountInfo_Ask
    {
          
      public CG_RequestTeamCountInfo_Ask() {}
        
      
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
    }
}
