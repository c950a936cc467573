/*
 * Holds a single required int in tag 1. Only assignment through TargetId marks it specified, so
 * code that builds the message must use the property rather than the public field.
 */
namespace Shark
{
    using ProtoBuf;

    //请求自动匹配
    [global::MessageAttribute((int)423)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_UserAutoMatch
    {
          
      public CG_UserAutoMatch() {}
        
      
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
