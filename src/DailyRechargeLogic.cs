/*
 * Drives a three-tier daily recharge reward panel. The player's accumulated recharge amount, read
 * from mission data, is compared against each tier's fee threshold, and a per-tier bit in a second
 * mission value records whether that tier was already claimed. Awake binds widgets by fixed index,
 * then calls OnEnable, which registers the refresh event, starts the countdown timer and loads the
 * tier rows into awards. Only after that does InitFirstEnter pick the starting tab, so awards must
 * be filled before any tier method runs. Choosing a tab updates the highlight, the recharge, claim
 * or claimed buttons and the reward grid; claiming sends a request, and the refresh event reruns
 * the red dots and buttons.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.Item;
using Games.GlobeDefine;

public class DailyRechargeLogic : ComponentBase
{
    /// <summary>
    /// Every widget is taken by its position in the AttributeList lists, so reordering the prefab's
    /// entries rebinds these fields. Button indices 0 to 6 map to close, recharge, claim, help,
    /// right, middle and left.
    /// </summary>
    private void InitInspector()
    {
        // Unit suffixes are cached once and appended after each number in CountDown.
        m_Tian = Utils.Day;
        m_Shi = Utils.Hour;
        m_Fen = Utils.Minute;
        m_Miao = Utils.Second;
        m_Str1 = StrDictionary.GetClientDictionaryString(2003107);
        m_Str2 = StrDictionary.GetClientDictionaryString(2003108);
        AttributeList attrContainer = this.GetComponent<AttributeList>();
        List<GameObject> goList = attrContainer.m_lstGameObj;
        m_RewardGrid = goList[0].GetComponent<UIGrid>();
        m_RewardObj = goList[1];
        m_LeftSelect = goList[2];
        m_LeftNoSelect = goList[3];
        m_MidSelect = goList[4];
        m_MidNoSelect = goList[5];
        m_RightSelect = goList[6];
        m_RightNoSelect = goList[7];
        m_TargetGrid = goList[8].GetComponent<UIGrid>();
        m_TargetObj = goList[9];
        m_RechargeBtn = goList[10];
        m_LingQuBtn = goList[11];
        m_YiLingQu = goList[12];
        m_LeftRed = goList[13];
        m_MidRed = goList[14];
        m_RightRed = goList[15];
        m_mainRewardCtrl = CheckAndAddComp<UIItemCtrl>(goList[16], true);

        List<UILabel> labList = attrContainer.m_lstLabel;
        m_TimeLable = labList[0];
        List<UIButton> btnList = attrContainer.m_lstUIButton;
        btnList[0].onClick.Add(new EventDelegate(OnCloseBtn));
        btnList[1].onClick.Add(new EventDelegate(RechargeOnClickBtn));
        btnList[2].onClick.Add(new EventDelegate(LingQuBtnOnClick));
        btnList[3].onClick.Add(new EventDelegate(OnClickHelp));
        btnList[4].onClick.Add(new EventDelegate(RightOnClick));
        btnList[5].onClick.Add(new EventDelegate(MidOnClick));
        btnList[6].onClick.Add(new EventDelegate(LeftOnClick));

        // 初始化UIGrid转模版道具的根节点
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        if (itemRoot02 == null)
            itemRoot02 = UIManager.CreateEmptyNode(this.gameObject);
    }

    /// <summary>
    /// OnEnable is called directly here so the timer and awards exist before InitFirstEnter reads
    /// awards[0..2]. The timerID guard keeps a repeated OnEnable from starting a second timer while
    /// one is held.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        OnEnable();
        InitFirstEnter();
    }

    /// <summary>
    /// Timer callback that rewrites the remaining-time label from server time against the
    /// configured end; obj is not read.
    /// </summary>
    public void CountDown(object obj)
    {
        System.DateTime dailyRechargeEnd = GameManager.gameManager.ServerCfg.DailyRechargeEnd;
        System.DateTime serverTime = ServerTimeHelper.GetCurDateTime();
        if (serverTime < dailyRechargeEnd)
        {
            TimeSpan difTime = dailyRechargeEnd - serverTime;
            // Only the two largest units are shown; under one hour minutes and seconds are shown.
            if (difTime.Days > 0)
            {
                // Example: 1 day 5 h 30 min left gives m_Str1, then 1 and the day suffix, then 5
                // and the hour suffix. With 45 min 10 s left, the last branch shows minutes and
                // seconds.
                m_TimeLable.text = m_Str1 + difTime.Days + m_Tian + difTime.Hours + m_Shi;
            }
            else if (difTime.Hours > 0)
            {
                m_TimeLable.text = m_Str1 + difTime.Hours + m_Shi + difTime.Minutes + m_Fen;
            }
            else
            {
                m_TimeLable.text = m_Str1 + difTime.Minutes + m_Fen + difTime.Seconds + m_Miao;
            }
        }
        else
        {
            // Reached once server time equals or passes the end; the timer keeps firing and keeps
            // writing this text.
            m_TimeLable.text = m_Str2;
        }
    }

    public override void OnEnable()
    {
        // Paired with the UnRegisterEvent in OnDisable, so a disabled panel stops reacting to
        // refresh events.
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshDailyRecharge, RefreshBtn);
        // timerID is reset to -1 whenever the timer is removed, so each enable creates a single
        // timer.
        if (timerID < 0)
        {
            // The timer calls CountDown repeatedly. The direct call right after fills the label at
            // once instead of waiting for the first tick.
            timerID = TimerManager.Inst.CreateTimer(0, 1, -1, false, CountDown, null);
            CountDown(null);
        }
        // This value is passed to every ChangeItem call in InitAwardInfo.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7401);

        EffectManager.Instance.CreateEffect(effectName, m_RechargeBtn, 0, effectName);
        EffectManager.Instance.CreateEffect(effectName, m_LingQuBtn, 0, effectName);

        // Keeps, in table order, the rows for the current activity type whose ParmSec is 1.
        // awards[0], [1] and [2] become the left, middle and right tiers, and their Parm is each
        // tier's recharge threshold. Fewer than three matches makes InitFirstIndex index out of
        // range.
        List<Tab_SYHXianYuShengHuiAward> tabList = DataInstance<Tab_SYHXianYuShengHuiAward>.Instance.ListData;
        for (int i = 0; i < tabList.Count; i++)
        {
            if (tabList[i].XianYuId == GameManager.gameManager.ServerCfg.DailyRechargeActType && tabList[i].ParmSec == 1)
            {
                awards.Add(tabList[i]);
            }
        }
    }

    public override void OnDisable()
    {
        // Undoes the OnEnable registration and stops the countdown; resetting timerID to -1 lets
        // the next OnEnable start a fresh timer.
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshDailyRecharge, RefreshBtn);
        if (timerID >= 0)
        {
            TimerManager.Inst.RemoveTimer(timerID);
            timerID = -1;
        }
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    public void InitFirstEnter()
    {
        // InitFirstIndex only returns 1, 2 or 3, so exactly one tab handler runs here and sets
        // SelectIndex, the buttons and the rewards.
        SelectIndex = InitFirstIndex();
        if (SelectIndex == 1)
        {
            LeftOnClick();
        }
        else if (SelectIndex == 2)
        {
            MidOnClick();
        }
        else if (SelectIndex == 3)
        {
            RightOnClick();
        }
        // Target items are built only here on first entry; RefreshBtn later re-inits the existing
        // children through UpdateShopInfo.
        InitTargetInfo();
    }

    /// <summary>
    /// 默认打开第一个领取按钮
    /// </summary>
    public int InitFirstIndex()
    {
        // Returns the first tier whose threshold is met and whose claimed bit is still clear,
        // falling back to 3. As a side effect, it lights the red dot of every such tier. The loop
        // stops at the first tier whose threshold is not met, relying on thresholds rising from
        // left to right. Example: fee 250, thresholds 100/200/500, tier 1 claimed and tier 2 not:
        // left dot off, middle dot on, result 2, and tier 3 is never checked.
        int idx = 3;

        // Only the low six decimal digits of the mission value are used as the fee; 3000150 gives
        // 150.
        int fee = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eMDI_DAILY_RECHARGE_AWARD_FEE) % 1000000;

        // All dots are cleared first, so unreached or claimed tiers end up hidden.
        m_LeftRed.SetActive(false);
        m_MidRed.SetActive(false);
        m_RightRed.SetActive(false);
        for (int i = 1; i <= 3; i++)
        {
            if (fee < awards[i - 1].Parm)
            {
                break;
            }

            bool flag = false;
            // True means bit i of the flag value is clear, which InitBtn treats as reached but not
            // yet claimed.
            if (GetTreasureRecord(i, (int)EMissionDataId.eMDI_DAILY_RECHARGE_AWARD_FLAG))
            {
                flag = true;
            }


            if (i == 1 && flag)
            {
                m_LeftRed.SetActive(true);
                // idx still at its default means no earlier tier was claimable, so the first
                // claimable tier wins.
                if (idx == 3)
                {
                    idx = i;
                }

            }
            else if (i == 2 && flag)
            {
                m_MidRed.SetActive(true);
                if (idx == 3)
                {
                    idx = i;
                }
            }
            else if (i == 3 && flag)
            {
                m_RightRed.SetActive(true);
                if (idx == 3)
                {
                    idx = i;
                }
            }
        }

        return idx;
    }

    /// <summary>
    /// 更新Shop显示
    /// </summary>
    public void UpdateShopInfo()
    {
        // Calls InitItem(-1) on each existing child of the target grid, through CheckAndAddComp;
        // it neither creates nor removes rows.
        for (int i = 0; i < m_TargetGrid.GetChildList().Count; i++)
        {
            DailyRechargeItem item = CheckAndAddComp<DailyRechargeItem>(m_TargetGrid.GetChildList()[i].gameObject, true);
            item.InitItem(-1);
        }
    }

    /// <summary>
    /// 全部按钮置于未点击状态
    /// </summary>
    public void CloseAllBtn()
    {
        // Resets all three tabs to their unselected look; each tab handler calls this before
        // highlighting its own tab.
        m_LeftSelect.SetActive(false);
        m_LeftNoSelect.SetActive(true);
        m_MidSelect.SetActive(false);
        m_MidNoSelect.SetActive(true);
        m_RightSelect.SetActive(false);
        m_RightNoSelect.SetActive(true);
    }

    /// <summary>
    /// 左边按钮点击
    /// </summary>
    public void LeftOnClick()
    {
        CloseAllBtn();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        m_LeftSelect.SetActive(true);
        m_LeftNoSelect.SetActive(false);
        // SelectIndex is read by InitBtn, LingQuBtnOnClick and RefreshBtn, so it is set before
        // InitBtn runs.
        SelectIndex = 1;
        InitBtn(SelectIndex);
        InitAwardInfo(1);
    }

    /// <summary>
    /// 中间按钮点击
    /// </summary>
    public void MidOnClick()
    {
        CloseAllBtn();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        m_MidSelect.SetActive(true);
        m_MidNoSelect.SetActive(false);
        SelectIndex = 2;
        InitBtn(SelectIndex);
        InitAwardInfo(2);
    }

    /// <summary>
    /// 右边按钮
    /// </summary>
    public void RightOnClick()
    {
        CloseAllBtn();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        m_RightSelect.SetActive(true);
        m_RightNoSelect.SetActive(false);
        SelectIndex = 3;
        InitBtn(SelectIndex);
        InitAwardInfo(3);
    }

    /// <summary>
    /// 初始化奖励信息
    /// </summary>
    public void InitAwardInfo(int Index)
    {
        var serverCfg = GameManager.gameManager.ServerCfg;
        int worldLvl = serverCfg.DailyRechargeWorldLvl;
        // Picks, among rows with this tab's threshold, the highest-level row the world level has
        // reached. With no match, the reward display is left as it was.
        var award = GetBonusStage(worldLvl, awards[Index - 1].Parm);
        if (award == null)
        {
            return;
        }
        // Reward rows run one per opening day from the stage's AwardIdex: on day 1 the id is
        // AwardIdex, and on day 3 it is AwardIdex + 2. A missing row leaves the display unchanged.
        var info = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(award.AwardIdex + (GetOpenServerDays(serverCfg.DailyRechargeStart) - 1));
        if (info == null)
        {
            return;
        }

        // The previous tier's grid items are hidden before the loop below fetches items for this
        // tier through the same grid, root and template.
        NGUITools.HideChildren(m_RewardGrid, itemRoot01);
        // Slot 0 is the main reward shown in m_mainRewardCtrl; an id of -1 marks an empty slot.
        if (info.ItemIDList[0] != -1)
        {
            CItem item = new CItem();
            item.ItemId = info.ItemIDList[0];
            item.ItemCount = info.ItemNumList[0];
            item.BindFlag = true;
            m_mainRewardCtrl.ChangeItem(item, m_BitNum);
            m_mainRewardCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        // Remaining slots start at 1 and read counts from ItemNumList at the same index, so both
        // lists must be at least as long as ItemIDList.
        for (int i = 1; i < info.ItemIDList.Count; i++)
        {
            if (info.ItemIDList[i] != -1)
            {
                GameObject itemRoot = NGUITools.GetChild(m_RewardGrid.gameObject, itemRoot01, m_RewardObj);
                UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(itemRoot, true);
                CItem item = new CItem();
                item.ItemId = info.ItemIDList[i];
                item.ItemCount = info.ItemNumList[i];
                item.BindFlag = true;
                ctrl.ChangeItem(item, m_BitNum);
                ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
        // Lays out the grid again after its visible children changed.
        m_RewardGrid.Reposition();
    }

    /// <summary>
    /// 帮助说明
    /// </summary>
    public void OnClickHelp()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(151001), StrDictionary.GetClientDictionaryString(151000));
    }

    public void LingQuBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        // Keeps the request from being sent while SelectIndex is still -1, before any tab was
        // chosen.
        if (SelectIndex >= 1 && SelectIndex <= 3)
        {
            CG_DailyRechargeAward_Ask req = new CG_DailyRechargeAward_Ask();
            req.AwardIndex = SelectIndex;
            // The panel is not updated here; RefreshBtn runs when Event_RefreshDailyRecharge
            // fires.
            NetworkSystem.Instance.SendMessage(req);
        }
    }

    /// <summary>
    /// 刷新按钮显示
    /// </summary>
    public void RefreshBtn()
    {
        // Only the red-dot side effect is used; the return value is discarded, so the player's
        // current tab stays selected.
        InitFirstIndex();
        UpdateShopInfo();
        InitBtn(SelectIndex);
    }

    /// <summary>
    /// 获得选择项的显示
    /// </summary>
    public void InitBtn(int Index)
    {
        // Shows exactly one of recharge, claim or already-claimed. Threshold not met gives
        // recharge; threshold met with the bit clear gives claim; threshold met with the bit set
        // gives already-claimed. Indices outside 1 to 3 leave the buttons untouched.
        if (Index >= 1 && Index <= 3)
        {
            int fee = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eMDI_DAILY_RECHARGE_AWARD_FEE) % 1000000;
            if (fee >= awards[Index - 1].Parm)
            {
                if (!GetTreasureRecord(Index, (int)EMissionDataId.eMDI_DAILY_RECHARGE_AWARD_FLAG))
                {
                    m_YiLingQu.SetActive(true);
                    m_RechargeBtn.SetActive(false);
                    m_LingQuBtn.SetActive(false);
                }
                else
                {
                    m_YiLingQu.SetActive(false);
                    m_RechargeBtn.SetActive(false);
                    m_LingQuBtn.SetActive(true);
                }
            }
            else
            {
                m_YiLingQu.SetActive(false);
                m_RechargeBtn.SetActive(true);
                m_LingQuBtn.SetActive(false);
            }
        }
    }

    public bool GetTreasureRecord(int Index, int Md)
    {
        // True when bit Index of the mission value Md is clear. Example: a value of 2 (binary 10)
        // gives false for Index 1 and true for Index 2.
        var atrState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)Md);
        bool b = (atrState & (1 << Index)) == 0;
        return b;
    }

    /// <summary>
    /// 充值点击方法
    /// </summary>
    public void RechargeOnClickBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        // The recharge window is opened only when it is not already shown.
        if (UIManager.GetUIByUIInfo(EWindowID.eWID_ChongZhi) == null)
        {
            UIManager.ShowUI((int)EWindowID.eWID_ChongZhi, (bSync, vParam) =>
            {
                UIManager.AddCacheUIInfo(0);
            });
        }

    }

    /// <summary>
    /// 初始化目标信息
    /// </summary>
    public void InitTargetInfo()
    {
        // Only Tab_DailyRecharge rows of Type 2 become target items, each initialised from its row
        // ID; other types are skipped.
        NGUITools.HideChildren(m_TargetGrid, itemRoot02);
        List<Tab_DailyRecharge> copySceneList = GetCopySceneList();
        if (copySceneList.Count > 0)
        {
            for (int i = 0; i < copySceneList.Count; i++)
            {
                if (copySceneList[i].Type == 2)
                {
                    GameObject itemRoot = NGUITools.GetChild(m_TargetGrid.gameObject, itemRoot02, m_TargetObj);
                    DailyRechargeItem item = CheckAndAddComp<DailyRechargeItem>(itemRoot, true);
                    item.FirstInit(copySceneList[i].ID);
                }
            }
        }
        m_TargetGrid.Reposition();
    }

    public void OnCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1);
        UIManager.CloseUI(EWindowID.WD_VIP, true);
        // Stops the countdown on close. Setting timerID to -1 makes the guard in OnDisable skip a
        // second RemoveTimer.
        TimerManager.Inst.RemoveTimer(timerID);
        timerID = -1;
    }

    /// <summary>
    /// Tier rows in table order, filled by OnEnable; index i-1 holds tier i.
    /// </summary>
    private List<Tab_SYHXianYuShengHuiAward> awards = new List<Tab_SYHXianYuShengHuiAward>();
    private UIGrid m_RewardGrid;
    private GameObject m_RewardObj;
    /// <summary>
    /// Root passed with m_RewardGrid to HideChildren and GetChild for the extra reward items;
    /// itemRoot02 plays the same role for m_TargetGrid.
    /// </summary>
    private GameObject itemRoot01;
    private GameObject m_LeftSelect;//选中高亮1
    private GameObject m_LeftNoSelect;//选中高亮1
    private GameObject m_MidSelect;//选中高亮2
    private GameObject m_MidNoSelect;//选中高亮2
    private GameObject m_RightSelect;//选中高亮3
    private GameObject m_RightNoSelect;//选中高亮3
    private UIGrid m_TargetGrid;
    private GameObject m_TargetObj;
    private GameObject itemRoot02;
    private GameObject m_RechargeBtn;//充值按钮
    private GameObject m_LingQuBtn;//领取按钮
    private GameObject m_YiLingQu;//已经领取
    private GameObject m_LeftRed;//左边红点
    private GameObject m_MidRed;//中间红点
    private GameObject m_RightRed;//右边红点
    private UILabel m_TimeLable;
    private UIItemCtrl m_mainRewardCtrl;

    /// <summary>
    /// Stays -1 until a tab is chosen, then 1 for left, 2 for middle and 3 for right.
    /// </summary>
    private int SelectIndex = -1;//当前选择的标签索引
    /// <summary>
    /// -1 means no countdown timer is held.
    /// </summary>
    private int timerID = -1;
    private int m_BitNum = -1;
    private string effectName = "WSUIeffect/WS_UI_anniutishi_01_big";
    private String m_Tian;
    private String m_Shi;
    private String m_Fen;
    private String m_Miao;
    private string m_Str1;
    private string m_Str2;
    #region 活动时间
    /// <summary>
    /// 获取此时服务器是开服的第几天
    /// </summary>
    private int GetOpenServerDays(System.DateTime startTime)
    {
        System.DateTime curTime = ServerTimeHelper.GetCurDateTime();
        return (int)Math.Ceiling((curTime - startTime + m_OneMinuTimeSpan).TotalDays);
    }

    private TimeSpan m_OneMinuTimeSpan = new TimeSpan(0, 1, 0);




    /// <summary>
    /// Among rows whose Parm equals IndexParam (any row when IndexParam is 0 or less), returns the
    /// last one whose LevelLimit the world level reaches, stopping at the first it does not reach.
    /// Rows are therefore expected in ascending LevelLimit. Example: limits 1, 50 and 100 with
    /// world level 60 give the 50 row; world level 0 gives null.
    /// </summary>
    public Tab_SYHXianYuShengHuiAward GetBonusStage(int WorldLevel, int IndexParam = -1)
    {
        Tab_SYHXianYuShengHuiAward stage = null;
        for (int i = 0; i < awards.Count; i++)
        {
            if (IndexParam > 0 && IndexParam != awards[i].Parm)
            {
                continue;
            }

            if (WorldLevel >= awards[i].LevelLimit)
            {
                stage = awards[i];
            }
            else
            {
                break;
            }
        }
        return stage;
    }

    /// <summary>
    /// Returns a new list with every Tab_DailyRecharge row in table order; the as cast filters
    /// nothing, because the source list already has that type.
    /// </summary>
    private List<Tab_DailyRecharge> GetCopySceneList()
    {
        List<Tab_DailyRecharge> copySceneList = new List<Tab_DailyRecharge>();
        List<Tab_DailyRecharge> tabDateList = DataInstance<Tab_DailyRecharge>.Instance.ListData;
        for (int j = 0; j < tabDateList.Count; j++)
        {
            Tab_DailyRecharge copyScene = tabDateList[j] as Tab_DailyRecharge;
            copySceneList.Add(copyScene);
        }
        return copySceneList;
    }
    #endregion
}
