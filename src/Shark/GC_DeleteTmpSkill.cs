/*
 * Carries one int SkillExId as protobuf-net field 1, with a flag that notes whether it was
 * assigned.
 */
using ProtoBuf;

namespace Shark {
    [Message(151)]
    [ProtoContract]
    public class GC_DeleteTmpSkill {
        public int _SkillExId;
        [ProtoMember(1, IsRequired = true)]
        public int SkillExId {
            get { return this._SkillExId; }
            set {
                this._SkillExId = value;
                this.SkillExIdHasVal = true;
            }
        }

        /// <summary>
        /// True after any SkillExId assignment, including an assignment of 0.
        /// </summary>
        public bool SkillExIdSpecified {
            get { var i = SkillExId; return this.SkillExIdHasVal; }
        }

        private bool SkillExIdHasVal = false;
    }
}
