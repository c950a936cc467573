using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;

/// <summary>
/// The tower (Tab_CopySceneTower) window's logic: which tower comes next, what a passed tower
/// unlocks, and the reward row of item icons.
/// </summary>
public class TowerPanel : ComponentBase
{
    /// <summary>
    /// The tower after the current tower task (EMDI_CurrentTowerTask), or the current one when it
    /// is the last.
    /// </summary>
    public static int GetNextTowerId()
    {
        int nCurId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_CurrentTowerTask);
        if (DataInstance<Tab_CopySceneTower>.Instance.GetDataById(nCurId + 1) != null)
        {
            return nCurId + 1;
        }
        return nCurId;
    }

    /// <summary>
    /// The towers up to nTowerId whose passing unlocks runes (IsUnlockRune); the three lists get
    /// those towers' reward items: the job reward of the player's sect, the first reward item and
    /// the rest.
    /// </summary>
    public static List<int> GetUnLockFuWenList(int nTowerId, ref List<int> lstItemId, ref List<int> lstPrevId, ref List<int> lstSuryId)
    {
        List<int> result = new List<int>();
        Tab_CopySceneTower tab = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(nTowerId);
        if (tab == null || !tab.IsUnlockRune)
        {
            return result;
        }
        result.Add(nTowerId);
        int nJobIndex = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1;
        if (nJobIndex >= 0 && nJobIndex < tab.RewardJobIDList.Count && tab.RewardJobIDList[nJobIndex] != -1)
        {
            lstItemId.Add(tab.RewardJobIDList[nJobIndex]);
        }
        for (int i = 0; i < tab.RewardItemIDList.Count; i++)
        {
            if (tab.RewardItemIDList[i] == -1)
            {
                continue;
            }
            if (lstPrevId.Count == 0)
            {
                lstPrevId.Add(tab.RewardItemIDList[i]);
            }
            else
            {
                lstSuryId.Add(tab.RewardItemIDList[i]);
            }
        }
        return result;
    }

    /// <summary>
    /// Fills the grid with one item icon per reward (taken back from itemRoot or made from the
    /// prefab), with its count when bShowCount, then lays the grid out and puts the scroll view
    /// back at its start, moved by fOffsetX.
    /// </summary>
    public static void NewFillReward(GameObject itemRoot, bool bShowCount, GameObject prefab, List<int> lstItemId, List<int> lstItemCount,
        bool bShowName, UIGrid grid, UIScrollView scrollView, float fOffsetX)
    {
        NGUITools.HideChildren(grid, itemRoot);
        for (int i = 0; i < lstItemId.Count; i++)
        {
            GameObject go = NGUITools.GetChild(grid, itemRoot, prefab);
            UIItemCtrl ctrl = go.AddComponent<UIItemCtrl>(null);
            CItem item = new CItem();
            item.ItemId = lstItemId[i];
            item.ItemCount = bShowCount && i < lstItemCount.Count ? lstItemCount[i] : 1;
            ctrl.ChangeItem(item);
            if (bShowName && item.GetCommonItemTab != null)
            {
                ctrl.SetItemNameAndQualityColor(item.GetCommonItemTab.Name);
            }
        }
        grid.Reposition();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
            Vector3 pos = scrollView.transform.localPosition;
            scrollView.transform.localPosition = new Vector3(pos.x + fOffsetX, pos.y, pos.z);
        }
    }
}
