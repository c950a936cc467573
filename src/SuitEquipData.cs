/*
 * Holds two sets of saved equipment suits, equip suits and collection suits, each a list of
 * SuitEquip entries keyed by Index with an active flag and an item container. The Add overloads
 * merge server units in, and the first entry of each list serves as the default suit that other
 * suits fall back to. SetFinalEquipSuitEquipData rebuilds the live EquipPack from a chosen suit
 * topped up from the default suit, recording star counts before and after. The SetCur methods keep
 * the current equip suit and the default suit in step with equip and unequip actions, and the
 * collection methods drive shadow and red-point checks.
 */
using System;
using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;


public class SuitEquipData
{
	/// <summary>
	/// One saved suit. It has Index -1 and is inactive until filled, and owns a CItemContainer that
	/// CleanUp creates with argument 8.
	/// </summary>
	public class SuitEquip
	{
		private int m_Index;
		private bool m_IsActive;
		private CItemContainer m_SuitEquipPack;
        public int Index
        {
            get
            {
                return m_Index;
            }
            set
            {
                m_Index = value;
            }
        }

        public bool IsActive
        {
            get
            {
                return m_IsActive;
            }
            set
            {
                m_IsActive = value;
            }
        }

        public CItemContainer SuitEquipPack
        {
            get
            {
                return m_SuitEquipPack;
            }
            set
            {
                m_SuitEquipPack = value;
            }
        }

        public SuitEquip()
        {
            CleanUp();
        } 

        /// <summary>
        /// Replaces the container instead of clearing it, so a container reference taken earlier
        /// keeps the old items.
        /// </summary>
        public void CleanUp()
        {
            m_Index = -1;
            m_IsActive = false;
            m_SuitEquipPack = new CItemContainer(8);
        }
    }

    /// <summary>
    /// Index of the equip suit that the SetCur methods write to. While no suit's Index matches it,
    /// those current-suit writes are skipped.
    /// </summary>
    private int m_CurrentEquipIndex;

    private List<SuitEquip> m_EquipSuitEquipList;

    /// <summary>
    /// Index of the collection suit being viewed. IsShowCollectEquipShadow compares it with the
    /// default suit's Index.
    /// </summary>
    private int m_CurrentFavIndex;

    private List<SuitEquip> m_CollectionSuitEquipList;
    private int m_OldStarCount;
    private int m_NewStarCount;

    public int OldStarCount
    {
      get
      {
          return m_OldStarCount;
      }
      set
      {
          m_OldStarCount = value;
      }  
    }
    
    public int NewStarCount
    {
      get
      {
          return m_NewStarCount;
      }
      set
      {
          m_NewStarCount = value;
      }  
    }

    public int CurrentEquipIndex
    {
        get
        {
            return m_CurrentEquipIndex;
        }
        set
        {
            m_CurrentEquipIndex = value;
        }
    }

    public List<SuitEquip> EquipSuitEquipList
    {
        get
        {
            return m_EquipSuitEquipList;
        }
    }

    public int CurrentFavIndex
    {
        get
        {
            return m_CurrentFavIndex;
        }
        set
        {
            m_CurrentFavIndex = value;
        }
    }

    public List<SuitEquip> CollectionSuitEquipList
    {
        get
        {
            return m_CollectionSuitEquipList;
        }
    }

	public SuitEquipData()
	{
        m_EquipSuitEquipList = new List<SuitEquip>();
        m_CollectionSuitEquipList = new List<SuitEquip>();
		CleanUp();
	}

	/// <summary>
	/// Resets both selections to -1 and empties both lists. The list objects are kept, so
	/// references returned by the list properties stay valid.
	/// </summary>
	public void CleanUp()
	{
        m_CurrentEquipIndex = -1;
        m_CurrentFavIndex = -1;
        m_EquipSuitEquipList.Clear();
        m_CollectionSuitEquipList.Clear();
	}

