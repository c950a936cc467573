/*
 * Describes one element of the GoodsList in GC_RetShopGoods, as ten int fields for protobuf-net.
 * Five are required: GoodsId, ItemId, Count, Price and MoneyType as fields 1 to 5. Five are
 * optional: VipLvl through VipVisible as fields 6 to 10. Each property writes a public backing
 * field and raises a private flag, and the matching Specified property returns that flag. As a
 * result, every list element carries its own set of flags.
 */
using ProtoBuf;

namespace Shark {
    [Message(162)]
    [ProtoContract]
    public class ShopGoodsInfo {
        /// <summary>
        /// Public backing fields for all ten values; writing them directly bypasses the HasVal
        /// flags, so the Specified properties still read false.
        /// </summary>
        public int _GoodsId;
        public int _ItemId;
        public int _Count;
        public int _Price;
        public int _MoneyType;
        public int _VipLvl;
        public int _Discount;
        public int _Price2;
        public int _MoneyType2;
        public int _VipVisible;
        [ProtoMember(1, IsRequired = true)]
        public int GoodsId {
            get { return this._GoodsId; }
            set {
                this._GoodsId = value;
                this.GoodsIdHasVal = true;
            }
        }

        public bool GoodsIdSpecified {
            get { var i = GoodsId; return this.GoodsIdHasVal; }
        }

        [ProtoMember(2, IsRequired = true)]
        public int ItemId {
            get { return this._ItemId; }
            set {
                this._ItemId = value;
                this.ItemIdHasVal = true;
            }
        }

        public bool ItemIdSpecified {
            get { var i = ItemId; return this.ItemIdHasVal; }
        }

        [ProtoMember(3, IsRequired = true)]
        public int Count {
            get { return this._Count; }
            set {
                this._Count = value;
                this.CountHasVal = true;
            }
        }

        public bool CountSpecified {
            get { var i = Count; return this.CountHasVal; }
        }

        /// <summary>
        /// Price and MoneyType are separate required fields 4 and 5. An unset Price reads 0, and
        /// PriceSpecified being false tells that apart from a real 0.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public int Price {
            get { return this._Price; }
            set {
                this._Price = value;
                this.PriceHasVal = true;
            }
        }

        public bool PriceSpecified {
            get { var i = Price; return this.PriceHasVal; }
        }

        [ProtoMember(5, IsRequired = true)]
        public int MoneyType {
            get { return this._MoneyType; }
            set {
                this._MoneyType = value;
                this.MoneyTypeHasVal = true;
            }
        }

        public bool MoneyTypeSpecified {
            get { var i = MoneyType; return this.MoneyTypeHasVal; }
        }

        /// <summary>
        /// From here on the fields are optional: a sender may omit them, and the reader then sees 0
        /// with the Specified property false.
        /// </summary>
        [ProtoMember(6, IsRequired = false)]
        public int VipLvl {
            get { return this._VipLvl; }
            set {
                this._VipLvl = value;
                this.VipLvlHasVal = true;
            }
        }

        public bool VipLvlSpecified {
            get { var i = VipLvl; return this.VipLvlHasVal; }
        }

        /// <summary>
        /// Discount is a plain int; this class does not apply it to any price.
        /// </summary>
        [ProtoMember(7, IsRequired = false)]
        public int Discount {
            get { return this._Discount; }
            set {
                this._Discount = value;
                this.DiscountHasVal = true;
            }
        }

        public bool DiscountSpecified {
            get { var i = Discount; return this.DiscountHasVal; }
        }

        /// <summary>
        /// A second price and money type pair, fields 8 and 9, sits beside Price and MoneyType,
        /// with no check linking the two pairs.
        /// </summary>
        [ProtoMember(8, IsRequired = false)]
        public int Price2 {
            get { return this._Price2; }
            set {
                this._Price2 = value;
                this.Price2HasVal = true;
            }
        }

        public bool Price2Specified {
            get { var i = Price2; return this.Price2HasVal; }
        }

        [ProtoMember(9, IsRequired = false)]
        public int MoneyType2 {
            get { return this._MoneyType2; }
            set {
                this._MoneyType2 = value;
                this.MoneyType2HasVal = true;
            }
        }

        public bool MoneyType2Specified {
            get { var i = MoneyType2; return this.MoneyType2HasVal; }
        }

        /// <summary>
        /// The last field, optional like the four before it.
        /// </summary>
        [ProtoMember(10, IsRequired = false)]
        public int VipVisible {
            get { return this._VipVisible; }
            set {
                this._VipVisible = value;
                this.VipVisibleHasVal = true;
            }
        }

        public bool VipVisibleSpecified {
            get { var i = VipVisible; return this.VipVisibleHasVal; }
        }

        /// <summary>
        /// Ten flags, one per field, all starting false and set only by the setters; nothing resets
        /// them.
        /// </summary>
        private bool GoodsIdHasVal = false;
        private bool ItemIdHasVal = false;
        private bool CountHasVal = false;
        private bool PriceHasVal = false;
        private bool MoneyTypeHasVal = false;
        private bool VipLvlHasVal = false;
        private bool DiscountHasVal = false;
        private bool Price2HasVal = false;
        private bool MoneyType2HasVal = false;
        private bool VipVisibleHasVal = false;
    }
}
