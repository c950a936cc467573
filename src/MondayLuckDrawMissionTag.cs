/*
 * Shows one mission row of a Monday lucky-draw list: its text, a ticket reward with its count, and
 * at most one of three buttons for claimed, claimable or go-to. Init takes the table row and a
 * stage, builds the display from mission data, and keeps the row ID and stage for the click
 * handlers. Mission 0 compares today's activity value with TypeParam, mission 1 compares today's
 * recharge amount, and mission 2 is claimable until claimed. The claim button sends a receive
 * request, and the go-to button opens the row's UI when its function is unlocked.
 */
using System;
using System.Text;
using Games.Item;
using Shark;
using UnityEngine;

class MondayLuckDrawMissionTag : ComponentBase
{
    /// <summary>
    /// Init casts its int stage straight to this enum, so the caller's numbering must match 0, 1
    /// and 2.
    /// </summary>
    enum EStageType
    {
        Type_Opened = 0,
        Type_CanOpen = 1,
        Type_NoOpen = 2
    }

    GameObject m_missionCanReceiveBtn = null;
    GameObject m_missionReceivedBtn = null;
    GameObject m_missionGoToBtn = null;
    GameObject m_ticketItem = null;

    UILabel m_Label;
    UILabel m_CountLabel;

    int m_BitNum = 0;
    /// <summary>
    /// The click handlers check this stage, not which button is visible.
    /// </summary>
    EStageType m_Stage;
    /// <summary>
    /// Row ID from Init, used to look the row up again on click; -1 until Init runs.
    /// </summary>
    int m_index = -1;
    /// <summary>
    /// Item ID of the reward shown in m_ticketItem.
    /// </summary>
    int ticketId = 160000067;
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);
        AttributeList attrList = GetAttrList();
        m_missionCanReceiveBtn = attrList.m_lstGameObj[0];
        m_missionReceivedBtn = attrList.m_lstGameObj[1];
        m_missionGoToBtn = attrList.m_lstGameObj[2];
        m_ticketItem = attrList.m_lstGameObj[3];
        m_Label = attrList.m_lstLabel[0];
        m_CountLabel = attrList.m_lstLabel[1];
        // Each click delegate passes its own button object; the received button gets no handler.
        m_missionCanReceiveBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(
            delegate () { OnClickReceive(m_missionCanReceiveBtn); }
        ));
        m_missionGoToBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(
            delegate () { OnClickGoTo(m_missionGoToBtn); }
        ));
    }

    public void Init(Tab_MondayLuckDrawMissions vTab, int vStage)
    {
        // The count text is built with a pooled StringBuilder that is returned before the text is
        // used; RewardCount 5 gives x5.
        StringBuilder sb = MyStrBuilder.Get();
        sb.Append("x");
        sb.Append(vTab.RewardCount);
        string str = sb.ToString();
        MyStrBuilder.Recycle(sb);
        m_CountLabel.text = str;
        m_Stage = (EStageType)vStage;
        // All buttons are hidden first so the switch shows at most one; an ID other than 0, 1 or 2
        // shows none and keeps the old label text.
        m_missionReceivedBtn.SetActive(false);
        m_missionCanReceiveBtn.SetActive(false);
        m_missionGoToBtn.SetActive(false);
        CItem tmpItem = new CItem();
        tmpItem.ItemId = ticketId;
        tmpItem.ItemCount = vTab.RewardCount;
        this.CheckAndAddComp<UIItemCtrl>(m_ticketItem).ChangeItem(tmpItem, m_BitNum);
        this.CheckAndAddComp<UIItemCtrl>(m_ticketItem).SetBtnOnClickNoneBtnAndNoneGetPath();
        m_index = vTab.ID;
        // Claim flags sit at consecutive mission data IDs from EMD_MONDAY_MISSION_REWARD0, so row
        // 2 reads REWARD0 + 2; a value above 0 means claimed.
        int nMissionId = (int)EMissionDataId.EMD_MONDAY_MISSION_REWARD0 + vTab.ID;
        switch (vTab.ID)
        {
            case 0:
                int activityVitatly = GetActivityVitatly();
                string activeColor;
                // The current value is put into the row text in red below TypeParam and in green
                // at or above it.
                if (activityVitatly < vTab.TypeParam)
                {
                    activeColor = "[F93F4C]";
                }
                else
                {
                    activeColor = "[34BA45]";
                }
                m_Label.text = StrDictionary.GetClientDictionaryString(vTab.StrId,
                    activeColor + activityVitatly + "[-]");
                if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)nMissionId) > 0)
                {
                    m_missionReceivedBtn.SetActive(true);
                }
                else
                {
                    if (activityVitatly >= vTab.TypeParam)
                    {
                        m_missionCanReceiveBtn.SetActive(true);
                    }
                    else
                    {
                        m_missionGoToBtn.SetActive(true);
                    }
                }
                break;
            case 1:
                int money = GetDailyRechargeMoney();
                m_Label.text = StrDictionary.GetClientDictionaryString(vTab.StrId);
                if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)nMissionId) > 0)
                {
                    m_missionReceivedBtn.SetActive(true);
                }
                else
                {
                    // Recharge must exceed TypeParam strictly, while the activity value in case 0
                    // only has to reach it.
                    if (money > (vTab.TypeParam))
                    {
                        m_missionCanReceiveBtn.SetActive(true);
                    }
                    else
                    {
                        m_missionGoToBtn.SetActive(true);
                    }
                }
                break;
            case 2:
                m_Label.text = StrDictionary.GetClientDictionaryString(vTab.StrId);
                if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)nMissionId) > 0)
                {
                    m_missionReceivedBtn.SetActive(true);
                }
                else
                {
                    m_missionCanReceiveBtn.SetActive(true);
                }
                break;
        }
    }
    /// <summary>
    /// The packed data holds a stamp as value / 1000 and the amount as value % 1000. When the
    /// refresh check changes a non-zero stamp, the amount is stale and 0 is returned. A stamp of 0
    /// returns the raw amount.
    /// </summary>
    int GetActivityVitatly()
    {
        int nActivityVitaltyData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyActiveTotle);
        DateTime CurTime = ServerTimeHelper.GetCurDateTime();
        int nActivityVitaltyHour = nActivityVitaltyData / 1000;
        int nNewActivityVitaltyHour = TimeCheckHelp.CheckRefreshTime(nActivityVitaltyHour, ERefreshType.ERT_OnNewDay_FiveOClock);
        if (nNewActivityVitaltyHour != nActivityVitaltyHour && nActivityVitaltyHour != 0)
        {
            return 0;
        }
        else
        {
            return nActivityVitaltyData % 1000;
        }
    }
    /// <summary>
    /// Compares the stored recharge day with what CheckRefreshTime gives for 0 under the midnight
    /// refresh; any difference means no recharge counts today, so 0 is returned.
    /// </summary>
    int GetDailyRechargeMoney()
    {
        int nRechargeDay = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DAY_RECHARGEDAY);
        int nNewRechargeDay = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.ERT_OnNewDay_TwentyFourOClock);
        if (nRechargeDay != nNewRechargeDay)
        {
            return 0;
        }
        else
        {
            return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DAY_RECHARGE);
        }
    }
    /// <summary>
    /// Only a CanOpen stage sends the claim, and the request carries the row ID.
    /// </summary>
    void OnClickReceive(GameObject Go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_Stage != EStageType.Type_CanOpen)
            return;
        var vTab = DataInstance<Tab_MondayLuckDrawMissions>.Instance.GetDataById(m_index);
        if (null == vTab)
            return;
        CG_MondayLuckDrawReceive_Ask ask = new CG_MondayLuckDrawReceive_Ask();
        ask.index = vTab.ID;
        NetworkSystem.Instance.SendMessage(ask);
    }
    void OnClickGoTo(GameObject Go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_Stage != EStageType.Type_NoOpen)
            return;
        var vTab = DataInstance<Tab_MondayLuckDrawMissions>.Instance.GetDataById(m_index);
        if (null == vTab)
            return;

        // FunctionId -1 needs no unlock; otherwise the function's bit in FunctionOpen must be set,
        // or tip 3339 is shown instead.
        if (vTab.FunctionId == -1 || (vTab.FunctionId != -1 &&
                BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,
                vTab.FunctionId)))
        {
            if (vTab.UIInfoId != -1)
            {
                // Row 1 does nothing while Utils.IsInOtherWorld(true) is true.
                if (vTab.ID == 1)
                {
                    if(Utils.IsInOtherWorld(true))
                    {
                        return;
                    }
                }
                UIManager.ShowUI(vTab.UIInfoId, delegate (bool bSync, object[] vParam)
                {
                    if (vTab.Param != -1) UIManager.AddCacheUIInfo(1);
                }
                );
            }
        }
        else
        {
            MessageTipManager.ShowTips(3339);
        }
    }
}
