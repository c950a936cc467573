/*
 * Shows a time-limited investment panel: the player picks a plan type, and once an open date is
 * stored in mission data, rewards are claimed day by day from a grid. Awake binds widgets,
 * restores the saved type and calls OnEnable, which loads the open date and starts a one-second
 * countdown whose day changes rebuild the grid. InitGift keeps the reward rows of the current type
 * and lists them in stage order. GetStage works out each row's stage from the open date, the
 * elapsed whole days and a bitmask of claimed days. Selection and panel-update events re-read
 * mission data and redraw the grid and tip section.
 */
using Games.Item;
using Shark;
using UnityEngine;
using System;
using System.Collections.Generic;

public class MergeYuanBaoTouZi : ComponentBase
{
    public UIGrid m_GiftGrid = null;
    public UIScrollView m_GiftScrollView = null;
    public GameObject m_GiftTypeObj = null;
    public UILabel m_BindYuanBao = null;
    public UILabel m_YuanBao = null;
    public GameObject m_Type1 = null;
    public GameObject m_Type3 = null;
    public GameObject m_SelectPanel = null;
    public UIGrid m_SelectGrid = null;
    public GameObject m_SelectTypeObj = null;

    public UILabel m_SelectLable = null;
    UILabel m_TimeLabel = null;
    public GameObject m_SelectBg = null;
    public GameObject m_OnClickBg = null;
    /// <summary>
    /// Holding nodes for rows parked by NGUITools.HideChildren: itemRoot01 for the gift grid,
    /// itemRoot02 for the type picker.
    /// </summary>
    GameObject itemRoot01 = null;
    GameObject itemRoot02 = null;
    /// <summary>
    /// Only read when nOpenTouZiTime is positive, since otherwise it keeps its default or an
    /// earlier value.
    /// </summary>
    DateTime OpenTouZiTime;
    /// <summary>
    /// Default plan type used when mission data stores 0; it keys Tab_MergeTouZiType and is the
    /// hundreds part of the Tab_MergeTouZi IDs shown.
    /// </summary>
    public int SelectIndex = 3;
    /// <summary>
    /// -1 means no countdown timer is running.
    /// </summary>
    int timerID = -1;
    int nOpenTouZiTime = -1;
    /// <summary>
    /// Starting at -1 makes the first UpdateCoolDown call rebuild the gift grid.
    /// </summary>
    int nCurDay = -1;

