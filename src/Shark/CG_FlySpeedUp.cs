/*
 * Wraps a single bool as protobuf-net field 1, with a private flag that records whether it was
 * assigned.
 */
using ProtoBuf;

namespace Shark {
    [Message(159)]
    [ProtoContract]
    public class CG_FlySpeedUp {
        public bool _IsSpeedUp;
        [ProtoMember(1, IsRequired = true)]
        public bool IsSpeedUp {
            get { return this._IsSpeedUp; }
            set {
                this._IsSpeedUp = value;
                this.IsSpeedUpHasVal = true;
            }
        }

        /// <summary>
        /// Reads false until the setter runs; assigning false still makes this true.
        /// </summary>
        public bool IsSpeedUpSpecified {
            get { var i = IsSpeedUp; return this.IsSpeedUpHasVal; }
        }

        private bool IsSpeedUpHasVal = false;
    }
}
