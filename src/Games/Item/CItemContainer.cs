/*
 * Holds a player's items in an ordered list that doubles as a slot list, and keeps two lookup
 * caches beside it: one from item guid to item and one from item id to every item of that id. The
 * AddItem, AddEquip, DeleteItem and ClearItem methods and the ItemList setter keep the list and
 * both caches in step through AddToDic, RemveFromDict and ClearDict. That lets the count and
 * lookup queries by id, bind flag or cuilian level read the id cache instead of scanning the list.
 * Queries by class, equipment component, rings or star count scan m_Items directly. Id buckets are
 * lists taken from MyListPool and handed back when they become empty, and most add and delete
 * paths fire Event_ShowRedPointOnBlood after the contents change.
 */
using System;
using System.Collections.Generic;
using Shark;

namespace Games.Item
{
    public class CItemContainer
    {
        /// <summary>
        /// Adding to or removing from this list directly leaves both caches unchanged, so
        /// GetItemByGuid and the id-based queries will not see such changes.
        /// </summary>
        public List<CItem> m_Items = new List<CItem>(); //物品列表
        /// <summary>
        /// One entry per guid; registering a second item with the same guid overwrites the first
        /// entry.
        /// </summary>
        private Dictionary<long, CItem> m_itemguidDict = new Dictionary<long, CItem>(); // 用来增加guid->item查找缓存
        /// <summary>
        /// Each bucket keeps items in the order they were registered, which is why GetItemByItemId
        /// and DeleteItem(int) act on the earliest registered item of an id.
        /// </summary>
        private Dictionary<int, List<CItem>> mDict = new Dictionary<int, List<CItem>>(); // 用来增加itemId->items查找缓存

        /// <summary>
        /// Only GetCanContainerSize reads this value; none of the add methods compare against it.
        /// </summary>
        private int m_ContainerSize = 0;    //容器大小
        public List<CItem> ItemList { 
            get
            {
                return m_Items;
            } 
            set
            {
                // A non-null list is adopted by reference rather than copied, and both caches are
                // rebuilt from its entries; null instead empties the current list and the caches.
                if (value != null)
                {
                    // Clearing first drops every cache entry of the previous list, so the caches
                    // describe only the new one.
                    ClearDict();
                    m_Items = value;
                    for (int i = 0; i < m_Items.Count; i++)
                    {
                        AddToDic(m_Items[i]);
                    }

                }
                else
                {
                    m_Items.Clear();
                    ClearDict();
                }
            }
        } //物品列表
        public int ContainerSize
        {
            get { return m_ContainerSize; }
        }

        /// <summary>
        /// Registers an item in both caches and creates the id bucket from the pool on first use;
        /// it does not look for the item in the bucket first, so the Add methods check the guid
        /// cache before calling it.
        /// </summary>
        private void AddToDic(CItem item)
        {
            m_itemguidDict[item.ItemGuid] = item;

            if (!mDict.ContainsKey(item.ItemId))
            {
                mDict[item.ItemId] = MyListPool<CItem>.Get();
            }

            mDict[item.ItemId].Add(item);
        }

        /// <summary>
        /// Finds the cached item by guid to reach its id bucket, removes the bucket entry with that
        /// guid, and when the bucket becomes empty drops the key and returns the list to the pool.
        /// </summary>
        private void RemveFromDict(long itemGuid)
        {
            CItem item;

            if (m_itemguidDict.TryGetValue(itemGuid, out item))
            {
                List<CItem> itemList;

                if (mDict.TryGetValue(item.ItemId, out itemList))
                {
                    // Matching by guid rather than by reference also removes an entry that
                    // UpdateItem replaced with a new instance carrying the same guid.
                    int idx = -1;
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        if (itemList[i].m_nItemGuid == itemGuid)
                        {
                            idx = i;
                            break;
                        }
                    }

                    if (idx != -1)
                    {
                        itemList.Remove(itemList[idx]);
                    }

                    if (itemList.Count <= 0)
                    {
                        mDict.Remove(item.ItemId);
                        // After Recycle this list belongs to the pool again and is no longer
                        // reachable through mDict.
                        MyListPool<CItem>.Recycle(itemList);
                    }
                }
            }

            // Runs even when the guid was never cached; Dictionary.Remove on a missing key simply
            // returns false.
            m_itemguidDict.Remove(itemGuid);
        }

