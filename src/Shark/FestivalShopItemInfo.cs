/*
 * Describes one shop entry as seven int fields: six required at tags 1 to 6, and ConsumMoney
 * optional at tag 7. GC_GetFestivalShopItemInfo carries a list of these in its ItemList. Each
 * property writes its public backing field and then raises a private flag, and the ...Specified
 * getters return those flags. The flags start false and stay true once raised, because nothing
 * resets them, and code that fills the public underscore fields directly bypasses them.
 */
namespace Shark
{
    [Message(616)]
    [global::ProtoBuf.ProtoContract()]
    public class FestivalShopItemInfo
    {
        #region Generated Properties

        public int _ItemId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ItemId
        {
            get { return _ItemId; }
            set
            {
                _ItemId = value;
                ItemIdHasVal = true;
            }
        }
        public bool ItemIdSpecified
        {
            get { return ItemIdHasVal; }
        }
        private bool ItemIdHasVal = false;
        
        public int _CanBuyNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int CanBuyNum
        {
            get { return _CanBuyNum; }
            set
            {
                _CanBuyNum = value;
                CanBuyNumHasVal = true;
            }
        }
        public bool CanBuyNumSpecified
        {
            get { return CanBuyNumHasVal; }
        }
        private bool CanBuyNumHasVal = false;
        
        /// <summary>
        /// ConsumItemId and ConsumNum sit at tags 3 and 4. On the wire a protobuf field is
        /// identified by its tag, not its name, so any rename must leave the tag numbers untouched
        /// for existing encoded data to keep decoding.
        /// </summary>
        public int _ConsumItemId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int ConsumItemId
        {
            get { return _ConsumItemId; }
            set
            {
                _ConsumItemId = value;
                ConsumItemIdHasVal = true;
            }
        }
        public bool ConsumItemIdSpecified
        {
            get { return ConsumItemIdHasVal; }
        }
        private bool ConsumItemIdHasVal = false;
        
        public int _ConsumNum;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int ConsumNum
        {
            get { return _ConsumNum; }
            set
            {
                _ConsumNum = value;
                ConsumNumHasVal = true;
            }
        }
        public bool ConsumNumSpecified
        {
            get { return ConsumNumHasVal; }
        }
        private bool ConsumNumHasVal = false;
        
        public int _ShopId;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int ShopId
        {
            get { return _ShopId; }
            set
            {
                _ShopId = value;
                ShopIdHasVal = true;
            }
        }
        public bool ShopIdSpecified
        {
            get { return ShopIdHasVal; }
        }
        private bool ShopIdHasVal = false;
        
        /// <summary>
        /// ItemIndex is a plain int with no bounds check in this class.
        /// </summary>
        public int _ItemIndex;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int ItemIndex
        {
            get { return _ItemIndex; }
            set
            {
                _ItemIndex = value;
                ItemIndexHasVal = true;
            }
        }
        public bool ItemIndexSpecified
        {
            get { return ItemIndexHasVal; }
        }
        private bool ItemIndexHasVal = false;
        
        /// <summary>
        /// ConsumMoney is the only optional field here. When it was never assigned, it reads 0 and
        /// ConsumMoneySpecified is false, so check the flag before treating 0 as a real amount.
        /// </summary>
        public int _ConsumMoney;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        public int ConsumMoney
        {
            get { return _ConsumMoney; }
            set
            {
                _ConsumMoney = value;
                ConsumMoneyHasVal = true;
            }
        }
        public bool ConsumMoneySpecified
        {
            get { return ConsumMoneyHasVal; }
        }
        private bool ConsumMoneyHasVal = false;
        
        #endregion
    }
}
