/*
 * Serializes message 1407, which pairs a required long PlayerGuid with OwnSkills, a repeated list
 * of SMDSkill entries.
 */
using System.Collections.Generic;
namespace Shark
{
    [global::MessageAttribute((ushort)1407)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ChickFightSkillUp
    {
        public long _PlayerGuid;
        /// <summary>
        /// PlayerGuid is tag 2 even though it is declared first, because wire identity comes from
        /// the tag number and not from member order in the class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PlayerGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long PlayerGuid
        {
            get { return _PlayerGuid; }
            set {
                _PlayerGuid = value;
                this.PlayerGuidHasVal = true;
            }
        }
        public bool PlayerGuidSpecified{
            get{
                var v = this.PlayerGuid;
                return this.PlayerGuidHasVal;
            }
        }
        bool PlayerGuidHasVal = false;
            
        /// <summary>
        /// The list starts empty, and a message with no skills writes no field 1 at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"OwnSkills", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Shark.SMDSkill> OwnSkills = new global::System.Collections.Generic.List<Shark.SMDSkill>();
    }
}
