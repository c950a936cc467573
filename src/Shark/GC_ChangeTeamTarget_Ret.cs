/*
 * Has the same four optional fields, names and tags as CG_ChangeTeamTarget_Ask, plus a repeated
 * 64-bit list in tag 5. The scalars use the same scheme of public field, setter-raised private
 * flag and Specified getter. The list has no flag and is written element by element. Builders set
 * only the scalars they mean to send and fill the list in place.
 */
namespace Shark
{
    using System.Collections.Generic;
    using ProtoBuf;

    //修改队伍目标应答
    [global::MessageAttribute((int)417)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ChangeTeamTarget_Ret
    {
          
      public GC_ChangeTeamTarget_Ret() {}
        
      
        public int _TargetId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TargetId", DataFormat = DataFormat.TwosComplement)]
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
        
      
        public int _MinLimit;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"MinLimit", DataFormat = DataFormat.TwosComplement)]
        public int MinLimit
        {
            get { return _MinLimit; }
            set
            {
                _MinLimit = value;
                MinLimitHasVal = true;
            }
        }
        public bool MinLimitSpecified { get{ var val = MinLimit; return MinLimitHasVal;} }
        private bool MinLimitHasVal = false;
        
      
        public int _MaxLimit;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"MaxLimit", DataFormat = DataFormat.TwosComplement)]
        public int MaxLimit
        {
            get { return _MaxLimit; }
            set
            {
                _MaxLimit = value;
                MaxLimitHasVal = true;
            }
        }
        public bool MaxLimitSpecified { get{ var val = MaxLimit; return MaxLimitHasVal;} }
        private bool MaxLimitHasVal = false;
        
      
        public bool _AutoMatch;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"AutoMatch", DataFormat = DataFormat.Default)]
        public bool AutoMatch
        {
            get { return _AutoMatch; }
            set
            {
                _AutoMatch = value;
                AutoMatchHasVal = true;
            }
        }
        public bool AutoMatchSpecified { get{ var val = AutoMatch; return AutoMatchHasVal;} }
        private bool AutoMatchHasVal = false;
        
      
        /// <summary>
        /// Not packed, so each id is written with its own tag, and an empty list writes nothing.
        /// Because the field starts as an empty list, it is never null unless replaced.
        /// protobuf-net adds decoded items to the existing list, so decoding into a reused instance
        /// keeps earlier ids.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"ClearApplicent", DataFormat = DataFormat.TwosComplement)]
        public List<long> ClearApplicent = new List<long>();
    }
}
