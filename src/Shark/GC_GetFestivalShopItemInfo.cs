/*
 * Bundles a list of FestivalShopItemInfo entries with two lists of LuckyRollItem and two optional
 * ints, ShopType and ActType. The three lists are public fields created empty at construction, so
 * they have no ...Specified flag and read as empty, not null, until filled. The two ints use the
 * setter-raised flag pattern.
 */
using System.Collections.Generic;

namespace Shark
{
    [Message(617)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GetFestivalShopItemInfo
    {
        #region Generated Properties

        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.FestivalShopItemInfo")]
        public List<FestivalShopItemInfo> ItemList = new List<FestivalShopItemInfo>();

        public int _ShopType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int ShopType
        {
            get { return _ShopType; }
            set
            {
                _ShopType = value;
                ShopTypeHasVal = true;
            }
        }
        public bool ShopTypeSpecified
        {
            get { return ShopTypeHasVal; }
        }
        private bool ShopTypeHasVal = false;

        /// <summary>
        /// LowRollList and HighRollList share the LuckyRollItem type and differ only by tag, 3
        /// versus 4. Entries must go into the right list, because the tag is all that keeps the two
        /// apart on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.LuckyRollItem")]
        public List<LuckyRollItem> LowRollList = new List<LuckyRollItem>();

        
        [global::ProtoBuf.ProtoMember(4, TypeName = "Shark.LuckyRollItem")]
        public List<LuckyRollItem> HighRollList = new List<LuckyRollItem>();


        public int _ActType;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public int ActType
        {
            get { return _ActType; }
            set
            {
                _ActType = value;
                ActTypeHasVal = true;
            }
        }
        public bool ActTypeSpecified
        {
            get { return ActTypeHasVal; }
        }
        private bool ActTypeHasVal = false;



        #endregion
    }
}
