/*
 * Carries one int result code, nResult, as protobuf-net field 1, with a flag for whether it was
 * set.
 */
using ProtoBuf;

namespace Shark {
    [Message(158)]
    [ProtoContract]
    public class GC_OptResult {
        public int _nResult;
        [ProtoMember(1, IsRequired = true)]
        public int nResult {
            get { return this._nResult; }
            set {
                this._nResult = value;
                this.nResultHasVal = true;
            }
        }

        /// <summary>
        /// False, with nResult at 0, until the setter runs; true even when 0 is assigned.
        /// </summary>
        public bool nResultSpecified {
            get { var i = nResult; return this.nResultHasVal; }
        }

        private bool nResultHasVal = false;
    }
}
