/*
 * Holds a single bool as optional protobuf-net field 1, with a flag for whether it was set.
 */
using ProtoBuf;

namespace Shark {
    [Message(169)]
    [ProtoContract]
    public class GC_ShopSell_Ret {
        public bool _sucessed;
        [ProtoMember(1, IsRequired = false)]
        public bool sucessed {
            get { return this._sucessed; }
            set {
                this._sucessed = value;
                this.sucessedHasVal = true;
            }
        }

        /// <summary>
        /// When the field is absent, both sucessed and this property read false.
        /// </summary>
        public bool sucessedSpecified {
            get { var i = sucessed; return this.sucessedHasVal; }
        }

        private bool sucessedHasVal = false;
    }
}
