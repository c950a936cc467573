/*
 * Decides whether equipment fusion attributes can be activated, from fusion tier rows, the
 * player's worn equipment, the activation records in PlayerDataPool.EquipFusionData and backpack
 * item counts. An attribute id is the tier id times 100 plus the equipment component. The two
 * IsHaveCanActive methods walk the worn equipment from GetOnEquipList and ask IsCanActivited about
 * each slot. IsCanActivited requires that the attribute is not yet active, that the previous tier
 * is fully active, and that the same slot is active in the previous tier. It also requires enough
 * cost items and a high enough job level. GetOnEquipList returns one cached list that each call
 * refills and that the callers clear.
 */
using System.Collections.Generic;
using Shark;
using Games.Item;

public class EquipFusionManager
{
    /// <summary>
    /// Example: tier 3 with a worn item in component 5 checks attribute id 305.
    /// </summary>
    public bool IsHaveCanActiveEquipBySuit(int baseId)
    {
        bool flag = false;

        Tab_EquipFusionBase baseTab = DataInstance<Tab_EquipFusionBase>.Instance.GetDataById(baseId);
        if (baseTab == null)
        {
            return false;
        }
        if (baseTab.Unlock > 0 && GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel < baseTab.Unlock)
        {
            return false;
        }
        List<CItem> list = GetOnEquipList();
        for (int i = 0; i < list.Count; i++)
        {
            int componentId = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(list[i].ItemGuid);
            int index = baseId * 100 + componentId;
            if (IsCanActivited(index, baseId))
            {
                flag = true;
                break;
            }
        }

        // Clears the cached list that GetOnEquipList owns, so any earlier reference to it is
        // emptied too.
        list.Clear();
        return flag;
    }

    public bool IsHaveCanActiveEquip(bool NeedSort = true)
    {
        bool flag = false;
        List<CItem> list = GetOnEquipList(NeedSort);

        List<Tab_EquipFusionBase> dataList = DataInstance<Tab_EquipFusionBase>.Instance.ListData;
        PlayerData pd = GameManager.gameManager.PlayerDataPool;
        for (int j = 0; j < dataList.Count; j++)
        {
            // break, not continue: the first locked tier stops the scan of every later row in
            // ListData.
            if (dataList[j].Unlock > 0 && pd.MainPlayerBaseAttr.ChangeJobLevel < dataList[j].Unlock)
            {
                break;
            }
            for (int i = 0; i < list.Count; i++)
            {
                int index = pd.EquipPack.GetEquipComponetByGuId(list[i].ItemGuid);
                index = dataList[j].ID * 100 + index;
                if (IsCanActivited(index, dataList[j].ID))
                {
                    flag = true;
                    // Leaves only the inner loop. Later tiers are still scanned, but flag cannot
                    // go back to false.
                    break;
                }
            }
        }

        list.Clear();
        return flag;
    }

    public bool IsCanActivited(int attrId, int baseId)
    {
        if (IsActivited(attrId, baseId)) return false;

        //阶梯
        Tab_EquipFusionBase baseData = DataInstance<Tab_EquipFusionBase>.Instance.GetDataById(baseId);
        if (baseData == null) return false;

        // Tier 0 has no ladder check. Any other tier needs as many activation records in the
        // previous tier as that tier has attribute rows.
        if (baseId != 0)
        {
            if (GetSuitCount(baseId - 1) < GetAttrCount(baseId - 1)) return false;
        }

        //有该激活数据
        Tab_EquipFusionAttr ea = DataInstance<Tab_EquipFusionAttr>.Instance.GetDataById(attrId);
        if (ea == null)
        {
            return false;
        }

        Tab_EquipFusionBase fb = DataInstance<Tab_EquipFusionBase>.Instance.GetDataById(baseId - 1);
        // For the lowest tier there is no previous row, so the previous-tier check is skipped.
        if (fb != null)
        {
            // Same component in the previous tier. Example: attrId 305 in tier 3 gives 205.
            int preAttrId = (baseId - 1) * 100 + attrId % 100;
            bool isActive = GameManager.gameManager.EquipFusionManager.IsActivited(preAttrId, baseId - 1);
            if (isActive == false) return false;
        }

        //激活道具
        int itemId = ea.CostItemId;
        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
        // Both the cost item count and the job-level unlock must hold.
        return itemCount >= ea.CostItemNum && GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel >= baseData.Unlock;
    }