        private void ClearDict()
        {
            m_itemguidDict.Clear();
            mDict.Clear();
        }

        public CItemContainer(int nSize)
        {
            // The field initializers have already built the collections, so the container starts
            // empty with nSize as its capacity.
            m_ContainerSize = nSize;

            if (m_Items == null)
            {
                m_Items = new List<CItem>();
            }

            m_Items.Clear();

            if (m_itemguidDict == null)
            {
                m_itemguidDict = new Dictionary<long, CItem>();
            }

            m_itemguidDict.Clear();

            if (mDict == null)
            {
                mDict = new Dictionary<int, List<CItem>>();
            }
            mDict.Clear();
        }

        public void SetContainerSize(int nSize)
        {
            m_ContainerSize = nSize;
        }

        //获取剩余格子
        public int GetCanContainerSize()
        {
            // Counts every list entry, including ones that fail IsValid; for example a size of 50
            // with 48 entries gives 2, and more entries than the size gives a negative result.
            int nItemCount = m_ContainerSize - m_Items.Count;
            return nItemCount;
        }

        //获取指定格子物品
        public CItem GetItem(int slot)
        {
            // slot is a plain list index; an out-of-range index returns null instead of throwing.
            if (slot >= 0 && slot < m_Items.Count)
            {
                return m_Items[slot];
            }

            return null; ;
        }

        //获取指定物品ID
        public CItem GetItemByItemId(int itemId)
        {
            CItem item = null;
            ProfilerUtil.BeginSample("### GetItemByItemId");

            List<CItem> itemList;

            // Returns the first item in the bucket, or null when the id has no bucket or the
            // bucket is empty.
            if (mDict.TryGetValue(itemId, out itemList))
            {
                if (itemList.Count > 0)
                {
                    item = itemList[0];
                }
            }

            ProfilerUtil.EndSample();
            return item;
        }

        public CItem GetBindItemByItemId(int itemId)
        {
            CItem tempItem = null;
            List<CItem> itemList;

            // Returns the first bound item in bucket order, or null; the profiler sample is begun
            // and ended inside the same branch so the two calls stay paired.
            if (mDict.TryGetValue(itemId, out itemList))
            {
                ProfilerUtil.BeginSample("### GetBindItemByItemId");

                for (int i = 0; i < itemList.Count; i++)
                {
                    CItem tmp = itemList[i];

                    if (tmp.BindFlag)
                    {
                        tempItem = tmp;
                        break;
                    }
                }

                ProfilerUtil.EndSample();
            }

            return tempItem;
        }

        //获取指定物品GUID
        public CItem GetItemByGuid(long guid)
        {
            // A guid of -1 means no item and returns null without a lookup.
            if (guid == -1)
            {
                return null;
            }

            CItem item;

            if (m_itemguidDict.TryGetValue(guid, out item))
            {
                return item;
            }

            return null;
        }

