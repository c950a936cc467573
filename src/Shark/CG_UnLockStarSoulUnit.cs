/*
 * Carries one int Id as protobuf-net field 1 under Message number 145, with an assignment flag.
 */
using ProtoBuf;

namespace Shark {
    [Message(145)]
    [ProtoContract]
    public class CG_UnLockStarSoulUnit {
        public int _Id;
        [ProtoMember(1, IsRequired = true)]
        public int Id {
            get { return this._Id; }
            set {
                this._Id = value;
                this.IdHasVal = true;
            }
        }

        /// <summary>
        /// True only after Id is assigned through its setter, whatever the value.
        /// </summary>
        public bool IdSpecified {
            get { var i = Id; return this.IdHasVal; }
        }

        private bool IdHasVal = false;
    }
}
