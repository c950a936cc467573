/*
 * Represents one held item as plain fields filled from a server message, plus two table rows that
 * most getters read. InitComItem and InitEquipItem both set ItemId through its property, so the
 * rows are fetched while filling. Equipment also gets up to six packed attribute entries. Getters
 * fall back to -1, 0 or an empty string when the common row is missing, and the equipment checks
 * depend on whether the equip row exists. CleanUp returns an instance to its initial state so it
 * can be filled again.
 */
using System.Collections.Generic;
using Shark;

namespace Games.Item
{
    /// <summary>
    /// One item or piece of equipment the player holds (bag, equip slots, warehouse, temporary
    /// bag), filled from the server's SMDComItem / SMDEquipItem. Its table rows (Tab_CommonItem,
    /// and Tab_EquipAttr for equipment) are looked up again whenever ItemId changes.
    /// </summary>
    public class CItem
    {
        /// <summary>
        /// -1 marks an empty slot; CleanUp restores it.
        /// </summary>
        public long m_nItemGuid = -1;
        /// <summary>
        /// -1 until filled; IsValid needs a value above 0.
        /// </summary>
        public int m_nItemId = -1;
        public int m_nItemCount = 0;

        /// <summary>
        /// Null when the id has no Tab_CommonItem row; ClassID, GetQuality, GetName and the other
        /// getters then return their fallbacks.
        /// </summary>
        public Tab_CommonItem m_vItemInfo = null;
        /// <summary>
        /// Non-null only for ids with a Tab_EquipAttr row; IsEquipMent and GetCombatValue depend on
        /// it.
        /// </summary>
        public Tab_EquipAttr m_vEquipInfo = null;

        public long ItemData = 0;
        public bool BindFlag = false;
        public int ItemDealCD = -1;
        public long DeletTime = 0;
        public int WarehouseIndex = -1;
        public long ItemAttr = 0;
        public int CuiLianLevel = 0;
        public int ItemUseCount = 0;

        // equipment only
        public int IsEquiped = 0;
        /// <summary>
        /// Packed entries as value * 100 + attribute id; zero slots from the server are never
        /// stored.
        /// </summary>
        public List<int> AttrAndValue = new List<int>();
        public List<int> ArtifactAttrList = new List<int>();
        public int StartCount = 0;
        /// <summary>
        /// -1 means no time limit; any other value is compared with the current server time.
        /// </summary>
        public long ActiveTime = -1;
        public int ShenBingLevel = 0;
        public int BaoShiLevel = 0;
        public bool IsCurrentEquip = false;
        public int EquipSuitIndex = 0;
        public int FavIndex = -1;
        public bool IsFaved = false;
        public int WuHunLvl = 0;

        // how tips show this item
        public bool ItemShowGetPath = true;
        public bool EquipShowGetPath = false;

        /// <summary>
        /// Set only through SetIsConsumption, never from a server message.
        /// </summary>
        private bool m_bIsConsumption = false;

        /// <summary>
        /// Leaves every field at its default; one of the Init methods must run before the item is
        /// valid.
        /// </summary>
        public CItem()
        {
        }

        public CItem(SMDComItem item)
        {
            InitComItem(item);
        }

        public CItem(SMDEquipItem equip)
        {
            InitEquipItem(equip);
        }

        public long ItemGuid
        {
            get { return m_nItemGuid; }
            set { m_nItemGuid = value; }
        }

        public int ItemId
        {
            get { return m_nItemId; }
            // Assigning an id with no rows in either table leaves both rows null, so ClassID
            // becomes -1 and IsEquipMent false.
            set
            {
                m_nItemId = value;
                m_vItemInfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(value);
                m_vEquipInfo = DataInstance<Tab_EquipAttr>.Instance.GetDataById(value);
            }
        }

        public int ItemCount
        {
            get { return m_nItemCount; }
            set { m_nItemCount = value; }
        }

        public Tab_CommonItem GetCommonItemTab
        {
            get { return m_vItemInfo; }
        }

        public Tab_EquipAttr GetEquipAttrTab
        {
            get { return m_vEquipInfo; }
        }

        public int ClassID
        {
            get { return m_vItemInfo == null ? -1 : m_vItemInfo.ClassID; }
        }

        public int SubClassID
        {
            get { return m_vItemInfo == null ? -1 : m_vItemInfo.SubClassID; }
        }