        public void UpdateItem(SMDEquipItem vEquip)
        {
            // Built before the lookup, so it is discarded when the guid is not in the container.
            CItem inBagItem = new CItem(vEquip);
            CItem item;

            // Replaces the item in all three places, list slot, guid cache and id bucket, so every
            // lookup returns the new instance; an unknown guid changes nothing.
            if (m_itemguidDict.TryGetValue(vEquip.ItemGuid, out item))
            {
                for (int i = 0; i < m_Items.Count; i++)
                {
                    if (m_Items[i].ItemGuid == vEquip.ItemGuid)
                    {
                        m_Items[i] = inBagItem;
                        break;
                    }
                }

                m_itemguidDict[vEquip.ItemGuid] = inBagItem;

                List<CItem> itemList;

                // The bucket is found through the previous instance's ItemId.
                if (mDict.TryGetValue(item.ItemId, out itemList))
                {
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        if (itemList[i].m_nItemGuid == vEquip.ItemGuid)
                        {
                            itemList[i] = inBagItem;
                            break;
                        }
                    }
                }
            }
        }

        public bool UpdateItem(int slot, CItem item)
        {
            bool bSuccess = false;

            // Only the list slot is written; the guid and id caches still point at whatever they
            // held before.
            if (slot >= 0 && slot < m_Items.Count)
            {
                m_Items[slot] = item;
                bSuccess = true;
            }

            return bSuccess;
        }

        //物品总数
        public int GetItemCount()
        {
            int nItemSize = 0;
            for (int i = 0; i < m_Items.Count; i++)
            {
                CItem item = m_Items[i];
                // Counts entries that pass IsValid, not stack sizes, so the result can be lower
                // than m_Items.Count.
                if (item.IsValid())
                {
                    nItemSize++;
                }
            }
            return nItemSize;
        }

        //通过物品ID获取能堆叠物品总数
        public int GetItemCountByDataId(int dataid)
        {
            int count = 0;

            // Sums stack sizes in the id's bucket; for example stacks of 20 and 5 give 25. A
            // negative id returns 0 without a lookup.
            if (dataid >= 0)
            {
                ProfilerUtil.BeginSample("### GetItemCountByDataId");
                List<CItem> itemList;

                if (mDict.TryGetValue(dataid, out itemList))
                {
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        count += itemList[i].m_nItemCount;
                    }
                }
                ProfilerUtil.EndSample();
            }

            return count;
        }

        //通过ID获取能堆叠的绑定物品总数
        public int GetBindItemCountByDataId(int dataid)
        {
            int count = 0;

            if (dataid >= 0)
            {
                ProfilerUtil.BeginSample("### GetBindItemCountByDataId");
                List<CItem> itemList;

                if (mDict.TryGetValue(dataid, out itemList))
                {
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        CItem tmp = itemList[i];

                        // Same sum as GetItemCountByDataId, restricted to items whose BindFlag is
                        // set.
                        if (tmp.BindFlag)
                        {
                            count += tmp.m_nItemCount;
                        }
                    }
                }

                ProfilerUtil.EndSample();
            }

            return count;
        }

        //通过ID获取淬炼钻石数量
        public int GetCuiLianDiaByDataId(int dataid)
        {
            int count = 0;

            if (dataid >= 0)
            {
                ProfilerUtil.BeginSample("### GetCuiLianDiaByDataId");
                List<CItem> itemList;

                if (mDict.TryGetValue(dataid, out itemList))
                {
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        CItem tmp = itemList[i];

                        // Same sum, restricted to items whose CuiLianLevel is above zero.
                        if (tmp.CuiLianLevel > 0)
                        {
                            count += tmp.m_nItemCount;
                        }
                    }
                }

                ProfilerUtil.EndSample();
            }

            return count;
        }

        //通过类ID获取物品数量
        public int GetItemCountByClass(int nClassId, int nSubClassId)
        {
            int nCount = 0;

            int nSize = m_Items.Count;
            // Scans the whole list and sums ItemCount of items whose common-item table row matches
            // both class and subclass; items without a row are skipped.
            for (int i = 0; i < nSize; i++)
            {
                Tab_CommonItem item = m_Items[i].GetCommonItemTab;
                if (item == null)
                {
                    continue;
                }

                if (item.ClassID == nClassId && item.SubClassID == nSubClassId)
                {
                    nCount += m_Items[i].ItemCount;
                }
            }

            return nCount;
        }

        public bool IsHaveItem(int dataid)
        {
            // Keyed on the item id; the long overload IsHavaItem checks guids instead, so the
            // argument's type picks which lookup runs.
            if (dataid < 0)
            {
                return false;
            }

            int size = m_Items.Count;
            List<CItem> itemList;

            // A bucket that exists but is empty counts as not having the item.
            if (mDict.TryGetValue(dataid, out itemList))
            {
                return itemList.Count > 0;
            }

            return false;
        }

        //获取物品guid
        public bool IsHavaItem(long lGuid)
        {
            // A negative guid returns false without a lookup.
            if (lGuid < 0)
            {
                return false;
            }

            return m_itemguidDict.ContainsKey(lGuid);
        }

        //通过ID获取能堆叠的非绑定物品数量
        public int GetUnBindItemCountByDataId(int dataid)
        {
            int nCount = 0;
            if (dataid >= 0)
            {
                // Scans the list instead of the id cache and counts only unbound items whose
                // ItemDealCD is not -1.
                int size = m_Items.Count;
                for (int i = 0; i < size; i++)
                {
                    if (m_Items[i].ItemId == dataid)
                    {
                        if (!m_Items[i].BindFlag && m_Items[i].ItemDealCD != -1)
                        {
                            nCount += m_Items[i].ItemCount;
                        }
                    }
                }
            }
            return nCount;
        }

        //设置是否为绑定物品
        public bool SetBindItemFlagByGuidId(long guidId, bool flag)
        {
            bool bSetFlag = false;
            CItem item;

            // The cached item is the same instance held in m_Items, so the new flag is seen
            // through both the list and the caches; an unknown guid returns false.
            if (m_itemguidDict.TryGetValue(guidId, out item))
            {
                item.BindFlag = flag;
                bSetFlag = true;
            }

            return bSetFlag;
        }

        //获取指定阶和品质的装备数量
        public int GetEquipCountByJieAndQuality(int nJieLvl, int nQuality)
        {
            int nResult = 0;
            int nSize = m_Items.Count;
            for (int i = 0; i < nSize; i++)
            {
                // Skips entries that fail IsValid, entries that are not equipment, equipped items,
                // and items with no EquipAttr table row.
                if (m_Items[i].IsValid() == false || m_Items[i].IsEquipMent() == false)
                {
                    continue;
                }

                if (m_Items[i].IsPlayerEquiped())
                {
                    continue;
                }

                Tab_EquipAttr item = Tab_EquipAttr.Instance.GetDataById(m_Items[i].ItemId);
                if (item == null)
                {
                    continue;
                }

                // Fields come from the decimal digits of ItemId; for example 123456 gives
                // nEquipJie (456 / 10) = 45, nQ = 6 and nJobID (23456 / 1000) = 23.
                int nEquipJie = (m_Items[i].ItemId % 1000) / 10;
                int nQ = m_Items[i].ItemId % 10;
                int nJobID = m_Items[i].ItemId % 100000 / 1000; //职业
                if (nJobID == 2 || nJobID == 8 || nJobID == 9 || nJobID == 10)
                {
                    continue;
                }

                // Each matching item adds one, regardless of its stack size.
                if (nEquipJie == nJieLvl && nQuality == nQ)
                {
                    nResult += 1;
                }
            }

            return nResult;
        }


        //通过获取物品的唯一ID
        public long GetItemGuidByDataID(int dataID)
        {
            if (dataID >= 0)
            {
                // Linear scan in list order; returns the first match, or -1 for a negative id or
                // when nothing matches.
                int nSize = m_Items.Count;
                for (int i = 0; i < nSize; i++)
                {
                    if (m_Items[i].ItemId == dataID)
                    {
                        return m_Items[i].ItemGuid;
                    }
                }
            }
            return -1;
        }

        public List<CItem> GetList()
        {
            // Returns the live list, not a copy.
            return m_Items;
        }

        //清空items
        public void ClearItem()
        {
            // Empties the list and both caches together, so no cache entry outlives its item.
            m_Items.Clear();
            ClearDict();
        }

        public void AddItem(List<SMDComItem> lstItem)
        {
            // Each element goes through the single-item overload, so the event fires once per
            // element.
            for (int i = 0; i < lstItem.Count; i++)
            {
                this.AddItem(lstItem[i]);
            }
        }

        public void AddItem(List<SMDEquipItem> lstEquip)
        {
            for (int i = 0; i < lstEquip.Count; i++)
            {
                this.AddItem(lstEquip[i]);
            }
        }

        public CItem AddItem(SMDComItem item, out int orginCount)
        {
            // orginCount reports the stack size before the update, and 0 when the guid is new; for
            // example an existing stack of 3 yields orginCount 3.
            orginCount = 0;
            CItem item1 = GetItemByGuid(item.ItemGuid);
            if (item1 != null)
            {
                // An existing guid is reset and reinitialised in place, so references to this
                // CItem held elsewhere stay valid.
                orginCount = item1.ItemCount;
                item1.CleanUp();
                item1.InitComItem(item);
            }
            else
            {
                item1 = new CItem(item);
                m_Items.Add(item1);
                AddToDic(item1);
            }

            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood, (Action)null);
            return item1;
        }

        public CItem AddEquip(SMDEquipItem equip)
        {
            // Same merge-or-add as AddItem(SMDEquipItem), but it returns the item and fires no
            // event.
            CItem item = GetItemByGuid(equip.ItemGuid);
            if (item != null)
            {
                item.CleanUp();
                item.InitEquipItem(equip);
            }
            else
            {
                item = new CItem(equip);
                m_Items.Add(item);
                AddToDic(item);
            }

            return item;
        }

        public void AddItem(SMDComItem item)
        {
            // Same merge-or-add as the overload with orginCount, without reporting the previous
            // count or returning the item.
            CItem item1 = GetItemByGuid(item.ItemGuid);
            if (item1 != null)
            {
                item1.CleanUp();
                item1.InitComItem(item);
            }
            else
            {
                item1 = new CItem(item);
                m_Items.Add(item1);
                AddToDic(item1);
            }

            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood, (Action)null);
        }

        public void AddItem(SMDEquipItem equip)
        {
            // An existing guid is reset and refilled in place; otherwise a new CItem is added to
            // the list and both caches.
            CItem item = GetItemByGuid(equip.ItemGuid);
            if (item != null)
            {
                item.CleanUp();
                item.InitEquipItem(equip);
            }
            else
            {
                item = new CItem(equip);
                m_Items.Add(item);
                AddToDic(item);
            }

            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood, (Action)null);
        }

        public void AddTmpComItem(List<SMDComItem> lstItem)
        {
            // The limit of 20 is checked once before the loop: a container holding 19 items still
            // takes the whole list, while one holding 20 takes none.
            const int nMaxSize = 20;

            if (m_Items.Count >= nMaxSize)
            {
                return;
            }

            // Each entry becomes a new CItem without checking the guid cache.
            for (int i = 0; i < lstItem.Count; i++)
            {
                CItem item = new CItem(lstItem[i]);
                m_Items.Add(item);
                AddToDic(item);
            }
        }

        public void AddTmpEquipItem(List<SMDEquipItem> lstItem)
        {
            const int nMaxSize = 20;

            // Same single check against 20 as AddTmpComItem.
            if (m_Items.Count >= nMaxSize)
            {
                return;
            }

            for (int i = 0; i < lstItem.Count; i++)
            {
                CItem item = new CItem(lstItem[i]);
                m_Items.Add(item);
                AddToDic(item);
            }
        }

        public CItem DeleteItem(long nItemGuid, int nCount = 1)
        {
            // Keyed on the guid; DeleteItem(int) works by item id, so the argument's type picks
            // the overload.
            CItem item = GetItemByGuid(nItemGuid);
            if (item != null)
            {
                // A count that reaches or passes the stack size removes the whole item from the
                // list and caches; otherwise the stack shrinks, so 5 minus 2 leaves 3. The item is
                // returned either way, and this overload fires no event.
                if (item.ItemCount <= nCount)
                {
                    m_Items.Remove(item);
                    RemveFromDict(item.ItemGuid);
                }
                else
                {
                    item.ItemCount -= nCount;
                }
            }

            return item;
        }

        public CItem DeleteItem(int nItemId, int nCount = 1)
        {
            // Acts only on the earliest registered item of the id; for stacks of 3 and 4, deleting
            // 5 removes the first stack and leaves the second at 4.
            CItem item = GetItemByItemId(nItemId);
            if (item != null)
            {
                if (item.ItemCount <= nCount)
                {
                    m_Items.Remove(item);
                    RemveFromDict(item.ItemGuid);
                }
                else
                {
                    item.ItemCount -= nCount;
                }

                CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood, (Action)null);
            }

            return item;
        }

        public CItem DeleteItem(CItem nItem)
        {
            // Removal is by reference; an instance not in the list returns null and fires no
            // event.
            if (m_Items.Remove(nItem))
            {
                RemveFromDict(nItem.ItemGuid);
                CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood, (Action)null);
                return nItem;
            }

            return null;
        }

        //向容器中添加实例物品
        public CItem AddItem(CItem item, int nCount = 1)
        {
            // A null item returns null without firing the event.
            if (item == null)
            {
                return null;
            }

            CItem item1 = GetItemByGuid(item.ItemGuid);
            // When the guid is already present, the stored item takes the new id and gains nCount,
            // and the passed instance is returned but not stored; otherwise the passed instance
            // itself is added and registered.
            if (item1 != null)
            {
                item1.ItemId = item.ItemId;
                item1.ItemCount += nCount;
            }
            else
            {
                m_Items.Add(item);
                AddToDic(item);
            }

            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood, (Action)null);
            return item;
        }

        public void Insert2List(int index, CItem nCItem)
        {
            if (nCItem == null)
            {
                return;
            }

            // Same merge as AddItem(CItem) with a fixed increment of 1; a new item is inserted at
            // index, which must lie between 0 and Count for List.Insert.
            CItem item = GetItemByGuid(nCItem.ItemGuid);
            if (item != null)
            {
                item.ItemId = nCItem.ItemId;
                item.ItemCount += 1;
            }
            else
            {
                // Only the list is changed here; GetEquipedRings registers a ring added this way
                // when it finds it missing from the guid cache.
                m_Items.Insert(index, nCItem);
            }
        }

        public List<CItem> GetEquipedListByComponent(int nComponent)
        {
            // The result comes from MyListPool and holds at most one item, the first whose
            // EquipAttr component matches, because the loop stops there.
            List<CItem> lstResult = MyListPool<CItem>.Get();

            for (int i = 0; i < ItemList.Count; i++)
            {
                CItem item = ItemList[i];
                if (item.GetEquipAttrTab != null)
                {
                    if (item.GetEquipAttrTab.Component == nComponent)
                    {
                        lstResult.Add(item);
                        break;
                    }
                }
            }

            return lstResult;
        }

        public CItem GetEquipedItemByComponent(int index)
        {
            CItem item = null;
            bool bHaveWepon = false;
            Tab_EquipAttr equipTab = null;
            for (int i = 0; i < m_Items.Count; i++)
            {
                // Prefers the item's own m_vEquipInfo and falls back to its EquipAttr table row;
                // items with neither are skipped.
                CItem pitem = m_Items[i];
                if (pitem.m_vEquipInfo == null)
                {
                    equipTab = pitem.GetEquipAttrTab;
                }
                else
                {
                    equipTab = pitem.m_vEquipInfo;
                }

                if (equipTab == null)
                {
                    continue;
                }

                if (equipTab.Component == index)
                {
                    item = pitem;
                    break;
                }
                else if (bHaveWepon && index == 9 && equipTab.Component == 8)
                {
                    item = pitem;
                    break;
                }

                // Updated after the match checks, so the first component-8 item can never answer
                // index 9.
                if (!bHaveWepon)
                {
                    bHaveWepon = equipTab.Component == 8;
                }
            }

            return item;
        }

        /// <summary>
        /// Equipment component of the rings (the soul slots): GetEquipedRings collects component 8.
        /// </summary>
        public enum m_EquipSlot
        {
            EquipSoul = 8,
        }

        /// <summary>
        /// A ring's place as GetEquipRingIdx gives it: the first worn ring, then the second.
        /// </summary>
        public enum m_EquipSlotType
        {
            LeftUpRing = 0,
            RightUpRing = 1,
        }

        public int GetEquipRingIdx(CItem vItem)
        {
            // Returns vItem's position among the worn rings by reference, 0 or 1 when it is one of
            // two; a result of 0 is also returned when vItem is not a ring at all.
            int idx = 0;
            List<CItem> lstItem = GetEquipedRings();
            for (int i = 0; i < lstItem.Count; i++)
            {
                if (lstItem[i] == vItem)
                {
                    idx = i;
                    break;
                }
            }

            // The pooled list from GetEquipedRings is handed back before returning.
            MyListPool<CItem>.Recycle(lstItem);
            return idx;
        }

        public List<CItem> GetEquipedRings()
        {
            // Collects, in list order, every item whose m_vEquipInfo component is 8; the caller
            // owns the pooled list and hands it back with Recycle.
            List<CItem> lstRings = MyListPool<CItem>.Get();
            bool bHaveRingEquip = false;
            for (int i = 0; i < m_Items.Count; i++)
            {
                if (m_Items[i].m_vEquipInfo == null)
                {
                    bHaveRingEquip = (m_Items[i].GetEquipAttrTab) != null;
                }
                else
                {
                    bHaveRingEquip = true;
                }

                if (bHaveRingEquip)
                {
                    if (m_Items[i].m_vEquipInfo.Component == 8)
                    {
                        lstRings.Add(m_Items[i]);
                        // A ring present in m_Items but missing from the guid cache is registered
                        // in both caches here.
                        if (!m_itemguidDict.ContainsKey(m_Items[i].ItemGuid))
                        {
                            AddToDic(m_Items[i]);
                        }
                    }
                }
            }

            return lstRings;
        }

        public int GetEquipComponetByGuId(long lGuid)
        {
            bool bHaveRingEquip = false;
            // Finds the item by guid with a list scan and returns its equip component, or -1 when
            // no item matches.
            for (int i = 0; i < m_Items.Count; i++)
            {
                if (m_Items[i].m_vEquipInfo == null)
                {
                    bHaveRingEquip = (m_Items[i].GetEquipAttrTab) != null;
                }
                else
                {
                    bHaveRingEquip = true;
                }

                if (bHaveRingEquip && m_Items[i].m_nItemGuid == lGuid)
                {
                    // A ring is mapped to a slot: 8 when it is the only ring or the first of two,
                    // 9 when it is the second; with any other ring count this item yields nothing
                    // and the scan continues.
                    if (m_Items[i].m_vEquipInfo.Component == 8)
                    {
                        List<CItem> itemList = GetEquipedRings();

                        // The finally block hands the pooled ring list back on every early return.
                        try
                        {
                            if (itemList.Count == 1)
                            {
                                return 8;
                            }

                            if (itemList.Count == 2)
                            {
                                for (int j = 0; j < itemList.Count; j++)
                                {
                                    if (itemList[j].m_nItemGuid == lGuid)
                                    {
                                        if (j == 0)
                                        {
                                            return 8;
                                        }
                                        else
                                        {
                                            return 9;
                                        }
                                    }
                                }
                            }
                        }
                        finally
                        {
                            MyListPool<CItem>.Recycle(itemList);
                        }
                    }
                    else
                    {
                        return m_Items[i].m_vEquipInfo.Component;
                    }
                }
            }

            return -1;
        }

        public int GetEquipStarCount()
        {
            int nStarCount = 0;
            // Sums StartCount over every entry, with no validity or equipment check.
            for (int i = 0; i < m_Items.Count; i++)
            {
                nStarCount += m_Items[i].StartCount;
            }
            return nStarCount;
        }

        public void SortTmpItem()
        {
            CItem temp = null;
            // Exchange sort into ascending GetTmpItemRemainTime order; times 30, 10, 20 become 10,
            // 30, 20 after the first pass and 10, 20, 30 after the second. Only list order
            // changes; the bucket order in the caches stays as it was.
            for (int i = 0; i < m_Items.Count; i++)
            {
                for (int j = i + 1; j < m_Items.Count; j++)
                {
                    if (m_Items[j].GetTmpItemRemainTime() < m_Items[i].GetTmpItemRemainTime())
                    {
                        temp = m_Items[j];
                        m_Items[j] = m_Items[i];
                        m_Items[i] = temp;
                    }
                }
            }
        }

        //更新物品使用次数
        public void UpdateItemUseCount(long vGuid, int vCount)
        {
            // An unknown guid is ignored; otherwise the use count is overwritten, not added to.
            CItem item = GetItemByGuid(vGuid);
            if (item != null)
            {
                item.ItemUseCount = vCount;
            }
        }

        public void SyncDiamondCuiLianLevel(long lGuid, int nLevel)
        {
            CItem lItem = GetItemByGuid(lGuid);

            if (lItem != null)
            {
                // Changing the level also changes whether the item counts in
                // GetCuiLianDiaByDataId.
                lItem.CuiLianLevel = nLevel;
            }
        }
        /// <summary>
        /// 获取赛季赠品
        /// </summary>
        public List<CItem> GetBagGiftItemList()
        {
            // A new list, not a pooled one, is built on each call, holding items whose common-item
            // row has both IsCanBatchUse and SendLicense set.
            List<CItem> lstItem = new List<CItem>();

            for (int i = 0; i < m_Items.Count; ++i)
            {
                if (null == m_Items[i].GetCommonItemTab)
                {
                    continue;
                }

                if (m_Items[i].GetCommonItemTab.IsCanBatchUse && m_Items[i].GetCommonItemTab.SendLicense)
                {
                    lstItem.Add(m_Items[i]);
                }
            }

            return lstItem;
        }
    }
}
