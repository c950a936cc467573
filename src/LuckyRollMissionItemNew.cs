/*
 * Shows one lucky-roll mission row and derives its state from the player's finished and rewarded
 * mission sets. SetLingQu can be called again after that data changes, to refresh the marks and
 * Sort.
 */
using Shark;
using UnityEngine;

/// <summary>
/// 幸运大轮盘右侧的一条每日任务（Tab_LuckyRollMission 一行）：编号、完成/可领/已领状态。状态取自
/// PlayerData.LuckyRollNewData（FinishedMissions 已完成，RewardedMissions 已领奖）；Sort 为排序键：
/// 可领 0、未完成 1、已领 2。
/// AttributeList：标签 0 任务编号；物体 0 可领标记，1 未完成标记，2 已领标记。
/// </summary>
public class LuckyRollMissionItemNew : ComponentBase
{
    private UILabel m_IdLabel;
    private GameObject m_CanGetObj;
    private GameObject m_NotDoneObj;
    private GameObject m_GotObj;
    private Tab_LuckyRollMission m_Data = null;

    public int Sort { get; private set; }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_IdLabel = attrList.m_lstLabel[0];
        m_CanGetObj = attrList.m_lstGameObj[0];
        m_NotDoneObj = attrList.m_lstGameObj[1];
        m_GotObj = attrList.m_lstGameObj[2];
    }

    public void InitReward(Tab_LuckyRollMission vData)
    {
        m_Data = vData;
        // A null row blanks the label, but SetLingQu then returns early, so the marks and Sort
        // keep their old values.
        UIManager.SetLabel(m_IdLabel, vData != null ? vData.Id.ToString() : string.Empty);
        SetLingQu();
    }

    public void SetLingQu()
    {
        if (m_Data == null)
        {
            return;
        }
        LuckyRollNewData data = GameManager.gameManager.PlayerDataPool.LuckyRollNewData;
        // Without LuckyRollNewData every flag is false, so the not-done mark shows and Sort
        // becomes 1.
        bool bDone = data != null && data.FinishedMissions.Contains(m_Data.Id);
        bool bGot = data != null && data.RewardedMissions.Contains(m_Data.Id);
        // A mission in both sets counts as got, not as claimable.
        bool bCanGet = bDone && !bGot;
        m_CanGetObj.SetActive(bCanGet);
        m_NotDoneObj.SetActive(!bDone);
        m_GotObj.SetActive(bGot);
        Sort = bCanGet ? 0 : (bGot ? 2 : 1);
    }
}
