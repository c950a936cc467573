/*
 * Holds one int Result as required protobuf-net field 1, with a flag that its setter raises.
 */
using ProtoBuf;

namespace Shark {
    [Message(165)]
    [ProtoContract]
    public class GC_ShopRefresh_Ret {
        public int _Result;
        [ProtoMember(1, IsRequired = true)]
        public int Result {
            get { return this._Result; }
            set {
                this._Result = value;
                this.ResultHasVal = true;
            }
        }

        /// <summary>
        /// False while Result is still the default 0 and has never been assigned.
        /// </summary>
        public bool ResultSpecified {
            get { var i = Result; return this.ResultHasVal; }
        }

        private bool ResultHasVal = false;
    }
}
