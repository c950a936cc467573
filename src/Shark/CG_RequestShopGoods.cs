/*
 * Sends one int shop id as protobuf-net field 1; ShopIdSpecified turns true only once the ShopId
 * setter has run.
 */
using ProtoBuf;

namespace Shark {
    [Message(161)]
    [ProtoContract]
    public class CG_RequestShopGoods {
        /// <summary>
        /// Writing this field directly skips the flag, so ShopIdSpecified stays false.
        /// </summary>
        public int _ShopId;
        [ProtoMember(1, IsRequired = true)]
        public int ShopId {
            get { return this._ShopId; }
            set {
                this._ShopId = value;
                this.ShopIdHasVal = true;
            }
        }

        public bool ShopIdSpecified {
            get { var i = ShopId; return this.ShopIdHasVal; }
        }

        private bool ShopIdHasVal = false;
    }
}
