/*
 * Drives a limited-time activity banner: an Event_InitLimitActivityOpen event loads a
 * Tab_LimitActivityBroadcast row and decides whether the activity is still ahead or already
 * running. If it is still ahead, the banner stays hidden while Update compares the server clock
 * (HHMMSS) against a trigger time from GetTriggerTime, then shows a preview and counts seconds
 * down in TriggerActivity. Otherwise it shows the running state with a Go button at once. The Go
 * button routes by the Tab_ActivityBase row to a UI, pathfinding, a mission or a network request.
 * Close flies the banner toward a configured button with tweens whose finish calls ResetEffect to
 * hide it, and IDlist records which broadcast IDs were already handled until a reset removes them.
 */
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using UnityEngine;

public class LimitActivityLogic : ComponentBase
{
    /// <summary>
    /// Matched against Tab_ActivityBase.SearchType in GoBtnOnClick; there is no member for 6
    /// (handled there as a bare literal) or 16.
    /// </summary>
    private enum ESearchType
    {
        Type_UI = 0,
        Type_NPC = 1,
        Type_WeiZhenTianXia = 2,
        Type_Pvp = 3,
        Type_Guild = 4,
        Type_RiChang = 5,
        Type_YunGou = 7,
        Type_TreasurePlace = 8, 
        Type_Ladder = 9,
        Type_ChangeJob = 10,
        Type_TianXingBaoGe = 11,
        Type_XianShiQiangGou = 12,
        Type_TelvarelCaiHuoDong = 13,
        Type_DuanWu = 14,
        Type_FIFAWorldCup = 15,
        Type_NationalDay = 17,
        Type_Chiji = 18,
    }
   

    private GameObject m_ActivityObj;
    private UITexture m_ActivityTex;
    private GameObject m_PreviewObj;
    private GameObject m_DoingObj;
    /// <summary>
    /// Container for the countdown display; m_TimeLimitl is the label inside it that receives the
    /// "00:SS" text.
    /// </summary>
    private GameObject m_CountDonwTime;
    private UILabel m_TimeLimitl;
    private GameObject m_GoBtn;
    private GameObject m_TweenRoot;
    private TweenPosition m_TweenPosition;
    private TweenScale m_TweenScale;
    private GameObject m_EffectRoot1;

    /// <summary>
    /// Current broadcast row, set by InitLimitActivityOpen and read by the countdown, Go and Close
    /// handlers.
    /// </summary>
    private Tab_LimitActivityBroadcast m_Data;
    /// <summary>
    /// Gates Update: set true only when a preview countdown starts, and false when a new ID is
    /// initialised or the count reaches zero.
    /// </summary>
    private bool m_bIsCountDown = false;

    /// <summary>
    /// Last server second processed by Update; -1 guarantees the first tick is never skipped.
    /// </summary>
    private int m_nLastSecond = -1;
    /// <summary>
    /// Server time in HHMMSS form at which the preview banner appears, or -1 when GetTriggerTime
    /// finds no opening time.
    /// </summary>
    private int m_nTriggerTime = -1;
    /// <summary>
    /// Seconds left in the countdown; -1 means no countdown, and after reaching 0 it is decremented
    /// to -1 so later ticks do nothing.
    /// </summary>
    private int m_nCountDownTime = -1;
    private DateTime vNowTime;
    /// <summary>
    /// Packed HHMMSS of the current tick, e.g. 14:05:09 becomes 140509.
    /// </summary>
    private int nNowTime;
    #region 系统函数

