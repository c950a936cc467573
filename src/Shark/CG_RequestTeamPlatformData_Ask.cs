/*
 * Holds a single required int in tag 1. Assign TargetId through the property so that
 * TargetIdSpecified turns true; the default 0 alone leaves it false.
 */
namespace Shark
{
    using ProtoBuf;

    //请求组队市场 
    [global::MessageAttribute((int)418)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestTeamPlatformData_Ask
    {
          
      public CG_RequestTeamPlatformData_Ask() {}
        
      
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
