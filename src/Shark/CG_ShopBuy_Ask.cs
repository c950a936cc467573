/*
 * Packs four int fields, numbered 1 to 4 and all marked required, for protobuf-net. Every property
 * setter stores its value in a public backing field and sets a private flag. Each Specified
 * property returns that flag, so all four start false and turn true independently as they are
 * assigned. An explicit 0 therefore reads differently from a value never set, even though both
 * getters return 0.
 */
using ProtoBuf;

namespace Shark {
    [Message(166)]
    [ProtoContract]
    public class CG_ShopBuy_Ask {
        /// <summary>
        /// These backing fields are public; assigning them directly bypasses the HasVal flags.
        /// </summary>
        public int _shopItemId;
        public int _shopItemNum;
        public int _moneyType;
        public int _baseMoneyType;
        /// <summary>
        /// The item id comes first, then the count, then the two money type values. The numbers are
        /// wire tags, so renumbering breaks compatibility with data that is already encoded.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int shopItemId {
            get { return this._shopItemId; }
            set {
                this._shopItemId = value;
                this.shopItemIdHasVal = true;
            }
        }

        public bool shopItemIdSpecified {
            get { var i = shopItemId; return this.shopItemIdHasVal; }
        }

        [ProtoMember(2, IsRequired = true)]
        public int shopItemNum {
            get { return this._shopItemNum; }
            set {
                this._shopItemNum = value;
                this.shopItemNumHasVal = true;
            }
        }

        public bool shopItemNumSpecified {
            get { var i = shopItemNum; return this.shopItemNumHasVal; }
        }

        [ProtoMember(3, IsRequired = true)]
        public int moneyType {
            get { return this._moneyType; }
            set {
                this._moneyType = value;
                this.moneyTypeHasVal = true;
            }
        }

        public bool moneyTypeSpecified {
            get { var i = moneyType; return this.moneyTypeHasVal; }
        }

        [ProtoMember(4, IsRequired = true)]
        public int baseMoneyType {
            get { return this._baseMoneyType; }
            set {
                this._baseMoneyType = value;
                this.baseMoneyTypeHasVal = true;
            }
        }

        public bool baseMoneyTypeSpecified {
            get { var i = baseMoneyType; return this.baseMoneyTypeHasVal; }
        }

        private bool shopItemIdHasVal = false;
        private bool shopItemNumHasVal = false;
        private bool moneyTypeHasVal = false;
        private bool baseMoneyTypeHasVal = false;
    }
}
