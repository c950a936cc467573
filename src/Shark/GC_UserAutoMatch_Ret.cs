/*
 * Holds a single optional int whose tag is 2; no member has tag 1. An encoder writes TargetId only
 * after it is assigned through the property.
 */
namespace Shark
{
    using ProtoBuf;

    //自动匹配应答
    [global::MessageAttribute((int)424)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_UserAutoMatch_Ret
    {
          
      public GC_UserAutoMatch_Ret() {}
        
      
        public int _TargetId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"TargetId", DataFormat = DataFormat.TwosComplement)]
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