        /// <summary>
        /// Puts every field back to its initializer value. The lists are cleared rather than
        /// replaced, so the same list objects stay attached. ItemShowGetPath and EquipShowGetPath
        /// are left as they are.
        /// </summary>
        public void CleanUp()
        {
            m_nItemGuid = -1;
            m_nItemId = -1;
            m_nItemCount = 0;
            m_vItemInfo = null;
            m_vEquipInfo = null;
            ItemData = 0;
            BindFlag = false;
            ItemDealCD = -1;
            DeletTime = 0;
            WarehouseIndex = -1;
            ItemAttr = 0;
            CuiLianLevel = 0;
            ItemUseCount = 0;
            IsEquiped = 0;
            AttrAndValue.Clear();
            ArtifactAttrList.Clear();
            StartCount = 0;
            ActiveTime = -1;
            ShenBingLevel = 0;
            BaoShiLevel = 0;
            IsCurrentEquip = false;
            EquipSuitIndex = 0;
            FavIndex = -1;
            IsFaved = false;
            WuHunLvl = 0;
            m_bIsConsumption = false;
        }

        /// <summary>
        /// Fills the common fields only. Equipment fields and AttrAndValue are not touched, so an
        /// instance reused without CleanUp keeps those from before.
        /// </summary>
        public void InitComItem(SMDComItem item)
        {
            ItemGuid = item.ItemGuid;
            ItemId = item.ItemId;
            ItemCount = item.ItemCount;
            ItemData = item.ItemData;
            BindFlag = item.ItemBind;
            ItemDealCD = item.ItemDealCd;
            DeletTime = item.DeletTime;
            WarehouseIndex = item.WarehouseIndex;
            ItemAttr = item.ItemAttr;
            CuiLianLevel = item.CuiLianLevel;
        }

        /// <summary>
        /// A piece of equipment is one item; its attribute entries pack value * 100 + attribute id.
        /// </summary>
        public void InitEquipItem(SMDEquipItem equip)
        {
            ItemGuid = equip.ItemGuid;
            ItemId = equip.ItemId;
            // Equipment is always one piece, so IsValid then depends only on the id.
            ItemCount = 1;
            ItemData = equip.ItemData;
            BindFlag = equip.ItemBind;
            IsEquiped = equip.IsEquiped;
            StartCount = equip.StarCount;
            ItemDealCD = equip.ItemDealCd;
            WarehouseIndex = equip.WarehouseIndex;
            ActiveTime = equip.ActiveTime;
            ShenBingLevel = equip.ShenBingLevel;
            BaoShiLevel = equip.BaoShiLevel;
            IsCurrentEquip = equip.IsCurrentEquip;
            EquipSuitIndex = equip.EquipSuitIndex;
            FavIndex = equip.FavIndex;
            IsFaved = equip.IsFaved;
            // Cleared first so that filling the same instance again replaces the entries instead
            // of adding to them.
            AttrAndValue.Clear();
            // Six fixed slots; for example 1205 holds attribute 5 with value 12, and 0 means the
            // slot is empty.
            int[] attrs = { equip.AttrAndValue1, equip.AttrAndValue2, equip.AttrAndValue3, equip.AttrAndValue4, equip.AttrAndValue5, equip.AttrAndValue6 };
            for (int i = 0; i < attrs.Length; i++)
            {
                if (attrs[i] != 0)
                {
                    AttrAndValue.Add(attrs[i]);
                }
            }
        }

        public bool IsValid()
        {
            // Both must be positive; a cleaned-up item (id -1, count 0) fails.
            return m_nItemId > 0 && m_nItemCount > 0;
        }

        public bool IsEquipMent()
        {
            return m_vEquipInfo != null;
        }

        public bool IsDiamond()
        {
            // Looks up Tab_DiamondBase on every call, and so does the m_bIsDiamond property.
            return DataInstance<Tab_DiamondBase>.Instance.GetDataById(m_nItemId) != null;
        }

        public bool m_bIsDiamond
        {
            get { return IsDiamond(); }
        }

        /// <summary>
        /// Ordinary (not ShenZhuang) equipment of red quality (5) or above, which ShenZhuang
        /// strengthening takes as material.
        /// </summary>
        public bool IsShenZhuangStrengthenEquip()
        {
            // A missing common row gives quality 0, so such a piece never qualifies.
            return m_vEquipInfo != null && !m_vEquipInfo.IsShenZhuang && GetQuality() >= 5;
        }

        public bool IsCollectionEquipMent()
        {
            // Decided only by Tab_EquipCollectBase, whatever the equip row says.
            return DataInstance<Tab_EquipCollectBase>.Instance.GetDataById(m_nItemId) != null;
        }

        /// <summary>The ShenZhuang weapon (component 0).</summary>
        public bool IsHongMengWeapon()
        {
            return m_vEquipInfo != null && m_vEquipInfo.IsShenZhuang && m_vEquipInfo.Component == 0;
        }