    /// <summary>
    /// Upsert by Index. An existing suit has its items replaced by the unit's EquipList; otherwise
    /// a new suit is appended. List order therefore follows the first arrival of each Index, and
    /// the first arrival becomes the default suit.
    /// </summary>
    public void AddEquipSuitEquipData(SMDEquipFavUnit vUnit)
    {
        bool bIsHaveIndex = false;
        for(int i = 0; i < m_EquipSuitEquipList.Count; ++i)
        {
            if(m_EquipSuitEquipList[i].Index == vUnit.Index)
            {
                m_EquipSuitEquipList[i].SuitEquipPack.ClearItem();
                m_EquipSuitEquipList[i].SuitEquipPack.AddItem(vUnit.EquipList);
                bIsHaveIndex = true;
                break;
            }
        }
        if(!bIsHaveIndex)
        {
            SuitEquip tmpSuitEquip = new SuitEquip();
            tmpSuitEquip.Index = vUnit.Index;
            tmpSuitEquip.SuitEquipPack.ClearItem();
            tmpSuitEquip.SuitEquipPack.AddItem(vUnit.EquipList);
            m_EquipSuitEquipList.Add(tmpSuitEquip);
        }
    }

    /// <summary>
    /// Upsert of the active flag only. A suit created here starts with an empty container.
    /// </summary>
    public void AddEquipSuitEquipData(SMDEquipFavActiveUnit vUnit)
    {
        bool bIsHaveIndex = false;
        for(int i = 0; i < m_EquipSuitEquipList.Count; ++i)
        {
            if(m_EquipSuitEquipList[i].Index == vUnit.Index)
            {
                m_EquipSuitEquipList[i].IsActive = vUnit.IsActive;
                bIsHaveIndex = true;
                break;
            }
        }
        if(!bIsHaveIndex)
        {
            SuitEquip tmpSuitEquip = new SuitEquip();
            tmpSuitEquip.Index = vUnit.Index;
            tmpSuitEquip.IsActive = vUnit.IsActive;
            m_EquipSuitEquipList.Add(tmpSuitEquip);
        }
    }

    /// <summary>
    /// Updates the flag only when a suit with that Index exists. Unknown Indexes are ignored, not
    /// added.
    /// </summary>
    public void AddEquipSuitEquipData(int nIndex, bool bIsActive)
    {
        for(int i = 0; i < m_EquipSuitEquipList.Count; ++i)
        {
            if(m_EquipSuitEquipList[i].Index == nIndex)
            {
                m_EquipSuitEquipList[i].IsActive = bIsActive;
                return;
            }
        }
    }

    public bool GetEquipSuitEquipIsActive(int nIndex)
    {
        for(int i = 0; i < m_EquipSuitEquipList.Count; ++i)
        {
            if(m_EquipSuitEquipList[i].Index == nIndex)
            {
                return m_EquipSuitEquipList[i].IsActive;
            }
        }
        return false;
    }

    public CItemContainer GetEquipSuitEquipData(int nIndex)
    {
        for(int i = 0; i < m_EquipSuitEquipList.Count; ++i)
        {
            if(m_EquipSuitEquipList[i].Index == nIndex)
            {
                return m_EquipSuitEquipList[i].SuitEquipPack;
            }
        }
        return null;
    }

    /// <summary>
    /// The default suit is whichever entry sits first in the list, not a fixed Index. Returns -1
    /// when the list is empty.
    /// </summary>
    public int GetDefaultEquipSuitEquipIndex()
    {
        if(m_EquipSuitEquipList.Count > 0)
        {
            return m_EquipSuitEquipList[0].Index;
        }
        else
            return -1;
    }

