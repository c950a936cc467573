/*
 * Carries a list of ShopGoodsInfo entries as field 1, followed by five required scalars, for
 * protobuf-net. The scalars are two refresh ints, a bool, and two HandRefreshMoney ints. The list
 * has no flag and starts empty. Each scalar property sets its public backing field plus a private
 * flag that the matching Specified property returns.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark {
    [Message(163)]
    [ProtoContract]
    public class GC_RetShopGoods {
        /// <summary>
        /// Each element is a ShopGoodsInfo message with its own flags. The list starts empty rather
        /// than null, so callers can add to it without a null check.
        /// </summary>
        [ProtoMember(1, TypeName = "Shark.ShopGoodsInfo")]
        //原型List<ShopGoodsInfo> GoodsList
        public List<ShopGoodsInfo> GoodsList = new List<ShopGoodsInfo>();
        /// <summary>
        /// The backing fields are public; assigning them directly does not raise the HasVal flags.
        /// </summary>
        public int _RefreshTimeType;
        public int _RefreshTime;
        public bool _CanRefreshByHand;
        public int _HandRefreshMoneyNum;
        public int _HandRefreshMoneyType;
        [ProtoMember(2, IsRequired = true)]
        public int RefreshTimeType {
            get { return this._RefreshTimeType; }
            set {
                this._RefreshTimeType = value;
                this.RefreshTimeTypeHasVal = true;
            }
        }

        public bool RefreshTimeTypeSpecified {
            get { var i = RefreshTimeType; return this.RefreshTimeTypeHasVal; }
        }

        [ProtoMember(3, IsRequired = true)]
        public int RefreshTime {
            get { return this._RefreshTime; }
            set {
                this._RefreshTime = value;
                this.RefreshTimeHasVal = true;
            }
        }

        public bool RefreshTimeSpecified {
            get { var i = RefreshTime; return this.RefreshTimeHasVal; }
        }

        /// <summary>
        /// A bool field: CanRefreshByHandSpecified is the only way to tell an explicit false from a
        /// value never set.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public bool CanRefreshByHand {
            get { return this._CanRefreshByHand; }
            set {
                this._CanRefreshByHand = value;
                this.CanRefreshByHandHasVal = true;
            }
        }

        public bool CanRefreshByHandSpecified {
            get { var i = CanRefreshByHand; return this.CanRefreshByHandHasVal; }
        }

        /// <summary>
        /// HandRefreshMoneyNum and HandRefreshMoneyType are independent fields 5 and 6; setting one
        /// does not set the other's flag.
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public int HandRefreshMoneyNum {
            get { return this._HandRefreshMoneyNum; }
            set {
                this._HandRefreshMoneyNum = value;
                this.HandRefreshMoneyNumHasVal = true;
            }
        }

        public bool HandRefreshMoneyNumSpecified {
            get { var i = HandRefreshMoneyNum; return this.HandRefreshMoneyNumHasVal; }
        }

        [ProtoMember(6, IsRequired = true)]
        public int HandRefreshMoneyType {
            get { return this._HandRefreshMoneyType; }
            set {
                this._HandRefreshMoneyType = value;
                this.HandRefreshMoneyTypeHasVal = true;
            }
        }

        public bool HandRefreshMoneyTypeSpecified {
            get { var i = HandRefreshMoneyType; return this.HandRefreshMoneyTypeHasVal; }
        }

        /// <summary>
        /// Five flags, one per scalar; there is none for GoodsList.
        /// </summary>
        private bool RefreshTimeTypeHasVal = false;
        private bool RefreshTimeHasVal = false;
        private bool CanRefreshByHandHasVal = false;
        private bool HandRefreshMoneyNumHasVal = false;
        private bool HandRefreshMoneyTypeHasVal = false;
    }
}