        public bool IsPlayerEquiped()
        {
            // Any non-zero value counts as equipped.
            return IsEquiped != 0;
        }

        /// <summary>True when the item is in the player's own bag or equip slots.</summary>
        public bool IsMyEquip()
        {
            PlayerData pool = GameManager.gameManager.PlayerDataPool;
            // Looks up only the bag and the equip pack by guid; warehouse items return false.
            return pool.BackPack.GetItemByGuid(m_nItemGuid) != null || pool.EquipPack.GetItemByGuid(m_nItemGuid) != null;
        }

        /// <summary>A timed item (ActiveTime -1 = no limit) whose time has run out.</summary>
        public bool IsShouHuTimeOut()
        {
            // Strictly earlier: an item whose ActiveTime equals the current server time has not
            // timed out yet.
            return ActiveTime != -1 && ActiveTime < ServerTimeHelper.CurServerTime;
        }

        public bool IsCanAuction()
        {
            // Needs a common row that allows auction and an unbound item; a missing row gives
            // false.
            return m_vItemInfo != null && m_vItemInfo.IsAuctionItem && !BindFlag;
        }

        public int GetQuality()
        {
            return m_vItemInfo == null ? 0 : m_vItemInfo.Quality;
        }

        public string GetName()
        {
            return m_vItemInfo == null ? string.Empty : m_vItemInfo.Name;
        }

        public string GetIcon()
        {
            return m_vItemInfo == null ? string.Empty : m_vItemInfo.Icon;
        }

        public int GetClass()
        {
            return ClassID;
        }

        public int GetSubClass()
        {
            return SubClassID;
        }

        public int SortId()
        {
            return m_vItemInfo == null ? 0 : m_vItemInfo.SortId;
        }

        public int GetEquipStep()
        {
            return m_vEquipInfo == null ? 0 : m_vEquipInfo.JieLvl;
        }

        /// <summary>
        /// Power of a piece of equipment: the table's base attributes and the piece's own entries
        /// (value * 100 + id), each weighted by Tab_AttrPowerBase's ratio.
        /// </summary>
        public int GetCombatValue()
        {
            // Items without an equip row have no power.
            if (m_vEquipInfo == null)
            {
                return 0;
            }
            float fPower = 0;
            // The six table attributes as id and value pairs, read in the same way as the packed
            // entries below.
            int[,] baseAttr = {
                { m_vEquipInfo.Attribute0ID, m_vEquipInfo.Attribute0Value }, { m_vEquipInfo.Attribute1ID, m_vEquipInfo.Attribute1Value },
                { m_vEquipInfo.Attribute2ID, m_vEquipInfo.Attribute2Value }, { m_vEquipInfo.Attribute3ID, m_vEquipInfo.Attribute3Value },
                { m_vEquipInfo.Attribute4ID, m_vEquipInfo.Attribute4Value }, { m_vEquipInfo.Attribute5ID, m_vEquipInfo.Attribute5Value },
            };
            for (int i = 0; i < baseAttr.GetLength(0); i++)
            {
                // Ids of 0 or below mark unused table slots and add nothing.
                if (baseAttr[i, 0] > 0)
                {
                    fPower += global::Utils.GetAttrCombat(baseAttr[i, 0], baseAttr[i, 1]);
                }
            }
            for (int i = 0; i < AttrAndValue.Count; i++)
            {
                // Unpacks with integer math: 1205 % 100 = 5 is the id, 1205 / 100 = 12 is the
                // value.
                fPower += global::Utils.GetAttrCombat(AttrAndValue[i] % 100, AttrAndValue[i] / 100);
            }
            // The float sum is truncated toward zero, so 123.9 gives 123.
            return (int)fPower;
        }

        /// <summary>Ms left on the item's use cooldown (Tab_CommonItem.CooldownId), 0 when free.</summary>
        public int GetItemCDTimeLeft()
        {
            // No row, or a CooldownId of 0 or below, means the item has no cooldown.
            if (m_vItemInfo == null || m_vItemInfo.CooldownId <= 0)
            {
                return 0;
            }
            return GameManager.gameManager.PlayerDataPool.CoolDownData.GetCdTimeLeft(m_vItemInfo.CooldownId);
        }

        /// <summary>Ms until a temporary-bag item is deleted.</summary>
        public long GetTmpItemRemainTime()
        {
            // Not clamped: once DeletTime has passed, the result is negative.
            return DeletTime - ServerTimeHelper.CurServerTime;
        }

        public void SetIsConsumption(bool bIsConsumption)
        {
            m_bIsConsumption = bIsConsumption;
        }

        public bool GetIsConsumption()
        {
            return m_bIsConsumption;
        }
    }
}