    /// <summary>
    /// Rebuilds the live EquipPack: records the old star count, clears the pack, adds every item of
    /// the chosen suit, then fills gaps from the default suit over components 0 to 15. Component 8
    /// goes through the ring lists and adds only the default suit's rings beyond those already
    /// equipped. With 1 ring equipped and 2 in the default suit, only the default's second ring is
    /// added. Other components take the default suit's item only when the slot is still empty.
    /// </summary>
    public void SetFinalEquipSuitEquipData(int nIndex)
    {
        if (GetEquipSuitEquipData(nIndex) == null)
        {
            return;
        }
        PlayerData tmpPlayerData = GameManager.gameManager.PlayerDataPool;
        CItemContainer tmpEquipPack = tmpPlayerData.EquipPack;
        // Captured before ClearItem, since after that the pack no longer holds the previous
        // loadout.
        tmpPlayerData.OldStarCount = tmpEquipPack.GetEquipStarCount();
        OldStarCount = tmpPlayerData.OldStarCount;
        tmpEquipPack.ClearItem();
        int tmpDefaultIndex = GetDefaultEquipSuitEquipIndex();
        CItemContainer tmpDefaultSuitEquip = GetEquipSuitEquipData(tmpDefaultIndex);
        CItemContainer tmpCurrentEquip = GetEquipSuitEquipData(nIndex);
        for(int i = 0; i < tmpCurrentEquip.ItemList.Count; ++i)
        {
            tmpEquipPack.AddItem(tmpCurrentEquip.ItemList[i], 1);
        }
        for(int i = 0; i < 16; ++i)
        {
            if(i == 8)
            {
                List<CItem> tmpEquipRingList = tmpEquipPack.GetEquipedRings();
                List<CItem> tmpFavEquipRingList = tmpDefaultSuitEquip.GetEquipedRings();
                for (int j = tmpEquipRingList.Count; j < tmpFavEquipRingList.Count; ++j)
                {
                    tmpEquipPack.AddItem(tmpFavEquipRingList[j], 1);
                }
                // Both ring lists come from the list pool and are returned to it here.
                MyListPool<CItem>.Recycle(tmpEquipRingList);
                MyListPool<CItem>.Recycle(tmpFavEquipRingList);
            }
            else 
            { 
                CItem tmpItem = tmpEquipPack.GetEquipedItemByComponent(i);
                if (tmpItem == null)
                {
                    tmpItem = tmpDefaultSuitEquip.GetEquipedItemByComponent(i);
                    if (tmpItem != null)
                    {
                        tmpEquipPack.AddItem(tmpItem, 1);
                    }
                }
            }
        }
        // Read after the fill, so it includes the default-suit items added above.
        NewStarCount = tmpEquipPack.GetEquipStarCount();
    }

    public bool IsShowEquipShadow(int nComponet, long lGuid)
    {
        return false;
    }

    /// <summary>
    /// Items whose Tab_EquipAttr Component is 10 are stored in the default suit. All others,
    /// including items with no attribute row, go to the current suit. Either write is skipped when
    /// the target suit is missing.
    /// </summary>
    public void SetCurEquipSuitEquip(CItem item)
    {
        Tab_EquipAttr tmpAttrTab = DataInstance<Tab_EquipAttr>.Instance.GetDataById(item.ItemId);
        if (tmpAttrTab != null && tmpAttrTab.Component == 10)
        {
            int nDefaultIndex = GetDefaultEquipSuitEquipIndex();
            CItemContainer tmpEquipData = GetEquipSuitEquipData(nDefaultIndex);
            if (tmpEquipData == null)
            {
                return;
            }
            tmpEquipData.AddItem(item, 1);
        }
        else
        {
            CItemContainer tmpEquipData = GetEquipSuitEquipData(m_CurrentEquipIndex);
            if (tmpEquipData != null)
            {
                tmpEquipData.AddItem(item, 1);
            }
        }
    }

    /// <summary>
    /// Swaps an item within the suits and packs. Nothing happens when the guid is 0 or less, when
    /// there is no default suit, or when no suit matches m_CurrentEquipIndex. The new item goes
    /// into the default suit for Component 10, to the replaced item's list position for Component
    /// 8, and into the current suit otherwise. The replaced item then leaves whichever suit holds
    /// it and returns to the backpack.
    /// </summary>
    public void SetCurEquipAndUnEquipSuitEquip(CItem equipItem, long unEquipItem)
    {
        if(unEquipItem <= 0) 
            return;
        int nDefaultIndex = GetDefaultEquipSuitEquipIndex();
        CItemContainer tmpDefaultEquipData = GetEquipSuitEquipData(nDefaultIndex);
        if (tmpDefaultEquipData == null)
        {
            return;
        }
        CItemContainer tmpEquipData = GetEquipSuitEquipData(m_CurrentEquipIndex);
        if(tmpEquipData != null)
        {
    		Tab_EquipAttr equipAttr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(equipItem.ItemId);
            List<CItem> tmpEquipLst = tmpEquipData.GetList();
            CItem tmpDefaultEquipItem = tmpDefaultEquipData.GetItemByGuid(unEquipItem);
            CItem tmpCurEquipItem = tmpEquipData.GetItemByGuid(unEquipItem);
    		if (equipAttr != null && equipAttr.Component == 8)
    		{
    			int nIndex = -1;
    			// Only a replaced item at ring index 0 fixes the insert position. The loop keeps
    			// the last list position that holds that item.
    			if (tmpCurEquipItem != null && tmpEquipData.GetEquipRingIdx(tmpCurEquipItem) == 0)
    			{
    				for (int i = 0; i < tmpEquipLst.Count; ++i)
    				{
    					if (tmpEquipLst[i] == tmpCurEquipItem)
    					{
    						nIndex = i;
    					}
    				}
    			}
    			if(nIndex >= 0)
    			{
                    // Inserting before the old item leaves the new one at that position once the
                    // old item is deleted below.
                    tmpEquipLst.Insert(nIndex, equipItem);
    			}
    			else
    			{
                    tmpEquipLst.Add(equipItem);
    			}
    		}
    		else if (equipAttr != null && equipAttr.Component == 10)
    		{
                tmpDefaultEquipData.AddItem(equipItem, 1);
    		}
    		else
    		{
                tmpEquipData.AddItem(equipItem, 1);
    		}
            // Removes one of the new item from the backpack and one of the replaced item from the
            // live EquipPack, both by guid.
            GameManager.gameManager.PlayerDataPool.BackPack.DeleteItem(equipItem.ItemGuid, 1);
            GameManager.gameManager.PlayerDataPool.EquipPack.DeleteItem(unEquipItem, 1);
            // The current suit is checked first. The default suit only gives up an item whose
            // Component is 10, which is where SetCurEquipSuitEquip places such items.
            if (tmpCurEquipItem != null)
            {
                tmpEquipData.DeleteItem(tmpCurEquipItem.ItemGuid, 1);
                GameManager.gameManager.PlayerDataPool.BackPack.AddItem(tmpCurEquipItem, 1);
            }
            else if(tmpDefaultEquipItem != null && tmpDefaultEquipItem.GetEquipAttrTab.Component == 10)
            {
                tmpDefaultEquipData.DeleteItem(tmpDefaultEquipItem.ItemGuid, 1);
                GameManager.gameManager.PlayerDataPool.BackPack.AddItem(tmpDefaultEquipItem, 1);
            }
        }
    }

