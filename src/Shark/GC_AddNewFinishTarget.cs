/*
 * Carries one int target id as protobuf-net field 1, with a private flag that its setter raises.
 */
using ProtoBuf;

namespace Shark {
    [Message(153)]
    [ProtoContract]
    public class GC_AddNewFinishTarget {
        public int _TargetId;
        [ProtoMember(1, IsRequired = true)]
        public int TargetId {
            get { return this._TargetId; }
            set {
                this._TargetId = value;
                this.TargetIdHasVal = true;
            }
        }

        /// <summary>
        /// Reports that flag, so a TargetId of 0 that was set explicitly reads true here.
        /// </summary>
        public bool TargetIdSpecified {
            get { var i = TargetId; return this.TargetIdHasVal; }
        }

        private bool TargetIdHasVal = false;
    }
}