    /// <summary>
    /// Broadcast IDs already handled; InitLimitActivityOpen ignores duplicates,
    /// LimitActivityTimeOutReset removes the current one and OnDisable clears it.
    /// </summary>
    List<int> IDlist;
    /// <summary>
    /// The list is created before OnEnable registers handlers, because InitLimitActivityOpen reads
    /// it; OnEnable is called here explicitly to register the events.
    /// </summary>
    public override void Awake()
    {
        IDlist = new List<int>();
        InitAttr();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Binds by list position: game objects 0–3 and 13, buttons 0–2, so reordering the attribute
    /// list breaks these bindings. Buttons 0 and 1 both go to GoBtnOnClick and button 2 to
    /// ClosePanel. Both TweenScales call ResetEffect when they finish, which hides the banner after
    /// the fly-away.
    /// </summary>
    void InitAttr()
    {
        var attrList = GetAttrList();
        var ObjectList = attrList.m_lstGameObj;
        var ButtonList = attrList.m_lstUIButton;
        m_ActivityTex = ObjectList[0].GetComponent<UITexture>();
        m_TimeLimitl = ObjectList[1].GetComponent<UILabel>();
        m_TweenPosition = ObjectList[2].GetComponent<TweenPosition>();
        m_TweenScale = ObjectList[3].GetComponent<TweenScale>();
        m_TweenScale.onFinished.Add(new EventDelegate(ResetEffect));

        ButtonList[0].onClick.Add(new EventDelegate(GoBtnOnClick));
        ButtonList[1].onClick.Add(new EventDelegate(GoBtnOnClick));
        ButtonList[2].onClick.Add(new EventDelegate(ClosePanel));
        ObjectList[13].GetComponent<TweenScale>().onFinished.Add(new EventDelegate(ResetEffect));

        // Fixed child paths; if a node is renamed, Find returns null and reading gameObject
        // throws.
        m_ActivityObj = transform.Find("Activity").gameObject;
        m_PreviewObj = transform.Find("Activity/Padding/TweenRoot/Bottom/Preview").gameObject;
        m_DoingObj = transform.Find("Activity/Padding/TweenRoot/Bottom/Doing").gameObject;
        m_CountDonwTime = transform.Find("Activity/Padding/TweenRoot/Bottom/CoutDownTime").gameObject;
        m_GoBtn = transform.Find("Activity/Padding/TweenRoot/Bottom/GoBtn").gameObject;
        m_TweenRoot = transform.Find("Activity/Padding/TweenRoot").gameObject;
        m_EffectRoot1 = transform.Find("Activity/Padding/TweenRoot/EffectRoot").gameObject;
    }

    /// <summary>
    /// Runs the clock only while a preview countdown is pending or in progress.
    /// </summary>
    public override void Update()
    {
        if (m_bIsCountDown)
        {
            vNowTime = TimeCheckHelp.GetCurServerDateTime();
            // Skipping repeated ticks within one server second makes TriggerActivity decrement at
            // most once per second.
            if (m_nLastSecond == vNowTime.Second)
            {
                return;
            }
            m_nLastSecond = vNowTime.Second;
            nNowTime = vNowTime.Hour * 10000 + vNowTime.Minute * 100 + vNowTime.Second;
            // The banner appears once IsTrigger_LimitActivity accepts the current time against
            // m_nTriggerTime and the icon is not the "Nil" marker. The countdown restarts from
            // CountDownTime on every tick this check accepts.
            if (TimeCheckHelp.IsTrigger_LimitActivity(nNowTime, m_nTriggerTime) && m_Data.ActivityIcon != "Nil")
            {
                m_nCountDownTime = m_Data.CountDownTime;
                // The chat-button event fires only on the hidden-to-shown change, so listeners
                // never get a second open notice for an already visible banner.
                if (!m_ActivityObj.activeSelf)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_MainChatBtnOpt, true, EMainChatBtnOpt.Pot_LimitActivity);
                }
                m_ActivityObj.SetActive(true);
            }
            // Called every new second, even before the trigger; with m_nCountDownTime at -1 it
            // does nothing.
            TriggerActivity();
        }
    }

    /// <summary>
    /// The four registrations must match the generic signatures used in OnDisable, or the
    /// unregistering there does not remove them.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_InitLimitActivityOpen, InitLimitActivityOpen);
        CEventManager.Instance.RegisterEvent<bool,EMainChatBtnOpt>(EEventType.Event_MainChatBtnOpt,MainChatBtnOpt);
        CEventManager.Instance.RegisterEvent(EEventType.Event_LimitActivityTimeOutReset, LimitActivityTimeOutReset);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LimitActivityClose, LimitActivityClose);
    }

    /// <summary>
    /// Clearing IDlist lets the same broadcast be initialised again after the component is
    /// re-enabled.
    /// </summary>
    public override void OnDisable()
    {
        IDlist.Clear();
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_InitLimitActivityOpen, InitLimitActivityOpen);
        CEventManager.Instance.UnRegisterEvent<bool, EMainChatBtnOpt>(EEventType.Event_MainChatBtnOpt, MainChatBtnOpt);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_LimitActivityTimeOutReset, LimitActivityTimeOutReset);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LimitActivityClose, LimitActivityClose);
    }

    /// <summary>
    /// Calls OnDisable first so the event handlers are removed, then drops references and resets
    /// the timing sentinels to -1.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        m_ActivityObj = null;
        m_ActivityTex = null;
        m_PreviewObj = null;
        m_DoingObj = null;
        m_CountDonwTime = null;
        m_TimeLimitl = null;
        m_GoBtn = null;
        m_TweenRoot = null;
        m_TweenPosition = null;
        m_TweenScale = null;
        m_EffectRoot1 = null;
        m_Data = null;

        m_nLastSecond = -1;
        m_nTriggerTime = -1;
        m_nCountDownTime = -1;
    }
    #endregion
    /// <summary>
    /// Opt_MainChatBtn moves the banner up 120 local units when the chat button opens and down when
    /// it closes, so the calls must pair or the banner drifts. Pot_LimitActivity, which this class
    /// fires itself, is ignored here.
    /// </summary>
    private void MainChatBtnOpt(bool bIsOpen, EMainChatBtnOpt eType)
    {
        switch (eType)
        {
            case EMainChatBtnOpt.Opt_MainChatBtn:
                if (bIsOpen)
                {
                    m_ActivityObj.transform.localPosition += new Vector3(0, 120, 0);
                }
                else
                {
                    m_ActivityObj.transform.localPosition -= new Vector3(0, 120, 0);
                }
                break;
            case EMainChatBtnOpt.Pot_LimitActivity:

                break;
        }
    }

    /// <summary>
    /// Stops any running countdown first, then returns early in running scene 55, for an ID already
    /// in IDlist, or when the row is missing. The ID is added before the lookup, so an ID without a
    /// row is also blocked until it is removed.
    /// </summary>
    public void InitLimitActivityOpen(int nId)
    {
        m_bIsCountDown = false;
        m_nCountDownTime = -1;
        if (GameManager.gameManager.RunningScene == 55)
        {
            return;
        }
        if (IDlist.Contains(nId))
        {
            return;
        }
        IDlist.Add(nId);

        var data = DataInstance<Tab_LimitActivityBroadcast>.Instance.GetDataById(nId);
        if (data == null)
        {
            return;
        }
        // Hides the previous banner and informs the chat listeners before the data is swapped.
        if (m_ActivityObj.activeSelf)
        {
            m_ActivityObj.SetActive(false);
            CEventManager.Instance.FireEvent(EEventType.Event_MainChatBtnOpt, false, EMainChatBtnOpt.Pot_LimitActivity);
        }
        m_Data = data;
        // All sub-parts are hidden here; the branch below re-enables the ones for the chosen
        // state.
        m_PreviewObj.SetActive(false);
        m_DoingObj.SetActive(false);
        m_CountDonwTime.SetActive(false);
        m_GoBtn.SetActive(false);
        // The icon texture is queued on the asset bundle manager and applied to m_ActivityTex by
        // the load task.
        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(m_Data.ActivityIcon, m_ActivityTex));

        bool bIsBeforeOpen = false;
        // Type 6 opens TriggerTime minutes after the server open date. Both sides pack as
        // yyyyMMddHHmm longs, e.g. 10:30 on day 3 of month 5 ends in ...05031030, so a later
        // minute always compares greater. The current side uses local DateTime.Now, not server
        // time.
        if (data.TriggerType == 6)
        {
            var info = GameManager.gameManager.ServerCfg.ServerOpenDate.AddMinutes(data.TriggerTime);
            // The long multiplier keeps Year × 100000000 from overflowing int.
            var nowLong = info.Year * 100000000L + info.Month * 1000000 + info.Day * 10000 + info.Hour *100 + info.Minute;
            var vCurLong = DateTime.Now.Year * 100000000L + DateTime.Now.Month * 1000000 +
                           DateTime.Now.Day * 10000 + DateTime.Now.Hour * 100 + DateTime.Now.Minute;
            if (vCurLong <= nowLong)
            {
                bIsBeforeOpen = true;
            }
        }
        else
        {
            // Packs weekday, hour and minute as DHHMM with Sunday mapped from 0 to 7 (Monday 1 …
            // Sunday 7), e.g. Wednesday 14:30 gives 31430, compared against TriggerTime in the
            // same form. Because the test is <=, the exact trigger minute still counts as before
            // opening.
            int nNowDay = (int)DateTime.Now.DayOfWeek == 0 ? 7 : (int)DateTime.Now.DayOfWeek; ;
            var nNowTime = nNowDay * 10000 + DateTime.Now.Hour * 100 + DateTime.Now.Minute;
            if (nNowTime <= m_Data.TriggerTime)
            {
                bIsBeforeOpen = true;
            }
        }
      

        // A preview needs a configured CountDownTime (not -1) and a not-yet-open activity; the
        // banner itself stays hidden until Update reaches m_nTriggerTime.
        if (m_Data.CountDownTime != -1 && bIsBeforeOpen)
        {
            m_PreviewObj.SetActive(true);
            m_CountDonwTime.SetActive(true);
            m_nTriggerTime = GetTriggerTime();
            m_bIsCountDown = true;
            InitEffect();
        }
        else
        {
            // Otherwise the activity is treated as running: the menu is refreshed and, unless the
            // icon is "Nil", the banner appears with Go at once.
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu);
            if (m_Data.ActivityIcon != "Nil")
            {
                if (!m_ActivityObj.activeSelf)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_MainChatBtnOpt, true, EMainChatBtnOpt.Pot_LimitActivity);
                }
                m_ActivityObj.SetActive(true);
                m_DoingObj.SetActive(true);
                m_GoBtn.SetActive(true);
                InitEffect();
            }
        }     
    }

    /// <summary>
    /// Clears the "limitActivity" effect group, then creates a new effect under m_EffectRoot1 only
    /// when that root has no child.
    /// </summary>
    private void InitEffect()
    {
        EffectManager.Instance.RemoveByGroupName("limitActivity");
        if (m_EffectRoot1.transform.childCount > 0)
        {
            return;
        }
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_zjm_xianshihuodong_01", m_EffectRoot1, 0, "limitActivity");
    }

    /// <summary>
    /// While the banner is visible, the label shows "00:" plus a zero-padded count, e.g. 7 gives
    /// "00:07" and 42 gives "00:42". At 0 it switches from preview to running.
    /// </summary>
    private void TriggerActivity()
    {
        if (m_ActivityObj.activeSelf)
        {
            if (m_nCountDownTime < 0)
            {
                return;
            }
            var vStr = MyStrBuilder.Get();
            vStr.Append("00:");
            if (m_nCountDownTime < 10)
            {
                vStr.Append("0");
            }
            vStr.Append(m_nCountDownTime);
            var str = vStr.ToString();
            MyStrBuilder.Recycle(vStr);
            m_TimeLimitl.text = str;
            // Stops the countdown and notifies the pre-activity menu; the decrement that follows
            // moves the count to -1 so later ticks return early.
            if (m_nCountDownTime == 0)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_UpdatePreActivityMenu, m_Data.ID);
                m_bIsCountDown = false;
                m_PreviewObj.SetActive(false);
                m_DoingObj.SetActive(true);
                m_CountDonwTime.SetActive(false);
                m_GoBtn.SetActive(true);
            }
            m_nCountDownTime--;
        }
        else
        {
            if (m_nCountDownTime >= 0)
            {
                if (m_nCountDownTime == 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdatePreActivityMenu, m_Data.ID);
                    if (IDlist.Contains(m_Data.ID))
                    {
                        m_bIsCountDown = false;
                        m_nCountDownTime--;
                        return;
                    }
                    m_bIsCountDown = false;
                    if (m_Data.ActivityIcon != "Nil")
                    {
                        if (!m_ActivityObj.activeSelf)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_MainChatBtnOpt, true, EMainChatBtnOpt.Pot_LimitActivity);
                        }
                        m_ActivityObj.SetActive(true);
                        m_PreviewObj.SetActive(false);
                        m_DoingObj.SetActive(true);
                        m_CountDonwTime.SetActive(false);
                        m_GoBtn.SetActive(true);
                    }
                }
                m_nCountDownTime--;
            }
        }
    }

    /// <summary>
    /// Takes the first OpenTimeList entry and keeps its last four digits as HHMM (31930 → 1930 →
    /// 19:30). It builds today's server time, subtracts CountDownTime seconds and returns HHMMSS,
    /// e.g. 60 seconds gives 192900. At 00:00 minus 30 seconds only the time part of the previous
    /// day survives, giving 235930. It returns -1 without a base row or when the entry is -1.
    /// </summary>
    public int GetTriggerTime()
    {
        Tab_ActivityBase vActivityData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_Data.ActivityID);
        if (vActivityData != null)
        {
            var temp = vActivityData.OpenTimeList[0];

            if (temp != -1)
            {
                temp = temp % 10000;
                var vDateTime = TimeCheckHelp.GetCurServerDateTime();
                var nHour = temp / 100;
                var nMin = temp % 100;
                var TimeInfo = new DateTime(vDateTime.Year, vDateTime.Month, TimeCheckHelp.GetCurServerDateTime().Day, nHour, nMin, 0);
                var vNewTime = TimeInfo.AddSeconds(-m_Data.CountDownTime);
                var nTriggerTime = vNewTime.Hour * 10000 + vNewTime.Minute * 100 + vNewTime.Second;
                return nTriggerTime;
            }
        }
        return -1;
    }

    /// <summary>
    /// Hides a visible banner through ResetEffect and informs the chat listeners, then drops the
    /// current ID from IDlist so it can be initialised again.
    /// </summary>
    public void LimitActivityTimeOutReset()
    {
        if (m_ActivityObj.activeSelf)
        {
            ResetEffect();
            CEventManager.Instance.FireEvent(EEventType.Event_MainChatBtnOpt, false, EMainChatBtnOpt.Pot_LimitActivity);
        }
        if (m_Data != null)
        {
            IDlist.Remove(m_Data.ID);
        }
    }

    /// <summary>
    /// Matches the Tab_ActivityBase ID (m_Data.ActivityID), not the broadcast row ID.
    /// </summary>
    public void LimitActivityClose(int id)
    {
        if (m_Data == null || m_Data.ActivityID != id)
        {
            return;
        }
        LimitActivityTimeOutReset();
    }

    /// <summary>
    /// Returns the tween root to origin and unit scale and rewinds both tweens, so the next
    /// PlayEffect starts from the beginning.
    /// </summary>
    public void ResetEffect()
    {
        m_ActivityObj.SetActive(false);
        m_TweenRoot.transform.localPosition = Vector3.zero;
        m_TweenRoot.transform.localScale = new Vector3(1, 1, 1);
        m_TweenPosition.ResetToBeginning();
        m_TweenScale.ResetToBeginning();
    }

    /// <summary>
    /// Plays the fly-away; the TweenScale finish then calls ResetEffect.
    /// </summary>
    void PlayEffect()
    {
        m_TweenPosition.PlayForward();
        m_TweenScale.PlayForward();
    }

    /// <summary>
    /// Guards run in order: the countdown in 1–59 seconds, the ShenYu scene, other-world, missing
    /// data, then scene class 600. A count of 0 or -1 passes the first guard.
    /// </summary>
    public void GoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_nCountDownTime < 60 && m_nCountDownTime > 0)
        {
            MessageTipManager.ShowTips(3369);
            return;
        }
        if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            MessageTipManager.ShowTips(99244);
            return;
        }
        if (Utils.IsInOtherWorld(true))
        {
            MessageTipManager.ShowTips(99115);
            return;
        }
        if (m_Data == null)
        {
            return;
        }
        if(GameManager.gameManager.PlayerDataPool.CurSceneClassId == 600)
        {
            return;
        }

        var vActivityData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_Data.ActivityID);
        if (vActivityData != null) {
            // Activity 43 pathfinds to its NPC position in the guild scene instance;
            // AutoPathCallBack starts auto combat on arrival.
            if (m_Data.ActivityID == 43)
            {
                AutoSearchPoint vInfo = new AutoSearchPoint(vActivityData.TargetNpcSceneID, vActivityData.TargetNpcPosX, vActivityData.TargetNpcPosZ);
                vInfo.ChangeSenceType = 3;
                vInfo.ChangeBindId = GameManager.gameManager.PlayerDataPool.GuildSceneInstId;
                Singleton<ObjManager>.Instance.MainPlayer.CancelAllMoveOpt();
                GameManager.gameManager.AutoSearch.BuildPath(vInfo, true, true, 2f, AutoPathCallBack);
                return;
            } else if (m_Data.ActivityID == 1011) {
                // Activity 1011 opens the XinHunDaJi panel and sets its panel type to 2 once it is
                // shown.
                UIManager.ShowUI(UIInfo.XinHunDaJi, (bSync, vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_XinHunDaJiPanelType, 2);
                });
                return;
            }
        }

        // From here the banner is hidden before the click is dispatched.
        if (m_ActivityObj.activeSelf)
        {
            m_ActivityObj.SetActive(false);
            CEventManager.Instance.FireEvent(EEventType.Event_MainChatBtnOpt, false, EMainChatBtnOpt.Pot_LimitActivity);
        }
        // Guild activities 23, 24, 28 and 29: without a guild the guild list opens and handling
        // stops. With a guild, 29 also opens the guild battle tab, and all four continue to the
        // SearchType dispatch.
        var vId = new List<int>();
        vId.Add(23);
        vId.Add(24);
        vId.Add(28);
        vId.Add(29);

        if (vId.Contains(m_Data.ActivityID))
        {
            if (GameManager.gameManager.PlayerDataPool.GuildId > 0)
            {
                if (m_Data.ActivityID == 29)
                {
                    UIManager.ShowUI(UIInfo.GuildChooseTabUI, (bSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_ShowGuildBattleUI);
                    });
                }
            }
            else
            {
                UIManager.ShowUI(UIInfo.GuildListPanel);
                return;
            }
        }

        // A missing Tab_ActivityBase row ends the handling here.
        if (vActivityData == null)
        {
            return;
        }
        // Routes by SearchType, and for UI types further by UIID.
        switch (vActivityData.SearchType)
        {
            // YunGou and TreasurePlace activities do nothing beyond hiding the banner.
            case (int)ESearchType.Type_YunGou:
                return;
            case (int)ESearchType.Type_TreasurePlace:
                return;
            case (int)ESearchType.Type_UI:
                switch (vActivityData.UIID)
                {
                    case 73:
                        UIManager.ShowUI(UIInfo.SystemInstallUI, OnShowSettingUI);
                        break;
                    case 41:
                        // 设置当前自动战斗的地图
                        int perfectSceneId = MiniMapData.GetPerfectGuaJiSceneId();
                        // A preferred grind scene of -1 falls back to the scene currently running.
                        if(perfectSceneId == -1)
                            GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = GameManager.gameManager.RunningScene;
                        else
                            GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = perfectSceneId;
                        UIManager.ShowUI(UIInfo.MiniMapPanel);
                        break;
                    case 314:
                        // Maps the broadcast row ID (not ActivityID) to a copy-scene entry type;
                        // the lookup uses the indexer, so m_Data.ID must be one of these seven
                        // keys.
                        Dictionary<int, ECopySceneEnterType> vDicData = new Dictionary<int, ECopySceneEnterType>();
                        vDicData.Add(37, ECopySceneEnterType.Type_Exp);
                        vDicData.Add(39, ECopySceneEnterType.Type_JalsaBexJiTanXu);
                        vDicData.Add(44, ECopySceneEnterType.Type_LiTianHuanTelvarel);
                        vDicData.Add(45, ECopySceneEnterType.Type_XueShiBaoKu);
                        vDicData.Add(57, ECopySceneEnterType.Type_GuDiMiTelvarel);
                        vDicData.Add(58, ECopySceneEnterType.Type_TongTianMiShi);
                        vDicData.Add(48, ECopySceneEnterType.Type_JuHun);
                        var param = vDicData[m_Data.ID];
                        UIManager.ShowUI(UIInfo.CopyScenEnterUI, (bSync, vParam) =>
                        {
                            // Broadcast 45 clears cached UI before the entry panel is selected.
                            if(m_Data.ID == 45)
                                UIManager.ClearAllCacheUI();
                            CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel,param, m_Data);
                        });
                        break;
                    case 347:
                        UIManager.ShowUI(UIInfo.LadderMatchUI);
                        UIManager.ClearAllCacheUI();
                        break;
                    case 231:
                        UIManager.ShowUI(UIInfo.WorldBossUI, WorldBossUILogic.OnItemBtnClick,vActivityData.SubUIID);
                        break;
                    case 385:
                        // A SubUIID of -1 opens the plain UI; otherwise the sub-tab is sent once
                        // the UI is shown.
                        if (vActivityData.SubUIID == -1)
                        {
                            UIManager.ShowUI(vActivityData.UIID);
                        }
                        else
                        {
                            UIManager.ShowUI(vActivityData.UIID,(b, param1)=> {
                                CEventManager.Instance.FireEvent(EEventType.Event_OnOpenWorldServerUI, vActivityData.SubUIID);
                            });
                        }
                        break;
                    case 367:
                        // Sets CSJuLingEnterData.CurSelJuLingEnterId to the activity's copy scene
                        // before opening the JuLing entry UI.
                        CSJuLingEnterData.CurSelJuLingEnterId = vActivityData.CopySceneID;
                        UIManager.ShowUI(UIInfo.JuLingEnter);
                        break;
                    default:
                        UIManager.ShowUI(vActivityData.UIID);
                        break;
                }
                break;
            // Pathfinds to the NPC with scene-change type 2, or 3 for scene 100. TargetNpcDataID
            // is passed to BuildPath, and OnSelectNPC reads its first parameter as the NPC base
            // ID.
            case (int)ESearchType.Type_NPC:
                UIManager.CloseUI(UIInfo.ActivityUI);
                AutoSearchPoint vInfo = new AutoSearchPoint(vActivityData.TargetNpcSceneID, vActivityData.TargetNpcPosX, vActivityData.TargetNpcPosZ);
                vInfo.ChangeSenceType = 2;
                if (vActivityData.TargetNpcSceneID == 100)
                {
                    vInfo.ChangeSenceType = 3;
                }
                GameManager.gameManager.AutoSearch.BuildPath(vInfo, true, true, 2f, OnSelectNPC, vActivityData.TargetNpcDataID);
                break;
            // Accepts the round mission if the player does not hold it, otherwise paths to it.
            case (int)ESearchType.Type_RiChang:
                UIManager.CloseUI(UIInfo.ActivityUI);
                var vRoundMissionData = GameManager.gameManager.MissionManager.GetRoundMission(vActivityData.MissionID);
                if (vRoundMissionData == null)
                {
                    GameManager.gameManager.MissionManager.Mission_Accept(-1, null, vActivityData.MissionID, 1);
                }
                else
                {
                    GameManager.gameManager.MissionManager.OnMissionPathSearch(vRoundMissionData);
                }
                break;
            case 6:
                // This case blocks only a negative GuildId, while Type_Guild below blocks anything
                // under 1.
                if (GameManager.gameManager.PlayerDataPool.GuildId < 0)
                {
                    MessageTipManager.ShowTips(2201);
                    return;
                }
                UIManager.ClearAllCacheUI();
                UIManager.CloseUI(UIInfo.ActivityUI);
                var vMissionData = GameManager.gameManager.MissionManager.GetRoundMission(vActivityData.MissionID);
                if (vMissionData == null)
                {
                   GameManager.gameManager.MissionManager.Mission_Accept(-1, null, vActivityData.MissionID, 1);
                }
                else
                {
                    GameManager.gameManager.MissionManager.OnMissionPathSearch(vMissionData);
                }
                break;
            case (int)ESearchType.Type_WeiZhenTianXia:
                UIManager.CloseUI(UIInfo.ActivityUI);
                if (vActivityData.MissionID != -1)
                {
                    var vData = GameManager.gameManager.MissionManager.GetRoundMission(vActivityData.MissionID);
                    if (vData != null)
                    {
                        MessageTipManager.ShowTips(8710);
                        return;
                    }
                    GameManager.gameManager.MissionManager.Mission_Accept(-1, null, vActivityData.MissionID, 1);
                }
                break;
            case (int)ESearchType.Type_Guild:
                if (GameManager.gameManager.PlayerDataPool.GuildId < 1)
                {
                    MessageTipManager.ShowTips(2201);
                    return;
                }
                // UIID 270 requests guild boss data and then opens the UI, 100 opens the guild
                // battle tab, and any other UIID does nothing.
                if (vActivityData.UIID == 270)
                {
                    CG_GetGuildBossData vGetData = new CG_GetGuildBossData();
                    NetworkSystem.Instance.SendMessage(vGetData);
                    UIManager.ShowUI(vActivityData.UIID);
                }
                else if (vActivityData.UIID == 100)
                {
                    UIManager.ShowUI(UIInfo.GuildChooseTabUI, (bSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_ShowGuildBattleUI);
                    });
                }
                break;
            case (int)ESearchType.Type_Pvp:
                // UIID 135 only sends the rank request; no UI is opened here.
                if (vActivityData.UIID == 135)
                {
                    CG_GetPvpRankData vGetPvpRankData = new CG_GetPvpRankData();
                    NetworkSystem.Instance.SendMessage(vGetPvpRankData);
                    break;
                }
                else
                {
                    UIManager.ShowUI(vActivityData.UIID);
                }
                break;
            case (int)ESearchType.Type_Ladder:
                // Requests ladder data with LadderType 1.
                CG_LadderData vLadderData = new CG_LadderData();
                vLadderData.LadderType = 1;
                NetworkSystem.Instance.SendMessage(vLadderData);
                break;
            case (int)ESearchType.Type_Chiji:
                // Only UIID 439 opens the Chiji main UI; any other UIID does nothing.
                if (vActivityData.UIID == 439)
                {
                    UIManager.ShowUI(UIInfo.ChiJiMainUI);
                }
                break;
        }
    }

    private void OnSelectNPC(params object[] vParams)
    {
        // Selects the NPC as the player's target only if a character with that base ID is found in
        // the scene.
        int vNPCBaseId = (int)vParams[0];
        var vObjCharacter = Singleton<ObjManager>.Instance.FindObjCharacterInSceneByRoleBaseId(vNPCBaseId);
        if (vObjCharacter != null)
        {
            Singleton<ObjManager>.Instance.MainPlayer.OnSelectTarget(vObjCharacter);
        }
    }

    /// <summary>
    /// Ignores the success flag and always jumps to the combat settings panel.
    /// </summary>
    private void OnShowSettingUI(bool bSucc, object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_GotoCombatSetPanel);
    }
    
    /// <summary>
    /// Flies the banner toward the button at UIName/Path/BtnName. A missing button logs an error
    /// and resets. When the base row or the UI is absent, no tween plays and only the chat event
    /// fires. IDlist is not changed, so the ID stays blocked.
    /// </summary>
    public void ClosePanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        var vActivityData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_Data.ActivityID);
        if (vActivityData != null)
        {
            var vGo = UIManager.GetUIByName(m_Data.UIName);
            if (vGo != null)
            {
                var vTarget = vGo.transform.Find(m_Data.Path + "/" + vActivityData.BtnName);
                if (vTarget == null)
                {
                    LogModule.ErrorLog("表 Tab_LimitActivityBroadcast ID 為 " + m_Data.ID + "飛行目標 " + m_Data.UIName + "/" + m_Data.Path + " 路徑配置錯誤!");
                    LimitActivityTimeOutReset();
                    return;
                }
                var vTargetGo = vTarget.gameObject;
                // Maps the root's local offset through the target's transform into world space,
                // then back into the tween root's local space as TweenPosition's end point.
                var vNewVec = vTargetGo.transform.TransformPoint(m_TweenRoot.transform.localPosition);
                var vMyPos = m_TweenRoot.transform.InverseTransformPoint(vNewVec);
                m_TweenPosition.to = vMyPos;
                PlayEffect();
            }
        }
        CEventManager.Instance.FireEvent(EEventType.Event_MainChatBtnOpt, false, EMainChatBtnOpt.Pot_LimitActivity);
    }

    //路径寻到结果
    private void AutoPathCallBack(params object[] param)
    {
        Obj_MainPlayer vObjPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        vObjPlayer.EnterAutoCombat();
    }
}