    /// <summary>
    /// Removes the item from the current suit. When that DeleteItem returns null, the default suit
    /// is tried instead. When no suit matches m_CurrentEquipIndex, nothing is removed.
    /// </summary>
    public void SetCurUnEquipSuitEquip(long unEquipItem)
    {
        int nDefaultIndex = GetDefaultEquipSuitEquipIndex();
        CItemContainer tmpDefaultEquipData = GetEquipSuitEquipData(nDefaultIndex);
        if (tmpDefaultEquipData == null)
        {
            return;
        }
        CItemContainer tmpEquipData = GetEquipSuitEquipData(m_CurrentEquipIndex);
        if(tmpEquipData != null)
        {
            if(tmpEquipData.DeleteItem(unEquipItem, 1) == null)
            {
                tmpDefaultEquipData.DeleteItem(unEquipItem, 1);
            }
        }
    }

    /// <summary>
    /// Same upsert as AddEquipSuitEquipData, applied to the collection list.
    /// </summary>
    public void AddCollectionSuitEquipData(SMDEquipFavUnit vUnit)
    {
        bool bIsHaveIndex = false;
        for(int i = 0; i < m_CollectionSuitEquipList.Count; ++i)
        {
            if(m_CollectionSuitEquipList[i].Index == vUnit.Index)
            {
                m_CollectionSuitEquipList[i].SuitEquipPack.ClearItem();
                m_CollectionSuitEquipList[i].SuitEquipPack.AddItem(vUnit.EquipList);
                bIsHaveIndex = true;
                break;
            }
        }
        if(!bIsHaveIndex)
        {
            SuitEquip tmpSuitEquip = new SuitEquip();
            tmpSuitEquip.Index = vUnit.Index;
            tmpSuitEquip.SuitEquipPack.ClearItem();
            tmpSuitEquip.SuitEquipPack.AddItem(vUnit.EquipList);
            m_CollectionSuitEquipList.Add(tmpSuitEquip);
        }
    }

    public void AddCollectionSuitEquipData(SMDEquipFavActiveUnit vUnit)
    {
        bool bIsHaveIndex = false;
        for(int i = 0; i < m_CollectionSuitEquipList.Count; ++i)
        {
            if(m_CollectionSuitEquipList[i].Index == vUnit.Index)
            {
                m_CollectionSuitEquipList[i].IsActive = vUnit.IsActive;
                bIsHaveIndex = true;
                break;
            }
        }
        if(!bIsHaveIndex)
        {
            SuitEquip tmpSuitEquip = new SuitEquip();
            tmpSuitEquip.Index = vUnit.Index;
            tmpSuitEquip.IsActive = vUnit.IsActive;
            m_CollectionSuitEquipList.Add(tmpSuitEquip);
        }
    }

