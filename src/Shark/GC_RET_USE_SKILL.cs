/*
 * Protobuf message with three required ints, skillId, senderId and TargetId, plus optional
 * skillfailType and skillname. Setters raise private flags that the Specified properties report,
 * and skillname is the only member whose check also tests the value.
 */
using ProtoBuf;
namespace Shark
{
    [global::MessageAttribute(37)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_RET_USE_SKILL
    {
        
        public int _skillId;
        private bool skillIdHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int skillId
        {
          get { return _skillId; }
          set { _skillId = value; skillIdHasVal = true; }
        }
        public bool skillIdSpecified {get { var __throw_away = skillId; return skillIdHasVal; }}
        public int _senderId;
        private bool senderIdHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int senderId
        {
          get { return _senderId; }
          set { _senderId = value; senderIdHasVal = true; }
        }
        public bool senderIdSpecified {get { var __throw_away = senderId; return senderIdHasVal; }}
        public int _TargetId;
        private bool TargetIdHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int TargetId
        {
          get { return _TargetId; }
          set { _TargetId = value; TargetIdHasVal = true; }
        }
        public bool TargetIdSpecified {get { var __throw_away = TargetId; return TargetIdHasVal; }}
        /// <summary>
        /// skillfailType is field 4 and not required; skillfailTypeSpecified tells an assigned 0
        /// from an unset one.
        /// </summary>
        public int _skillfailType;
        private bool skillfailTypeHasVal = false;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int skillfailType
        {
          get { return _skillfailType; }
          set { _skillfailType = value; skillfailTypeHasVal = true; }
        }
        public bool skillfailTypeSpecified {get { var __throw_away = skillfailType; return skillfailTypeHasVal; }}
        /// <summary>
        /// skillname is the only reference-type field; as a length-delimited string under key (5
        /// &lt;&lt; 3) | 2 = 42, a 3-byte UTF-8 name costs 5 bytes.
        /// </summary>
        public string _skillname;
        private bool skillnameHasVal = false;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public string skillname
        {
          get { return _skillname; }
          set { _skillname = value; skillnameHasVal = true; }
        }
        /// <summary>
        /// skillnameSpecified is false whenever skillname is null, even right after the setter
        /// assigned null, so a null name counts as unset.
        /// </summary>
        public bool skillnameSpecified {get { return (skillname != null) && skillnameHasVal; }}
    }
}
