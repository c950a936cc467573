/*
 * Carries four required fields for protobuf-net: a bool Succ, an item id, a limit count and an int
 * result code. Each property setter writes a public backing field and raises a private flag. The
 * matching Specified property returns that flag, so each field's assignment can be checked on its
 * own.
 */
using ProtoBuf;

namespace Shark {
    [Message(167)]
    [ProtoContract]
    public class GC_ShopBuy_Ret {
        /// <summary>
        /// These backing fields are public; writing to them directly skips the flags.
        /// </summary>
        public bool _Succ;
        public int _shopItemid;
        public int _shopItemLimitNum;
        public int _shopBuyResult;
        /// <summary>
        /// Succ is a bool, so only SuccSpecified distinguishes an explicit false from an unset
        /// value.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public bool Succ {
            get { return this._Succ; }
            set {
                this._Succ = value;
                this.SuccHasVal = true;
            }
        }

        public bool SuccSpecified {
            get { var i = Succ; return this.SuccHasVal; }
        }

        [ProtoMember(2, IsRequired = true)]
        public int shopItemid {
            get { return this._shopItemid; }
            set {
                this._shopItemid = value;
                this.shopItemidHasVal = true;
            }
        }

        public bool shopItemidSpecified {
            get { var i = shopItemid; return this.shopItemidHasVal; }
        }

        [ProtoMember(3, IsRequired = true)]
        public int shopItemLimitNum {
            get { return this._shopItemLimitNum; }
            set {
                this._shopItemLimitNum = value;
                this.shopItemLimitNumHasVal = true;
            }
        }

        public bool shopItemLimitNumSpecified {
            get { var i = shopItemLimitNum; return this.shopItemLimitNumHasVal; }
        }

        /// <summary>
        /// An int result that sits beside Succ; the class does not check that the two agree.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public int shopBuyResult {
            get { return this._shopBuyResult; }
            set {
                this._shopBuyResult = value;
                this.shopBuyResultHasVal = true;
            }
        }

        public bool shopBuyResultSpecified {
            get { var i = shopBuyResult; return this.shopBuyResultHasVal; }
        }

        /// <summary>
        /// All four start false and are only ever set to true, never cleared.
        /// </summary>
        private bool SuccHasVal = false;
        private bool shopItemidHasVal = false;
        private bool shopItemLimitNumHasVal = false;
        private bool shopBuyResultHasVal = false;
    }
}