    /// <summary>
    /// Like its equip counterpart, it ignores Indexes not already in the list.
    /// </summary>
    public void AddCollectionSuitEquipData(int nIndex, bool bIsActive)
    {
        for(int i = 0; i < m_CollectionSuitEquipList.Count; ++i)
        {
            if(m_CollectionSuitEquipList[i].Index == nIndex)
            {
                m_CollectionSuitEquipList[i].IsActive = bIsActive;
                return;
            }
        }
    }

    public bool GetSuitEquipIsActive(int nIndex)
    {
        for(int i = 0; i < m_CollectionSuitEquipList.Count; ++i)
        {
            if(m_CollectionSuitEquipList[i].Index == nIndex)
            {
                return m_CollectionSuitEquipList[i].IsActive;
            }
        }
        return false;
    }

    public CItemContainer GetSuitEquipData(int nIndex)
    {
        for(int i = 0; i < m_CollectionSuitEquipList.Count; ++i)
        {
            if(m_CollectionSuitEquipList[i].Index == nIndex)
            {
                return m_CollectionSuitEquipList[i].SuitEquipPack;
            }
        }
        return null;
    }

    public int GetDefaultSuitEquipIndex()
    {
        if(m_CollectionSuitEquipList.Count > 0)
        {
            return m_CollectionSuitEquipList[0].Index;
        }
        else
            return -1;
    }

    /// <summary>
    /// True only when four things hold: the viewed collection suit is not the default, it exists,
    /// it lacks the guid itself, and the default suit holds an item with that guid.
    /// </summary>
    public bool IsShowCollectEquipShadow(long lGuid) 
    {
        if (m_CollectionSuitEquipList == null)
            return false;
        if (m_CurrentFavIndex == GetDefaultSuitEquipIndex())
            return false;  
        CItemContainer tmpContaniner = GetSuitEquipData(m_CurrentFavIndex);
        if (tmpContaniner != null)
        {
            if(tmpContaniner.GetItemByGuid(lGuid) != null)
                return false;
            // Index 0 exists here because GetSuitEquipData has just found a suit in this list.
            CItemContainer tmpDefaultSuitContainer = m_CollectionSuitEquipList[0].SuitEquipPack;
            if (tmpDefaultSuitContainer == null)
            {
                return false;
            }
            List<CItem> tmpFavlist = tmpDefaultSuitContainer.GetList();
            for (int i = 0; i < tmpFavlist.Count; ++i)
            {
                if (tmpFavlist[i].ItemGuid == lGuid)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Gated on function-open bit 245. Returns true when, for some unlocked Tab_EquipFavPoint row
    /// at position j, an active collection suit has nothing equipped at component j and the
    /// backpack holds a collection equipment item of component j. An active suit with a null
    /// container also gives true.
    /// </summary>
    public bool CheckCollectRedPoint()
    {   
        if(!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 245))         
        {
            return false;
        }
        if (m_CollectionSuitEquipList == null) return false; 
        
        List<CItem> equipList = MyListPool<CItem>.Get();
        List<CItem> itemList = GameManager.gameManager.PlayerDataPool.BackPack.ItemList;
        for (int i = 0; i < itemList.Count; i++)
        {
            if(!itemList[i].IsCollectionEquipMent())
            {
                continue;
            }
            equipList.Add(itemList[i]);
        }
        if(equipList.Count == 0) return false;
        List<Tab_EquipFavPoint> dataList = DataInstance<Tab_EquipFavPoint>.Instance.ListData;
        for (int j = 0; j < dataList.Count; ++j)
        {
            if (dataList[j].Lock)
                continue;
            for (int k = 0; k < m_CollectionSuitEquipList.Count; ++k)
            {
                if(!m_CollectionSuitEquipList[k].IsActive)
                    continue;
                CItemContainer tmpEquipPack = m_CollectionSuitEquipList[k].SuitEquipPack;
                if (tmpEquipPack == null)
                    return true;

                //遍历装备
                if (tmpEquipPack.GetEquipedItemByComponent(j) != null)
                    continue;
                //遍历背包装备
                for(int n = 0; n < equipList.Count; n ++)
                {
                    if(equipList[n].GetEquipAttrTab.Component == j)
                    {
                        return true;
                    }
                }
            }
        }
        MyListPool<CItem>.Recycle(equipList);
        return false;
    }
}