    /// <summary>
    /// Looks only at records whose base id matches and reports whether their id list holds attrId.
    /// </summary>
    public bool IsActivited(int attrId, int baseId)
    {
        List<SMDEquipFusionData> list = GameManager.gameManager.PlayerDataPool.EquipFusionData;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].FustionBaseId != baseId)
            {
                continue;
            }
            if (list[i].EquipFusionIdList.Contains(attrId))
                return true;
        }

        return false;
    }
    public bool OtherPlayerIsActivited(int attrId,SMDEquipFusionData data)
    {
        if (data.EquipFusionIdList.Contains(attrId))
            return true;
        return false;
    }

    /// <summary>
    /// Returns the id count of the last matching record, or 0 when none matches.
    /// </summary>
    public int GetSuitCount(int baseId)
    {
        int suitCount = 0;

        List<SMDEquipFusionData> list = GameManager.gameManager.PlayerDataPool.EquipFusionData;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].FustionBaseId == baseId) suitCount = list[i].EquipFusionIdList.Count;
        }
        return suitCount;
    }
    public int GetOtherPlayerSuitCount(int baseId,List<SMDEquipFusionData> vList)
    {
        int suitCount = 0;
        for (int i = 0; i < vList.Count; i++)
        {
            if (vList[i].FustionBaseId == baseId) suitCount = vList[i].EquipFusionIdList.Count;
        }
        return suitCount;
    }


    /// <summary>
    /// Cached and refilled on each GetOnEquipList call rather than reallocated.
    /// </summary>
    private List<CItem> vEquipList = null;
    public List<CItem> GetOnEquipList(bool NeedSort = true)
    {
        if (null == vEquipList)
        {
            vEquipList = new List<Games.Item.CItem>();
        }
        vEquipList.Clear();
        List<CItem> vList = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
        if (null != vList && vList.Count > 0)
        {
            for (int i = 0; i < vList.Count; i++)
            {
                CItem vItem = vList[i];
                // Equipment whose component is 10 is left out of the fusion list.
                if (vItem.GetEquipAttrTab.Component != 10)
                {
                    vEquipList.Add(vList[i]);
                }
            }

            if (null != vEquipList && vEquipList.Count > 0)
                if (NeedSort && null != vEquipList && vEquipList.Count > 0)
                {
                    vEquipList.Sort((x, y) => { return Compare(x, y); });
                }
        }
        return vEquipList;
    }

    int[] rank = null;
	/// <summary>
	/// Orders items by a fixed rank per component. Example: component 3 has rank 1, so it sorts
	/// before component 1, which has rank 2. Component values must be 0–11 to index rank.
	/// </summary>
	public int Compare(CItem x, CItem y)
	{
        if (rank ==null)
        {
            rank = new int[12] { 0, 2, 7, 1, 6, 4, 3, 5, 8, 9,10 ,11};
        }
		int componentX = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId (x.ItemGuid);
		int componentY = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId (y.ItemGuid);
		return rank[componentX] - rank[componentY];
    }


    /// <summary>
    /// Counts attribute rows in a tier by integer division of their id. Example: ids 300–399 count
    /// for tier 3.
    /// </summary>
    public int GetAttrCount(int baseId)
    {
        int count = 0;
        List<Tab_EquipFusionAttr> dataList = DataInstance<Tab_EquipFusionAttr>.Instance.ListData;
        for (int i = 0; i < dataList.Count; i++)
        {
            if (dataList[i].ID / 100 == baseId) count++;
        }
        return count;
    }
}
