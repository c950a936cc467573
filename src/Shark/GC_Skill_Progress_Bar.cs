/*
 * Carries three required ints for protobuf-net: SkillId, ProgressId and ObjId as fields 1 to 3.
 * Each setter writes its public backing field and raises a private flag, which the matching
 * Specified property returns. As a result, each of the three can be checked for assignment on its
 * own.
 */
using ProtoBuf;

namespace Shark {
    [Message(149)]
    [ProtoContract]
    public class GC_Skill_Progress_Bar {
        public int _SkillId;
        public int _ProgressId;
        public int _ObjId;
        [ProtoMember(1, IsRequired = true)]
        public int SkillId {
            get { return this._SkillId; }
            set {
                this._SkillId = value;
                this.SkillIdHasVal = true;
            }
        }

        public bool SkillIdSpecified {
            get { var i = SkillId; return this.SkillIdHasVal; }
        }

        [ProtoMember(2, IsRequired = true)]
        public int ProgressId {
            get { return this._ProgressId; }
            set {
                this._ProgressId = value;
                this.ProgressIdHasVal = true;
            }
        }

        public bool ProgressIdSpecified {
            get { var i = ProgressId; return this.ProgressIdHasVal; }
        }

        /// <summary>
        /// Field 3; the tag number, not the position in source, fixes its place on the wire.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int ObjId {
            get { return this._ObjId; }
            set {
                this._ObjId = value;
                this.ObjIdHasVal = true;
            }
        }

        public bool ObjIdSpecified {
            get { var i = ObjId; return this.ObjIdHasVal; }
        }

        /// <summary>
        /// The flags start false and flip only in the setters.
        /// </summary>
        private bool SkillIdHasVal = false;
        private bool ProgressIdHasVal = false;
        private bool ObjIdHasVal = false;
    }
}
