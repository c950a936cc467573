/*
 * Shows one tower stage's title, kill target and reward list, and updates only when events arrive.
 * UpdateInfo gets a tower id from Event_UpdateTowerStageInfo and looks up the tower and its first
 * monster. It then fills both labels and rebuilds the reward grid through
 * TowerPanel.NewFillReward. UpdateTargetLabel later rewrites only the target text, for the id that
 * UpdateInfo stored. Listeners are added in OnEnable and removed in OnDisable and OnDestroy.
 */
using Shark;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class TowerStagePanel : ComponentBase
{
    public UILabel m_titleLabel;
    public UILabel m_targetLabel;
    public UIScrollView m_levelRewardScrollView;
    public UIGrid m_levelRewardGrid;
    GameObject m_prfbRwardItem;
    GameObject itemRoot01;


    /// <summary>
    /// Stays -1 until UpdateInfo runs. If UpdateTargetLabel fires before that, its lookup fails and
    /// it only logs an error.
    /// </summary>
    int m_curBigTowerId = -1;

    public override void Awake()
    {
        // Created once and passed to NewFillReward as the root for the reward items.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        InitAttr();
        OnEnable();
    }

    void InitAttr()
    {
        m_prfbRwardItem = transform.Find("RewardInfoPanel/PrfbItem_new").gameObject;
        AttributeList attrList = GetAttrList();
        List<GameObject> tempGoList = attrList.m_lstGameObj;
        // The attribute order is fixed: game objects 0 and 1 are the scroll view and the grid, and
        // labels 0 and 1 are the title and the target.
        m_levelRewardScrollView = tempGoList[0].GetComponent<UIScrollView>();
        m_levelRewardGrid = tempGoList[1].GetComponent<UIGrid>();

        List<UILabel> tempLabelList = attrList.m_lstLabel;
        m_titleLabel = tempLabelList[0];
        m_targetLabel = tempLabelList[1];

    }

    void UpdateInfo(int nTowerId)
    {
        m_curBigTowerId = nTowerId;
        Tab_CopySceneTower towerTab = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(nTowerId);
        if (towerTab == null)
        {
            LogModule.ErrorLog("TowerStagePanel inexist towerId=" + nTowerId);
            return;
        }

        Tab_RoleBaseAttr monsterTab = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(towerTab.MonsterIDList[0]);
        if (monsterTab == null)
        {
            LogModule.DebugLog("表配錯了");
            return;
        }
        // Dictionary entry 4957 gets the monster name and a colored 0 as the progress value.
        // UpdateTargetLabel later formats the same entry with 1.
        m_targetLabel.text = StrDictionary.GetClientDictionaryString(4957, monsterTab.Name, "[F93F4C]0[-]");
        m_titleLabel.text = new StringBuilder().Append("[").Append(towerTab.TowerName).Append(towerTab.Name).Append("]").ToString();

        List<int> lstItemId = new List<int>();
        List<int> lstItemCount = new List<int>();
        // The first reward is the job item, and MenPai / 10 - 1 picks its index. For example, a
        // MenPai of 20 gives 20 / 10 - 1 = 1 and selects RewardJobIDList[1]. Its count is always
        // 1.
        lstItemId.Add(towerTab.RewardJobIDList[GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1]);
        lstItemCount.Add(1);
        // Ids of -1 are skipped. Each count is read at the same index as its id, so the two reward
        // lists are walked in parallel.
        for (int i = 0; i < towerTab.RewardItemIDList.Count; i++)
        {
            if (towerTab.RewardItemIDList[i] != -1)
            {
                lstItemId.Add(towerTab.RewardItemIDList[i]);
                lstItemCount.Add(towerTab.RewardItemCountList[i]);
            }
        }

        TowerPanel.NewFillReward(itemRoot01, true, m_prfbRwardItem, lstItemId, lstItemCount, false, m_levelRewardGrid, m_levelRewardScrollView, 0.00f);
    }
    void UpdateTargetLabel()
    {
        Tab_CopySceneTower towerTab = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(m_curBigTowerId);
        if (towerTab == null)
        {
            LogModule.ErrorLog("TowerStagePanel inexist towerId=" + m_curBigTowerId);
            return;
        }

        Tab_RoleBaseAttr monsterTab = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(towerTab.MonsterIDList[0]);
        if (monsterTab == null)
        {
            LogModule.DebugLog("表配錯了");
            return;
        }
        m_targetLabel.text = StrDictionary.GetClientDictionaryString(4957, monsterTab.Name, 1);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateTowerStageInfo, UpdateInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTowerStageTargetInfo, UpdateTargetLabel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateTowerStageInfo, UpdateInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTowerStageTargetInfo, UpdateTargetLabel);
    }
    public override void OnDestroy()
    {
        OnDisable();
    }
}
