/*
 * Holds a single int as field 1 under Message number 150 and tracks whether it was assigned.
 */
using ProtoBuf;

namespace Shark {
    [Message(150)]
    [ProtoContract]
    public class GC_AddTmpSkill {
        public int _SkillExId;
        /// <summary>
        /// 临时技能Id
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int SkillExId {
            get { return this._SkillExId; }
            set {
                this._SkillExId = value;
                this.SkillExIdHasVal = true;
            }
        }

        /// <summary>
        /// False on construction; the SkillExId setter flips it, whether the caller or protobuf-net
        /// during reading uses it.
        /// </summary>
        public bool SkillExIdSpecified {
            get { var i = SkillExId; return this.SkillExIdHasVal; }
        }

        private bool SkillExIdHasVal = false;
    }
}