    enum EStageType
    {
        Type_Opened = 1,
        Type_CanOpen = 2,
        Type_NoOpen = 3,
        Type_Miss = 4
    };
    public override void Awake()
    {
        var attrList = GetAttrList();
        List<GameObject> lstGameObj = attrList.m_lstGameObj;
        m_GiftGrid = lstGameObj[0].GetComponent<UIGrid>();
        m_GiftScrollView = lstGameObj[1].GetComponent<UIScrollView>();
        m_GiftTypeObj = lstGameObj[2];
        m_BindYuanBao = lstGameObj[3].GetComponent<UILabel>();
        m_YuanBao = lstGameObj[4].GetComponent<UILabel>();
        m_Type1 = lstGameObj[5];
        m_Type3 = lstGameObj[6];
        m_SelectPanel = lstGameObj[7];
        m_SelectGrid = lstGameObj[8].GetComponent<UIGrid>();
        m_SelectTypeObj = lstGameObj[9];
        m_SelectLable = lstGameObj[10].GetComponent<UILabel>();
        m_SelectBg = lstGameObj[11];
        m_OnClickBg = lstGameObj[12];
        m_TimeLabel = attrList.m_lstLabel[0];

        // The open button is the child named Sprite of m_Type1, and the picker closes through the
        // Mask sibling of m_SelectBg, so the prefab must keep those names.
        UIEventListener.Get(m_Type1.transform.Find("Sprite").gameObject).onClick = OnClickKaiTong;
        UIEventListener.Get(m_OnClickBg).onClick = SelectBtnOnClick;
        UIEventListener.Get(m_SelectBg.transform.parent.Find("Mask").gameObject).onClick = OnCloseSelect;
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        if (itemRoot02 == null) itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        EffectManager.Instance.CreateEffect(6005, lstGameObj[13]);
        {
            int nSelectIndex = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_YB_SelectIndex);
            if (nSelectIndex != 0)
            {
                SelectIndex = nSelectIndex;
            }
        }
        // OnEnable is called here so the open date and nOpenTouZiTime are loaded before InitGift
        // computes stages; its timer guard keeps another OnEnable call from adding a second timer.
        OnEnable();
        InitGift(SelectIndex);
        InitTipPanel();
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SelectYuanBao, SelectUpdateInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateYueKaPanel, UpdateReqInfo);
        ResetOpenTouZiTime();
        //初始化货币
        m_BindYuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao().ToString();
        m_YuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao().ToString();

        // The 1-second repeating timer is created when none is running; the direct call right
        // after fills the label without waiting a tick.
        if (timerID < 0) timerID = TimerManager.Inst.CreateTimer(0, 1, -1, false, UpdateCoolDown);
        UpdateCoolDown(null);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SelectYuanBao, SelectUpdateInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateYueKaPanel, UpdateReqInfo);
        if (timerID >= 0)
        {
            TimerManager.Inst.RemoveTimer(timerID);
            timerID = -1;
        }
    }
    /// <summary>
    /// Unlike SelectUpdateInfo, this takes the type from mission data and does not write it into
    /// SelectIndex, so later day-change rebuilds in UpdateCoolDown still use SelectIndex.
    /// </summary>
    public void UpdateReqInfo()
    {
        ResetOpenTouZiTime();
        m_BindYuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao().ToString();
        m_YuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao().ToString();
        int CurSelectIndex = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_YB_SelectIndex);
        InitTipPanel();
        InitGift(CurSelectIndex);
    }
    void ResetOpenTouZiTime()
    {
        nOpenTouZiTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_YB_OpenTouZiTime);
        if(nOpenTouZiTime > 0)
        {
            // The last two digits of the packed value are the day, the two before them the month,
            // and the rest the year minus 2000.
            OpenTouZiTime = new DateTime(nOpenTouZiTime / 10000 + 2000, nOpenTouZiTime / 100 % 100, nOpenTouZiTime % 100  );
        }
    }
    public void SelectUpdateInfo(int Index)
    {
        SelectIndex =  Index;
        InitGift(Index);
        OnCloseSelect(null);
    }
    public void UpdateCoolDown(System.Object o)
    {
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        TimeSpan td = TimeSpan.Zero;
        if(nOpenTouZiTime > 0)
        {
           td = OpenTouZiTime.AddDays(7) - ServerTimeHelper.GetCurDateTime();
        }
        else
        {
            td = cfg.MergeTouZiEndTime - ServerTimeHelper.GetCurDateTime();
        }
        // Rebuilding only when the whole-day part changes moves stages on as days pass without
        // redrawing every second; going from 3 days 0 h to 2 days 23 h triggers one InitGift.
        if(nCurDay != td.Days)
        {
            nCurDay = td.Days;
            InitGift(SelectIndex);
        }

        {
            // The largest positive unit picks the format: 1 day 2 h 3 min 4 s shows all four
            // parts, while 0 days 0 h 5 min 9 s shows only minutes and seconds.
            if (td.Days > 0)
            {
                m_TimeLabel.text = td.Days + Utils.Day + td.Hours + Utils.Hour + td.Minutes + Utils.Minute + td.Seconds + Utils.Second;
            }
            else if (td.Hours > 0)
            {
                m_TimeLabel.text = td.Hours + Utils.Hour + td.Minutes + Utils.Minute + td.Seconds + Utils.Second;
            }
            else if (td.Minutes > 0)
            {
                m_TimeLabel.text = td.Minutes + Utils.Minute + td.Seconds + Utils.Second;
            }
            else if (td.Seconds >= 0)
            {
                m_TimeLabel.text = td.Seconds + Utils.Second;
            }
            else if (td.Seconds < 0)
            {
                // Reached when no unit is positive and the seconds part is negative, meaning the
                // end time has passed: the label switches to dictionary text, the timer is removed
                // and Event_CheckXianYuTag is fired.
                m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1667049);
                TimerManager.Inst.RemoveTimer(timerID);
                timerID = -1;
                CEventManager.Instance.FireEvent(EEventType.Event_CheckXianYuTag);
            }
        }
    }
    public void InitGift(int OpenIndex)
    {
        Tab_MergeTouZiType TypeNameTab = DataInstance<Tab_MergeTouZiType>.Instance.GetDataById(OpenIndex);
        if(null == TypeNameTab)
        {
            return;
        }
        m_SelectLable.text = TypeNameTab.MoneyConsum.ToString();
      
        if (m_GiftGrid == null)
        {
            return;
        }
        NGUITools.HideChildren(m_GiftGrid, itemRoot01);
        List<Tab_MergeTouZi> TouZiTabList = DataInstance<Tab_MergeTouZi>.Instance.ListData;
        List<Tab_MergeTouZi> tmpTouZiTabList = new List<Tab_MergeTouZi>();
        for (int i = 0; i < TouZiTabList.Count; i++)
        {
            // A reward row belongs to a type by its ID divided by 100, e.g. ID 305 belongs to type
            // 3 and ID 1203 to type 12.
            if ((TouZiTabList[i].ID / 100) != OpenIndex)
                continue;
            tmpTouZiTabList.Add(TouZiTabList[i]);
        }
        // Three passes set the order: claimable rows first, then upcoming rows, then claimed and
        // missed rows; the third pass skips the stages the first two take.
        for (int j = 0; j < tmpTouZiTabList.Count; j++)
        {
            var MergeYBTab = tmpTouZiTabList[j];
            if (null == MergeYBTab)
                continue;
            if (GetStage(MergeYBTab) != (int)EStageType.Type_CanOpen)
                continue;

            GameObject go02 = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01, m_GiftTypeObj);
            MergeTouZiItem MergeIt = this.CheckAndAddComp<MergeTouZiItem>(go02);
            MergeIt.Init(MergeYBTab);
        }
        for (int j = 0; j < tmpTouZiTabList.Count; j++)
        {
            var MergeYBTab = tmpTouZiTabList[j];
            if (null == MergeYBTab)
                continue;
            if (GetStage(MergeYBTab) != (int)EStageType.Type_NoOpen)
                continue;

            GameObject go02 = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01, m_GiftTypeObj);
            MergeTouZiItem MergeIt = this.CheckAndAddComp<MergeTouZiItem>(go02);
            MergeIt.Init(MergeYBTab);
        }
        for (int j = 0; j < tmpTouZiTabList.Count; j++)
        {
            var MergeYBTab = tmpTouZiTabList[j];
            if (null == MergeYBTab)
                continue;
            int Stage = GetStage(MergeYBTab);
           if (Stage == (int)EStageType.Type_NoOpen || Stage == (int)EStageType.Type_CanOpen)
                continue;

            GameObject go02 = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01, m_GiftTypeObj);
            MergeTouZiItem MergeIt = this.CheckAndAddComp<MergeTouZiItem>(go02);
            MergeIt.Init(MergeYBTab);
        }
        // 显示货币
        m_BindYuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao().ToString();
        m_YuanBao.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao().ToString();
        m_GiftGrid.Reposition();
        m_GiftScrollView.ResetPosition();
    }
    /// <summary>
    /// Shows the open-state section m_Type3 once mission data holds an open date or a chosen type,
    /// otherwise m_Type1, which holds the open button.
    /// </summary>
    public void InitTipPanel()
    {
        int nOpenTouZiData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_YB_OpenTouZiTime);
        int nOpenIndex = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_YB_SelectIndex);

        if (nOpenTouZiData > 0 || nOpenIndex >0)
        {
            m_Type3.SetActive(true);
            m_Type1.SetActive(false);
        }
        else
        {
            m_Type3.SetActive(false);
            m_Type1.SetActive(true);
        }
    }
    /// <summary>
    /// Opening goes through a level-2 password prompt requested from the server with this plan's
    /// password type; no local state changes here.
    /// </summary>
    public void OnClickKaiTong(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_Level2PwdShow request = new CG_Level2PwdShow();
        request.type = (byte)EPasswordType.Level2Pwd_BoyPayforYouYuanBao;
        NetworkSystem.Instance.SendMessage<CG_Level2PwdShow>(request);
    }
    public void OnCloseSelect(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        m_SelectPanel.SetActive(false);
        NGUITools.HideChildren(m_SelectGrid, itemRoot02);
        m_SelectGrid.Reposition();
    }
    public void SelectBtnOnClick(GameObject vnObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The height is set before the check below, so it changes even when the picker stays
        // closed.
        m_SelectBg.gameObject.GetComponent<UIWidget>().height = 156;
        // This local reads the stored open date afresh and shadows the field; once a plan is open
        // its type is locked, so the picker is not shown.
        int nOpenTouZiTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_YB_OpenTouZiTime);
        if (nOpenTouZiTime > 0)
        {
            return;
        }
        NGUITools.HideChildren(m_SelectGrid, itemRoot02);
        m_SelectGrid.Reposition();
        List<Tab_MergeTouZiType> tmplist = DataInstance<Tab_MergeTouZiType>.Instance.ListData;
        for (int i = 0; i < tmplist.Count; i++)
        {
            GameObject go02 = NGUITools.GetChild(m_SelectGrid.gameObject, itemRoot02, m_SelectTypeObj);
            MergeYuanBaoSelectTag MergeIt = this.CheckAndAddComp<MergeYuanBaoSelectTag>(go02);
            MergeIt.InitItem(tmplist[i],tmplist[i].ID);
            m_SelectGrid.Reposition();
        }
        m_SelectPanel.SetActive(true);
    }
    /// <summary>
    /// Elapsed is the whole days since midnight of the open date, and BuyTouZiOpenIndex is a
    /// bitmask of claimed days tested at bit RewardDay. With no open plan or more than 7 elapsed
    /// days, the result is NoOpen. A set bit gives Opened, and elapsed below RewardDay - 1 gives
    /// NoOpen. RewardDay 0 is claimable on any day in the window. Other days are claimable only
    /// when elapsed equals RewardDay - 1, and they become Miss after that.
    /// </summary>
    public int GetStage(Tab_MergeTouZi vCurTab)
    {
        int BuyTouZiOpenIndex = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_YB_TouZiOpenIndex);
        DateTime CurTime = ServerTimeHelper.GetCurDateTime();
        var nRewardDay = vCurTab.RewardDay;
        if (nOpenTouZiTime > 0)
        {
            if ((int)(CurTime - OpenTouZiTime).TotalDays <= 7)
            {
                if (!BitOperator.GetBitFlag(BuyTouZiOpenIndex, nRewardDay))
                {
                    // For RewardDay 3 with bit 3 clear, elapsed 1 gives NoOpen, elapsed 2 gives
                    // CanOpen and elapsed 4 gives Miss, since 4 is at least 2 but not equal to it.
                    if ((int)(CurTime - OpenTouZiTime).TotalDays >= nRewardDay - 1 && ((int)(CurTime - OpenTouZiTime).TotalDays <= 7))
                    {
                        if (nRewardDay == 0 && !BitOperator.GetBitFlag(BuyTouZiOpenIndex, nRewardDay))
                        {
                            return (int)EStageType.Type_CanOpen;
                        }
                        else if (nRewardDay != 0 && !BitOperator.GetBitFlag(BuyTouZiOpenIndex, nRewardDay) && ((int)(CurTime - OpenTouZiTime).TotalDays == nRewardDay - 1))
                        {
                            return (int)EStageType.Type_CanOpen;
                        }
                        else
                        {
                            return (int)EStageType.Type_Miss;
                        }
                    }
                    else
                    {
                        return (int)EStageType.Type_NoOpen;
                    }
                }
                else
                    return (int)EStageType.Type_Opened;
            }
        }
        return (int)EStageType.Type_NoOpen;
    }
}
