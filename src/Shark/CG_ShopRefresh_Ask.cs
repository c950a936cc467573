/*
 * Holds a single int shop type id as protobuf-net field 1 and tracks whether it was set.
 */
using ProtoBuf;

namespace Shark {
    [Message(164)]
    [ProtoContract]
    public class CG_ShopRefresh_Ask {
        public int _ShopTypeId;
        [ProtoMember(1, IsRequired = true)]
        public int ShopTypeId {
            get { return this._ShopTypeId; }
            set {
                this._ShopTypeId = value;
                this.ShopTypeIdHasVal = true;
            }
        }

        public bool ShopTypeIdSpecified {
            get { var i = ShopTypeId; return this.ShopTypeIdHasVal; }
        }

        /// <summary>
        /// Starts false; only the ShopTypeId setter, which protobuf-net also calls while reading,
        /// makes it true.
        /// </summary>
        private bool ShopTypeIdHasVal = false;
    }
}
