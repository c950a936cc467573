/*
 * Protobuf message with two required ints, CDTimeId (field 1) and CDTime (field 2); their setters
 * raise private flags that CDTimeIdSpecified and CDTimeSpecified report.
 */
using ProtoBuf;
namespace Shark
{
    [global::MessageAttribute(36)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_CDTIME_UPDATE
    {
        
        public int _CDTimeId;
        private bool CDTimeIdHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int CDTimeId
        {
          get { return _CDTimeId; }
          set { _CDTimeId = value; CDTimeIdHasVal = true; }
        }
        public bool CDTimeIdSpecified {get { var __throw_away = CDTimeId; return CDTimeIdHasVal; }}
        /// <summary>
        /// CDTime is a plain varint int, so 0 to 127 encode in one byte and any negative value in
        /// ten.
        /// </summary>
        public int _CDTime;
        private bool CDTimeHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int CDTime
        {
          get { return _CDTime; }
          set { _CDTime = value; CDTimeHasVal = true; }
        }
        public bool CDTimeSpecified {get { var __throw_away = CDTime; return CDTimeHasVal; }}
    }
}
