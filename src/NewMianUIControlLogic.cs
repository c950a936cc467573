/*
 * Runs the main in-game HUD. Awake sets the static instance and caches eight screen-edge roots
 * with their tweens and anchors. It reports the entered role to the channel SDK and analytics,
 * then calls OnEnable and Start by hand before it sets up sub-panels, the frame timer and a
 * delayed gift-panel check. OnEnable connects HUD show/hide events and phone-binding SDK callbacks
 * to handlers, then sends a few server requests. Each frame, Update pushes panel alpha changes to
 * the global effects and re-anchors the roots after a screen rotation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Common;
using Shark;
using ObteLix.GameManager;
using UnityEngine;
using LitJson;

public partial class NewMianUIControlLogic : ComponentBase
{
    #region UI组件
    /// <summary>
    /// Filled by InitAttr from the attribute list by fixed position, 0 to 7, in the order declared
    /// here.
    /// </summary>
    private GameObject m_TopRoot;
    private GameObject m_TopRightRoot;
    private GameObject m_TopLeftRoot;
    private GameObject m_BottomRoot;
    private GameObject m_BottomLeftRoot;
    private GameObject m_BottomRightRoot;
    private GameObject m_CenterRoot;
    private GameObject m_LeftRoot;

    /// <summary>
    /// Only seven roots have anchors; the center root is never re-anchored on rotation.
    /// </summary>
    private UIAnchor m_TopRootAnchor;
    private UIAnchor m_TopRightRootAnchor;
    private UIAnchor m_TopLeftRootAnchor;
    private UIAnchor m_BottomRootAnchor;
    private UIAnchor m_BottomLeftRootAnchor;
    private UIAnchor m_BottomRightRootAnchor;
    private UIAnchor m_LeftRootAnchor;

    /// <summary>
    /// Tweens for the same seven roots; of these, InitAttr gives only the top tween a finished
    /// callback (OnTweenEnd).
    /// </summary>
    private TweenPosition m_TopTweenPosition;
    private TweenPosition m_TopRightTweenPosition;
    private TweenPosition m_TopLeftTweenPosition;
    private TweenPosition m_BottomTweenPosition;
    private TweenPosition m_BottomLeftTweenPosition;
    private TweenPosition m_BottomRightTweenPosition;
    private TweenPosition m_LeftTweenPostion;

    /// <summary>
    /// One map per root, each created empty in Awake.
    /// </summary>
    private Dictionary<int, GameObject> m_TopDict;
    private Dictionary<int, GameObject> m_TopRightDict;
    private Dictionary<int, GameObject> m_TopLeftDict;
    private Dictionary<int, GameObject> m_BottomDict;
    private Dictionary<int, GameObject> m_BottomLeftDict;
    private Dictionary<int, GameObject> m_BottomRightDict;
    private Dictionary<int, GameObject> m_CenterDict;
    private Dictionary<int, GameObject> m_LeftDict;
    #region 跨服活动
    private TweenPosition m_KuaFuActivityLeftTween;
    private TweenPosition m_KuaFuActivityTopRightTween;
    private TweenPosition m_KuaFuActivityBottomTween;
    private TweenPosition m_KuaFuActivityBottomRightTween;
    #endregion
    #endregion

    #region 构造
    /// <summary>
    /// Returns the last instance that ran Awake, or null before then; the setter replaces it with
    /// no check.
    /// </summary>
    public static NewMianUIControlLogic Instance
    {
        get
        {
            if (m_Singleton != null)
            {
                return m_Singleton;
            }
            return null;
        }
        set
        {
            m_Singleton = value;
        }
    }
    #endregion
    #region 成员变量
    private const float m_ShowDuration = 0.4f;
    private const float m_CloseDuration = 0.1f;
    private UIPanel m_Panel;
    /// <summary>
    /// Orientation at the last anchor reset; DelayResetAnchor compares against it every frame, so a
    /// rotation triggers one reset.
    /// </summary>
    private ScreenOrientation lastOrientation;
    private GameObject m_progressBarGo;
    #endregion

    private bool m_IsShowKuaFuUI;

    private static NewMianUIControlLogic m_Singleton;
    private bool m_bIsShow;
    private Dictionary<int, List<LoadCallBack>> mUIDictFunc;
    // The parts load shown, as the main UI that loads them is: closing it slides the roots out (m_bIsClose) and
    // leaves the parts active.
    private bool defaultVisible = true;
    private Dictionary<int, Action<LoadCallBack>> mUIDict;

    #region Unity内置函数

    /// <summary>
    /// Order matters here: InitAttr must fill the roots before InitAnchor and before any frame runs
    /// Update. The singleton is set first, so code run by the init calls below already finds
    /// Instance.
    /// </summary>
    public override void Awake()
    {
        AspectRatioController.Inst.IsCanQuit = true;
        m_Singleton = this;
        InitAttr();
        m_TopDict = new Dictionary<int, GameObject>();
        m_TopRightDict = new Dictionary<int, GameObject>();
        m_TopLeftDict = new Dictionary<int, GameObject>();
        m_BottomDict = new Dictionary<int, GameObject>();
        m_BottomLeftDict = new Dictionary<int, GameObject>();
        m_BottomRightDict = new Dictionary<int, GameObject>();
        m_CenterDict = new Dictionary<int, GameObject>();
        m_LeftDict = new Dictionary<int, GameObject>();

        m_bIsClose = false;
        // Captured before the first frame so only a later rotation counts as a change.
        lastOrientation = Screen.orientation;
        m_IsShowKuaFuUI = false;
        InitMainUI();
        CommonItemManager.Instacne.Init();
        // If no main player exists yet, playId stays an empty string and is passed to the SDK as
        // such.
        var accData = GameManager.gameManager.LoginInfo.AccData;
        var baseAttr = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr;
        string playId = string.Empty;
        if (ObjManager.Instance.MainPlayer != null)
            playId = ObjManager.Instance.MainPlayer.GUID.ToString();
        ChanConnector.setAccountInfo(accData.m_account, accData.m_accountName, playId,
            baseAttr.RoleName, baseAttr.Level, 0, 0, accData.m_nServerId.ToString());
        // Entry into the game is reported to the SDK event and analytics trackers once per Awake.
        SdkEvent.Dot("EVENT_ENTER_GAME");
        SdkEvent.DotShuShuTrack("login_role", "");
        ChanConnector.RoleLoggedin("succ"); //登录成功回调给SDK

        ChanConnector.CustomizedEvent("NewMianUIControlLogicAwake", "", "");  // 自定义埋点
        QKDot.Instance.RecordDot("ShowMainUI");     //QKDot定制打点，保证高优先级信息
        //批量订单-订单校验
        BillingManager.Instance.BatchPaymentVerify();
        // Orders the server never acknowledged are sent again.
        BillingManager.Instance.InitBillingOnLogin();
        // 因为UI会最先加载，Awake会早于OnEnable先执行，所以将OnEable函数提前到Awake。
        OnEnable();
        // Start runs here, after OnEnable. m_Panel is first assigned inside it, and Update reads
        // m_Panel.alpha, so this call must come before the first frame.
        Start();
        //初始化挂机控件
        InitOfflineOnHook();
        //初始化守护
        InitShouHu();
        //初始化找回奖励
        InitFindAward();
        GameManager.gameManager.PlayerDataPool.AutoEquip.AddVipProbationItem();
        InitAnchor();
        //先创建FRAME类型的定时器，表示固定帧数更新，
        CreateUpdateTimer(UpdateTimerType.FRAME);
        // The coroutine waits half a second before it decides whether to open the gift panel.
        AddAndProcessCoroutine(OpenIapGiftPanel());
        // Action 0 is sent as-is with the VIP request; the reply is not handled in this method.
        CG_VipHaoli_Ask vipAsk = new CG_VipHaoli_Ask();
        vipAsk.Action = 0;
        NetworkSystem.Instance.SendMessage(vipAsk);
    }

    /// <summary>
    /// Expects the attribute list to hold at least eight objects. Indexes 0 to 5 and 7 also need
    /// TweenPosition and UIAnchor components, because the fields below are dereferenced later
    /// without null checks.
    /// </summary>
    private void InitAttr()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> attrArr = attrList.m_lstGameObj;
        m_TopRoot = attrArr[0];
        m_TopRightRoot = attrArr[1];
        m_TopLeftRoot = attrArr[2];
        m_BottomRoot = attrArr[3];
        m_BottomLeftRoot = attrArr[4];
        m_BottomRightRoot = attrArr[5];
        m_CenterRoot = attrArr[6];
        m_LeftRoot = attrArr[7];

        m_TopTweenPosition = m_TopRoot.GetComponent<TweenPosition>();
        m_TopRightTweenPosition = m_TopRightRoot.GetComponent<TweenPosition>();
        m_TopLeftTweenPosition = m_TopLeftRoot.GetComponent<TweenPosition>();
        m_BottomTweenPosition = m_BottomRoot.GetComponent<TweenPosition>();
        m_BottomLeftTweenPosition = m_BottomLeftRoot.GetComponent<TweenPosition>();
        m_BottomRightTweenPosition = m_BottomRightRoot.GetComponent<TweenPosition>();
        m_LeftTweenPostion = m_LeftRoot.GetComponent<TweenPosition>();

        m_TopRootAnchor = m_TopRoot.GetComponent<UIAnchor>();
        m_TopRightRootAnchor = m_TopRightRoot.GetComponent<UIAnchor>();
        m_TopLeftRootAnchor = m_TopLeftRoot.GetComponent<UIAnchor>();
        m_BottomRootAnchor = m_BottomRoot.GetComponent<UIAnchor>();
        m_BottomLeftRootAnchor = m_BottomLeftRoot.GetComponent<UIAnchor>();
        m_BottomRightRootAnchor = m_BottomRightRoot.GetComponent<UIAnchor>();
        m_LeftRootAnchor = m_LeftRoot.GetComponent<UIAnchor>();

        // Clearing first keeps OnTweenEnd as the sole finished callback on the top tween, even if
        // InitAttr runs again.
        m_TopTweenPosition.onFinished.Clear();
        m_TopTweenPosition.AddOnFinished(OnTweenEnd);
    }

    private void Start()
    {
        int copyScenId = GameManager.Instance.PlayerDataPool.CopySceneId;
        // A positive copy scene id is forwarded with the rank-UI event; 0 or less sends nothing.
        if (GameManager.Instance.PlayerDataPool.CopySceneId > 0)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_OpenCSRankUI, copyScenId);
        }
        m_Panel = gameObject.GetComponent<UIPanel>();
        // The flag is set before the report is built, so the role-info dot is sent once while the
        // flag stays true.
        if (!DaDianTempData.DaDian_PlayerInfo)
        {
            DaDianTempData.DaDian_PlayerInfo = true;
            //游戏打点事件
            JsonData jsonData = ChanConnector.GetJsonData();
            //事件类型：角色信息打点（必须）
            jsonData["event_type"] = "EventGameUserInfo";
            //角色ID(必须)
            jsonData["RoleID"] = Singleton<ObjManager>.Instance.MainPlayer != null
                ? Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString() : string.Empty;
            //等级(必须)
            jsonData["Level"] = $"{GameManager.Instance.PlayerDataPool.AttrData.Level}";
            //战力(必须)
            jsonData["CP"] = $"{GameManager.Instance.PlayerDataPool.AttrData.CombatValue}";
            //VIP等级(非必须)
            jsonData["VIPLevel"] = $"{GameManager.Instance.PlayerDataPool.VipLvl}";
            //充值点券(非必须)
            jsonData["CashPoint"] = $"{GameManager.Instance.PlayerDataPool.Money.GetMoney_YuanBao()}";
            //赠送点券(非必须)
            jsonData["GamePoint"] = $"{GameManager.Instance.PlayerDataPool.Money.GetMoney_BindYuanBao()}";
            SdkEvent.Dot(jsonData);
        }
        // The flag is set before the request, so the bind check is asked for only once while it
        // stays true.
        if (!GameManager.gameManager.PlayerDataPool.CheckPhoneBind)
        {
            GameManager.gameManager.PlayerDataPool.CheckPhoneBind = true;
            ChanConnector.getBindCheck();
        }
    }

    public override void Update()
    {
        // SetGlobalEffect runs only on frames where the alpha differs from the cached value. For
        // example, during a fade from 1 to 0 it runs on every frame of the fade, then stops once
        // alpha rests at 0.
        if (m_fCacheAlpha != m_Panel.alpha)
        {
            m_fCacheAlpha = m_Panel.alpha;
            SetGlobalEffect(m_fCacheAlpha);
        }
        DelayResetAnchor();
    }

    /// <summary>
    /// 解决NGUI当大厅界面在打开第二次以后，直接切换横竖屏会导致界面重叠的问题
    /// </summary>
    private void DelayResetAnchor()
    {
        // Nothing happens while the panel is fully transparent. Because lastOrientation is not
        // updated in that case, a rotation made while hidden still counts, and the reset runs on
        // the first frame with non-zero alpha.
        if (Screen.orientation != lastOrientation && m_fCacheAlpha != 0)
        {
            lastOrientation = Screen.orientation;
            // Enabling the anchors lets them reposition their roots; SetAnchorPosition then runs
            // half a second later through the coroutine.
            m_TopRootAnchor.enabled = true;
            m_TopRightRootAnchor.enabled = true;
            m_TopLeftRootAnchor.enabled = true;
            m_BottomRootAnchor.enabled = true;
            m_BottomLeftRootAnchor.enabled = true;
            m_BottomRightRootAnchor.enabled = true;
            m_LeftRootAnchor.enabled = true;
            AddAndProcessCoroutine(DelaySetAnchorPositions());
        }
    }

    /// <summary>
    /// Immediate form of the rotation handling: the anchors update in the same call, there is no
    /// alpha check, and SetAnchorPosition runs right away.
    /// </summary>
    private void ResetAnchor()
    {
        if (Screen.orientation != lastOrientation)
        {
            lastOrientation = Screen.orientation;
            m_TopRootAnchor.ExcuteUpdate();
            m_TopRightRootAnchor.ExcuteUpdate();
            m_TopLeftRootAnchor.ExcuteUpdate();
            m_BottomRootAnchor.ExcuteUpdate();
            m_BottomLeftRootAnchor.ExcuteUpdate();
            m_BottomRightRootAnchor.ExcuteUpdate();
            m_LeftRootAnchor.ExcuteUpdate();
            SetAnchorPosition();
        }
    }

    IEnumerator DelaySetAnchorPositions()
    {
        // The half-second wait gives the re-enabled anchors time to place their roots before
        // SetAnchorPosition reads them.
        yield return new WaitForSeconds(0.5f);
        SetAnchorPosition();
    }

    /// <summary>
    /// Chain of gates, each ending the coroutine on failure: first entry into the game, client
    /// config 1120, function-open bit 1001, the server time window, and the gift table row. The
    /// panel opens at most once, for the first buyable reward.
    /// </summary>
    IEnumerator OpenIapGiftPanel()
    {
        yield return new WaitForSeconds(0.5f);

        if (!GameManager.gameManager.IsFisrtEnterGame)
        {
            yield break;
        }
        // The flash-sale UI checks the first-entry flag itself, so this call must come before the
        // flag is cleared below. After that, later runs stop at the first check.
        OpenXianShiMiaoShaActivity();
        GameManager.gameManager.IsFisrtEnterGame = false;

        Tab_ClientConfig displayHide = DataInstance<Tab_ClientConfig>.Instance.GetDataById(1120);
        // A missing config row does not block; only a row whose Param is not 1 ends the coroutine.
        if (displayHide != null && displayHide.Param != 1)
        {
            yield break;
        }

        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 1001))
        {
            yield break;
        }
        DateTime startTime = GameManager.gameManager.ServerCfg.IapGiftStartTime;
        DateTime endTime = GameManager.gameManager.ServerCfg.IapGiftEndTime;
        DateTime vNowTime = ServerTimeHelper.GetCurDateTime();
        // The window includes the start and excludes the end: at exactly IapGiftEndTime the panel
        // no longer opens.
        if (vNowTime < startTime || vNowTime >= endTime)
        {
            yield break;
        }
        Tab_IapGift vIapGift = DataInstance<Tab_IapGift>.Instance.GetDataById(GameManager.gameManager.ServerCfg.IapGiftId);
        if (vIapGift == null)
        {
            yield break;
        }

        for (int i = 0; i < vIapGift.RmbIdList.Count; i++)
        {
            var rewardId = vIapGift.RmbIdList[i];
            // Negative ids in RmbIdList are skipped; if none passes CanBuyIapGiftItem, no panel
            // opens.
            if (rewardId < 0)
            {
                continue;
            }
            if (CanBuyIapGiftItem(rewardId))
            {
                UIManager.ShowUI(UIInfo.IapGiftPanel);
                break;
            }
            else
            {
                continue;
            }
        }
    }

    private void OpenXianShiMiaoShaActivity()
    {
        if (GameManager.gameManager.IsFisrtEnterGame)
        {
            GameManager.gameManager.PlayerDataPool.XianShiMiaoShaData.ShowXianShiMiaoShaUI();
        }
    }

    /// <summary>
    /// Returns false when the reward row or RMB row is missing, or MDId is negative. Otherwise the
    /// mission counter for MDId decides, and any RefreshType other than 1 to 4 allows buying.
    /// </summary>
    private bool CanBuyIapGiftItem(int rewardId)
    {
        var rewardData = DataInstance<Tab_IapGiftReward>.Instance.GetDataById(rewardId);
        if (rewardData == null)
        {
            return false;
        }
        Tab_RMB rmbData = DataInstance<Tab_RMB>.Instance.GetDataById(rewardData.RmbId);
        if (rmbData == null || rmbData.MDId < 0)
        {
            return false;
        }
        int missionValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmbData.MDId);
        int refreshLeftCnt = -1;
        bool canBuy = true;
        switch (rewardData.RefreshType)
        {
            case 1:
                // Cases 1 to 3 split the counter the same way and differ only in the refresh
                // period. For 123405, the helper receives 123, the comparison uses 1234, and the
                // bought count is 5. If 1234 equals the helper's result and LimitValue is 5,
                // buying is refused; if they differ, it is allowed.
                refreshLeftCnt = TimeCheckHelp.CheckRefreshTime(missionValue / 1000, ERefreshType.weekly);
                if (missionValue / 100 == refreshLeftCnt)
                {
                    if (missionValue % 100 >= rewardData.LimitValue)
                    {
                        canBuy = false;
                    }
                }
                break;
            case 2:
                refreshLeftCnt = TimeCheckHelp.CheckRefreshTime(missionValue / 1000, ERefreshType.daily);
                if (missionValue / 100 == refreshLeftCnt)
                {
                    if (missionValue % 100 >= rewardData.LimitValue)
                    {
                        canBuy = false;
                    }
                }
                break;
            case 3:
                refreshLeftCnt = TimeCheckHelp.CheckRefreshTime(missionValue / 1000, ERefreshType.monthly);
                if (missionValue / 100 == refreshLeftCnt)
                {
                    if (missionValue % 100 >= rewardData.LimitValue)
                    {
                        canBuy = false;
                    }
                }
                break;
            case 4:
                // Type 4 compares the whole counter with the limit, with no refresh period.
                if (missionValue >= rewardData.LimitValue)
                {
                    canBuy = false;
                }
                break;
        }
        return canBuy;
    }

    #region  注册和注销事件
    /// <summary>
    /// Awake calls this directly. Handlers registered with a type argument receive a payload: int
    /// for the timed move and reset variants, bool for the progress bar, Action for the mask
    /// fade-out. The plain and int overloads of MoveSpecialForMainUI and ResetSpecialForMainUI are
    /// separate registrations on separate events.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainUIRideBtnState, UpdateMainUIRideBtnState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainUIFlyBtnState, UpdateMainUIFlyBtnState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShouHuInfo, RefreshShouHu);
        CEventManager.Instance.RegisterEvent<System.Action>(EEventType.Event_MainUIMaskFaceOut, MainUIMaskFaceOut);
        CEventManager.Instance.RegisterEvent(EEventType.Event_MainUIMaskFaceIn, MainUIMaskFaceIn);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowSkillRoot, ShowSkillRoot);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseSkillRoot, CloseSkillRoot);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowJoyStickRoot, ShowJoyStickRoot);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseJoyStickRoot, CloseJoyStickRoot);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowFlyRoot, ShowFlyRoot);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseFlyRoot, CloseFlyRoot);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowFlyTakeOff, ShowFlyTakeOff);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseFlyTakeOff, CloseFlyTakeOff);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowAutoFindWay, ShowAutoFindWay);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseAutoFindWay, CloseAutoFindWay);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowTargetInfoBoard_Player, ShowTargetInfoBoard_Player);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseTargetInfoBoard_Player, CloseTargetInfoBoard_Player);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowTargetBossBoard, ShowTargetBossBoard);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseTargetBossBoard, CloseTargetBossBoard);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowAutoEquipUI, ShowAutoEquip);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseAutoEquipUI, CloseAutoEquip);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowBossAttentionUI, ShowBossAttention);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseBossAttentionUI, CloseBossAttention);
        CEventManager.Instance.RegisterEvent(EEventType.Event_MoveSpecialForMainUI, MoveSpecialForMainUI);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_MoveSpecialForMainUICanSetTime, MoveSpecialForMainUI);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_MoveSpecialForMainUICanSetTime_DestinyCopyScene, MoveSpecialForMainUI_CopyScene);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ResetSpecialForMainUI, ResetSpecialForMainUI);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ResetSpecialForMainUICanSetTime, ResetSpecialForMainUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowLadderMainUI, ShowLadderMainUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseLadderMainUI, CloseLadderMainUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenMarrySceneUI, UpdateMarryUI);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetProgressBarShowByDestinyCopyScene, DisposeProgressBarIsShow);
        CEventManager.Instance.RegisterEvent(EEventType.Event_MoveSpecialForMainUIEnd_DestinyCopyScene, OnDestinyCopySceneCollectEnd);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowKuaFuActivityMainUI, ShowKuaFuActivityMainUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseKuaFuActivityMainUI, CloseKuaFuActivityMainUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseNpcPaoPaoUi, CloseNpcPaoPao);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowOfflineCompetitionMainUI, ShowOfflineCompetionMainUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseOfflineCompetitionMainUI, CloseOfflineCompetionMainUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_RestAllMainUIOnDebugGM, ResetAllUIOnMainUIDebug);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseBaseUIOnMainUIDebugGM, CloseBaseUIOnMainUIDebug);

        // The VIP expiry check runs each time this method runs, before the SDK callbacks are
        // registered.
        ShowVipExpires();
        GfxLogicBrige.GfxEventManager.RegisterEvent<string>(GfxEventType.Gfx_OnVerifyCodeCheck, OnVerifyCodeCheck);
        GfxLogicBrige.GfxEventManager.RegisterEvent<string>(GfxEventType.Gfx_OnBindPhoneAccount, OnBindPhoneAccount);
        GfxLogicBrige.GfxEventManager.RegisterEvent<string>(GfxEventType.Gfx_OnPhoneBindCheck, OnPhoneBindCheck);
        GfxLogicBrige.GfxEventManager.RegisterEvent<string>(GfxEventType.Gfx_OnGetPhoneAreaCode, OnGetPhoneAreaCode);
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_BackToLoginUI, OnBackLoginUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_EquipCollMainUIBtnUpdate, UpdateNewChangeBtnState);
        //举报
        CG_JuBaoPen_Ask jibaoAsk = new CG_JuBaoPen_Ask();
        jibaoAsk.Action = 0;
        NetworkSystem.Instance.SendMessage(jibaoAsk);
        //黑名单
        CG_BlackCard_Ask blackAsk = new CG_BlackCard_Ask();
        blackAsk.Action = 0;
        NetworkSystem.Instance.SendMessage(blackAsk);
        CG_GetGuildBossData bossData = new CG_GetGuildBossData();
        NetworkSystem.Instance.SendMessage(bossData);
    }

    /// <summary>
    /// The 0.3 s wait comes after UI caches are cleared in OnBackLoginUI, so the return to login
    /// starts from an empty UI cache.
    /// </summary>
    IEnumerator BackToLogin()
    {
        yield return new WaitForSeconds(0.3f);
        GameManager.Instance.BackToLogin();
    }

    private void OnBackLoginUI()
    {
        UIManager.ClearAllCacheUI();
        // The coroutine runs on StartCoroutineManager.inst, not on this component.
        StartCoroutineManager.inst.StartCoroutine(BackToLogin());
    }

    /// <summary>
    /// The SDK answer is a JSON object whose fields are read as strings. A missing code stays 0,
    /// and a non-numeric code makes int.Parse throw. Code -2 uses the local timeout text; other
    /// codes show the server msg. Only code 1 with non-empty data is stored, and any other result
    /// shows a message box.
    /// </summary>
    private void OnGetPhoneAreaCode(string json)
    {
        if (EnvUtils.IsDEVELOPMENT_BUILD())
        {
            LogModule.DebugLog("###OnGetPhoneAreaCode " + json);
        }
        JsonData jsonData = JsonMapper.ToObject(json);
        var dict = jsonData as IDictionary;
        int code = 0;
        string msg = string.Empty;
        string data = string.Empty;
        if (dict.Contains("code"))
        {
            code = int.Parse((string)jsonData["code"]);
        }
        if (dict.Contains("msg"))
        {
            msg = (string)jsonData["msg"];
        }
        if (dict.Contains("data"))
        {
            data = (string)jsonData["data"];
        }
        string tiptext = String.Empty;
        //连接超时
        if (code == -2)
        {
            tiptext = StrDictionary.GetClientDictionaryString(60000029);
        }
        else
        {
            tiptext = msg;
        }

        if (code == 1 && !string.IsNullOrEmpty(data))
        {
            if (EnvUtils.IsDEVELOPMENT_BUILD())
            {
                LogModule.DebugLog("###OnGetPhoneAreaCode data: " + data);
            }
            // data holds a nested JSON string, parsed a second time into AreaCodeInfo and stored
            // on the player data pool.
            var areaCode = LitJson.JsonMapper.ToObject<AreaCodeInfo>(data);
            GameManager.gameManager.PlayerDataPool.AreaCodeList = areaCode;
        }
        else
        {

            string okName = StrDictionary.GetClientDictionaryString(1667012);
            MessageBoxLogic.OpenOKBox(tiptext, null, MessageBoxLogic.CloseBox, NGUIText.Alignment.Center,
                okName);
        }
    }

    /// <summary>
    /// Updates only the bind flag and never shows a message. Code 1 marks the role as unbound and
    /// -2 as bound; -3, 0 and any other code leave IsPhoneBinded unchanged.
    /// </summary>
    private void OnPhoneBindCheck(string json)
    {
        if (EnvUtils.IsDEVELOPMENT_BUILD())
        {
            LogModule.DebugLog("###OnBindPhoneAccount " + json);
        }
        JsonData jsonData = JsonMapper.ToObject(json);
        var dict = jsonData as IDictionary;
        int code = 0;
        string msg = string.Empty;
        if (dict.Contains("code"))
        {
            code = int.Parse((string)jsonData["code"]);
        }
        if (dict.Contains("msg"))
        {
            msg = (string)jsonData["msg"];
        }
        string tiptext = String.Empty;
        // 角色未绑定
        if (code == 1)
        {
            GameManager.gameManager.PlayerDataPool.IsPhoneBinded = false;
        }
        // 角色已绑定
        else if (code == -2)
        {
            GameManager.gameManager.PlayerDataPool.IsPhoneBinded = true;
        }
        // 角色不存在
        else if (code == -3)
        {

        }
    }

    /// <summary>
    /// Always opens an OK box. Code 1 and -2 use local success and failure texts; any other code
    /// shows the server msg, which is empty when the field is missing.
    /// </summary>
    private void OnVerifyCodeCheck(string json)
    {
        if (EnvUtils.IsDEVELOPMENT_BUILD())
        {
            LogModule.DebugLog("###OnVerifyCodeCheck " + json);
        }
        JsonData jsonData = JsonMapper.ToObject(json);
        var dict = jsonData as IDictionary;
        int code = 0;
        string msg = string.Empty;
        if (dict.Contains("code"))
        {
            code = int.Parse((string)jsonData["code"]);
        }
        if (dict.Contains("msg"))
        {
            msg = (string)jsonData["msg"];
        }
        string tiptext = String.Empty;
        // 验证码校验成功
        if (code == 1)
        {
            tiptext = StrDictionary.GetClientDictionaryString(60000030);
        }
        // 验证码校验失败
        else if (code == -2)
        {
            tiptext = StrDictionary.GetClientDictionaryString(60000031);
        }
        // 参数缺失
        else if (code == -3)
        {
            tiptext = msg;
        }
        else
        {
            tiptext = msg;
        }

        string okName = StrDictionary.GetClientDictionaryString(1667012);
        MessageBoxLogic.OpenOKBox(tiptext, null, MessageBoxLogic.CloseBox, NGUIText.Alignment.Center,
            okName);
    }

    /// <summary>
    /// Same parsing and box as the verify-code check, with its failure text reused for -2. The box
    /// opens whether binding succeeded or not, and IsPhoneBinded is not changed here.
    /// </summary>
    private void OnBindPhoneAccount(string json)
    {
        if (EnvUtils.IsDEVELOPMENT_BUILD())
        {
            LogModule.DebugLog("###OnBindPhoneAccount " + json);
        }
        JsonData jsonData = JsonMapper.ToObject(json);
        var dict = jsonData as IDictionary;
        int code = 0;
        string msg = string.Empty;
        if (dict.Contains("code"))
        {
            code = int.Parse((string)jsonData["code"]);
        }
        if (dict.Contains("msg"))
        {
            msg = (string)jsonData["msg"];
        }
        string tiptext = String.Empty;
        // 绑定成功
        if (code == 1)
        {
            tiptext = StrDictionary.GetClientDictionaryString(60000032);
        }
        // 绑定失败，验证码校验失败
        else if (code == -2)
        {
            tiptext = StrDictionary.GetClientDictionaryString(60000031);
        }
        // 参数缺失
        else if (code == -3)
        {
            tiptext = msg;
        }
        else
        {
            tiptext = msg;
        }

        string okName = StrDictionary.GetClientDictionaryString(1667012);
        MessageBoxLogic.OpenOKBox(tiptext, null, MessageBoxLogic.CloseBox, NGUIText.Alignment.Center,
            okName);
    }

    //展示会员权益过期打贴
    private void ShowVipExpires()
    {
        FuncEventManager funcEvent = GameManager.Instance.FuncEventManager;
        // The flag true is passed on every call; the expiry logic itself belongs to
        // FuncEventManager.
        funcEvent.CheckVIPExpires(true);
    }
    #endregion
    #endregion
}
