/*
 * Holds four optional fields in tags 1 to 4. Each field has a public backing field and a private
 * flag that only its property setter raises. Each XxxSpecified getter returns that flag, and
 * protobuf-net checks it before writing the field. A caller sets only the properties it wants
 * sent, and the rest stay out of the message.
 */
namespace Shark
{
    using ProtoBuf;

    //请求修改队伍目标
    [global::MessageAttribute((int)416)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ChangeTeamTarget_Ask
    {
          
      public CG_ChangeTeamTarget_Ask() {}
        
      
        /// <summary>
        /// Writing _TargetId directly skips the flag, so TargetIdSpecified stays false and the
        /// value is left out.
        /// </summary>
        public int _TargetId;
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative value such as -1 costs ten bytes on
        /// the wire while 5 costs one.
        /// </summary>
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
        /// <summary>
        /// On decode, protobuf-net assigns through the setter, so a received field marks
        /// AutoMatchSpecified true, even when its value is false.
        /// </summary>
        public bool AutoMatchSpecified { get{ var val = AutoMatch; return AutoMatchHasVal;} }
        private bool AutoMatchHasVal = false;
    }
}
