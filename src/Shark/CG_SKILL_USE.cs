/*
 * Protobuf message with two required ints, skillId (field 1) and targetId (field 2), each backed
 * by a public field plus a flag that only its property setter raises.
 */
using ProtoBuf;
namespace Shark
{
    [global::MessageAttribute(35)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_SKILL_USE
    {
        
        /// <summary>
        /// Setting _skillId or _targetId directly leaves skillIdSpecified or targetIdSpecified
        /// false.
        /// </summary>
        public int _skillId;
        private bool skillIdHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int skillId
        {
          get { return _skillId; }
          set { _skillId = value; skillIdHasVal = true; }
        }
        public bool skillIdSpecified {get { var __throw_away = skillId; return skillIdHasVal; }}
        public int _targetId;
        private bool targetIdHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int targetId
        {
          get { return _targetId; }
          set { _targetId = value; targetIdHasVal = true; }
        }
        public bool targetIdSpecified {get { var __throw_away = targetId; return targetIdHasVal; }}
    }
}
