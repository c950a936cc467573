/*
 * Holds a required int in tag 1 followed by three optional parameters in tags 2 to 4: a boolean, a
 * 64-bit integer and a string. Each uses a public field, a private flag raised by its setter and a
 * Specified getter. A sender assigns only the parameters it needs, and a receiver can test each
 * Specified getter to see which arrived.
 */
namespace Shark
{
    using ProtoBuf;

    //队伍消息
    [global::MessageAttribute((int)425)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_TeamResult
    {
          
      public GC_TeamResult() {}
        
      
        public int _Result;
        /// <summary>
        /// For an int, DataFormat.Default is the ordinary varint, so this encodes the same as
        /// TwosComplement.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = DataFormat.Default)]
        public int Result
        {
            get { return _Result; }
            set
            {
                _Result = value;
                ResultHasVal = true;
            }
        }
        public bool ResultSpecified { get{ var val = this.Result; return ResultHasVal;} }
        private bool ResultHasVal = false;
        
      
        public bool _ParamBool;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ParamBool", DataFormat = DataFormat.Default)]
        public bool ParamBool
        {
            get { return _ParamBool; }
            set
            {
                _ParamBool = value;
                ParamBoolHasVal = true;
            }
        }
        public bool ParamBoolSpecified { get{ var val = ParamBool; return ParamBoolHasVal;} }
        private bool ParamBoolHasVal = false;
        
      
        public long _ParamLong;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ParamLong", DataFormat = DataFormat.TwosComplement)]
        public long ParamLong
        {
            get { return _ParamLong; }
            set
            {
                _ParamLong = value;
                ParamLongHasVal = true;
            }
        }
        public bool ParamLongSpecified { get{ var val = ParamLong; return ParamLongHasVal;} }
        private bool ParamLongHasVal = false;
        
      
        public string _ParamString;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ParamString", DataFormat = DataFormat.Default)]
        public string ParamString
        {
            get { return _ParamString; }
            set
            {
                _ParamString = value;
                ParamStringHasVal = true;
            }
        }
        /// <summary>
        /// Null fails this check even after assignment, so setting ParamString to null keeps tag 4
        /// out of the message, while any non-null string is written.
        /// </summary>
        public bool ParamStringSpecified { get{ var val = ParamString; return ParamString!=null && ParamStringHasVal;} }
        private bool ParamStringHasVal = false;
    }
}
