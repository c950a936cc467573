/*
 * Drives the left side panel of the main HUD, switching between a mission list, a team list and
 * several scene-specific stage panels such as world boss, damage, prison, copy scene, guild
 * dinner, DuoMaoMao, QingXuan and marriage. Awake binds child objects by fixed index from the
 * attribute lists and hooks the button callbacks. OnEnable subscribes to CEventManager events, and
 * their handlers pick a layout from the current scene id and the two flags IsShowDamagePanel and
 * IsShowGuildDinnerPanel. Each switch first runs ClearAllPanel, which hides every panel and
 * highlight, and then turns on one panel and its tab highlight. A change button moves between the
 * normal layout and the damage or dinner layout, or shows boss item slots, and a show/hide pair
 * slides the panel with tweens.
 */
using Shark;
using Games.LogicObj;
using UnityEngine;
using System.Collections.Generic;
using Games.Item;
using LitJson;

public class SwitchMissionTeamUILogic : ComponentBase
{
    /// <summary>
    /// Tab buttons taken from the attribute list in SetAttributes. ClearAllPanel turns off each
    /// one's "HighLight" child, and SetSelectHighLight turns the chosen one back on.
    /// </summary>
    private Transform MissionBtn = null;
    private Transform TeamBtn = null;
    private Transform WorldBossBtn = null;
    private Transform DamageBtn = null;
    private Transform PrisonBtn = null;
    private Transform CopySceneBtn = null;
    private Transform GuildDuoMaoMaoBtn = null;
    private Transform GuildDinnerBtn = null;
    private Transform QingXuanBtn = null;

    /// <summary>
    /// Tip child of the team button. ShowTeamTips turns it on when applicants exist, and
    /// UpdateTeamTips turns it off once the applicant list is empty.
    /// </summary>
    private GameObject TeamTips = null;

    //左侧面板
    private MissionShortCut MissionPanel = null;
    private TeamShortCut TeamPanel = null;
    private WorldBossShortCut WorldBossPanel = null;
    private DamageShortCut DamagePanel = null;
    private PrisonSceneStageLogic PrisonPanel = null;
    /// <summary>
    /// The only public panel field. It is set up and toggled the same way as the private panels
    /// around it.
    /// </summary>
    public CopySceneStage CopySceneStagePanel;
    private MarryStageUI MarrySceneStageUI = null;
    private GuildDuoMaoMao GuildDuoMaoMaoPanel = null;
    private GuildDinnerStageUILogic GuildDinnerLogic = null;
    private QingXuanShortCut QingXuanShortCut = null;
    private MineCountInfoLogic MineCountLogic = null;
    private ChestCountInfoLogic ChestCountLogic = null;
    //更换按钮
    private GameObject ChangePanel = null;
    /// <summary>
    /// Label on the plain change button. UpodateChangeBtn and UpdateChangeBtnForGuildDinner set its
    /// text from string dictionary ids.
    /// </summary>
    private UILabel ChangePanelLabel = null;

    /// <summary>
    /// The same object as list[11], which also carries ShowTween and HideTween. OnHidePanel and
    /// OnShowPanel switch its active state directly, without tweening.
    /// </summary>
    private GameObject m_panel;

    //展开收起按钮
    public bool IsShow = true;
    private GameObject ShowBtn = null;
    private GameObject HideBtn = null;
    private TweenPosition ShowTween = null;
    private TweenPosition HideTween = null;

    //对方面板
    public static bool IsShowDamagePanel = false;

    /// <summary>
    /// Set by the guild dinner area event. While true, OnMissionBtnClick and InitNormalPanel use
    /// the dinner variant of the change button.
    /// </summary>
    private bool IsShowGuildDinnerPanel = false;

    private bool IsGuildDefence = false;
    /// <summary>
    /// Shown instead of ChangePanel when the current scene's table row has both BossTimes and
    /// BOSSRefresh above zero. It holds the two item slots and the scene name label.
    /// </summary>
    private GameObject WorldBossChangePanel = null;
    private UIItemCtrl m_WorldBossItem1 = null;
    private UIItemCtrl m_WorldBossItem2 = null;
    private UILabel m_WorldSceneName = null;

    /// <summary>
    /// Shortcut to the shared team manager. UpdateTeamTips and ShowTeamTips return early while it
    /// is null.
    /// </summary>
    private TeamManager TeamManager
    {
        get
        { return GameManager.gameManager.TeamManager; }
    }

    private Obj_MainPlayer vMainPlayer
    {
        get { return ObjManager.Instance.MainPlayer; }
    }


    /// <summary>
    /// Buttons in attribute list order. SetAttributes binds indexes 0 to 18 to fixed handlers, so
    /// reordering the prefab list silently rebinds the clicks.
    /// </summary>
    List<UIButton> mLstBtn = null;
    /// <summary>
    /// Tween on list[14]. It is replayed together with ShowTween when showing; hiding only runs
    /// HideTween.
    /// </summary>
    private TweenPosition m_MainPanelTween = null;
    /// <summary>
    /// Mirrors whether TeamTips is on, so UpdateTeamTips only polls the applicant list while the
    /// tip is visible.
    /// </summary>
    private bool IsShowTeamTips = false;

    /// <summary>
    /// Order matters. SetAttributes must fill every field before ClearAllPanel touches the panels.
    /// The mission tab is selected as the default before OnEnable's UpdatePanel may replace it with
    /// a scene-specific layout.
    /// </summary>
    public override void Awake()
    {
        mLstBtn = new List<UIButton>();
        SetAttributes();
        ClearAllPanel();
        SetSelectHighLight(MissionBtn, true);
        MissionPanel.gameObject.SetActive(true);
        GameManager.gameManager.PlayerDataPool.IsDestinyCopySceneReconnect = false;
        // Called directly so the scene layout is chosen and the event handlers are registered
        // during Awake.
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
        // In scenes where Utils.IsInPiaoMiao holds, the chest counter opens at wake instead of
        // waiting for Event_ShowChestCountInfo.
        if (Utils.IsInPiaoMiao(GameManager.gameManager.RunningScene))
        {
            ShowChestCountInfoUI();
        }
    }

    /// <summary>
    /// Binds by fixed position in m_lstGameObj. Indexes 0 to 6 are tab buttons and 7 to 9 are
    /// panels. 10 is the change label, 11 the tweened root, and 12 to 16 the dinner panel, dinner
    /// button, main panel tween, QingXuan button and QingXuan panel. 17 to 19 are the boss change
    /// panel and its two item slots. A list with fewer than 20 objects throws an index exception
    /// here.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        TeamTips = transform.Find("Panel/Btns/TeamBtn/Tip").gameObject;
        ChangePanel = transform.Find("Panel/Btns/ChangeBtn").gameObject;

        // These children are found by path, not by list index. If a path is renamed, Find returns
        // null and the .gameObject access throws.
        MissionPanel = CheckAndAddComp<MissionShortCut>(transform.Find("Panel/MainPanel/MissionRoot").gameObject);
        TeamPanel = CheckAndAddComp<TeamShortCut>(transform.Find("Panel/MainPanel/TeamRoot").gameObject);
        CopySceneStagePanel = CheckAndAddComp<CopySceneStage>(transform.Find("Panel/MainPanel/CopyScenePanel").gameObject);
        MarrySceneStageUI = CheckAndAddComp<MarryStageUI>(transform.Find("Panel/MainPanel/MarryInfo").gameObject);
        GuildDuoMaoMaoPanel = CheckAndAddComp<GuildDuoMaoMao>(transform.Find("Panel/MainPanel/GuildDuoMaoMaoPanel").gameObject);
        MineCountLogic = CheckAndAddComp<MineCountInfoLogic>(transform.Find("Panel/MineCountInfo").gameObject);
        ChestCountLogic = CheckAndAddComp<ChestCountInfoLogic>(transform.Find("Panel/ChestCountInfo").gameObject);

        ShowBtn = transform.Find("ShowButton").gameObject;
        HideBtn = transform.Find("HideButton").gameObject;
        List<GameObject> list = attrList.m_lstGameObj;
        MissionBtn = list[0].transform;
        TeamBtn = list[1].transform;
        WorldBossBtn = list[2].transform;
        DamageBtn = list[3].transform;
        PrisonBtn = list[4].transform;
        CopySceneBtn = list[5].transform;
        GuildDuoMaoMaoBtn = list[6].transform;

        WorldBossPanel = CheckAndAddComp<WorldBossShortCut>(list[7]);
        PrisonPanel = CheckAndAddComp<PrisonSceneStageLogic>(list[8]);
        DamagePanel = CheckAndAddComp<DamageShortCut>(list[9]);
        ChangePanelLabel = list[10].GetComponent<UILabel>();

        m_panel = list[11];

        // The root needs at least two TweenPosition components. The first is used as the show
        // tween and the second as the hide tween, so their order on the object decides the
        // direction.
        TweenPosition[] tweenList = list[11].GetComponents<TweenPosition>();

        ShowTween = tweenList[0];
        HideTween = tweenList[1];

        // Both tweens report to OnTweenFinish, which broadcasts the final IsShow value.
        ShowTween.SetOnFinished(OnTweenFinish);
        HideTween.SetOnFinished(OnTweenFinish);

        GuildDinnerLogic = CheckAndAddComp<GuildDinnerStageUILogic>(list[12]);
        GuildDinnerBtn = list[13].transform;
        m_MainPanelTween = list[14].GetComponent<TweenPosition>();
        QingXuanBtn = list[15].transform;
        this.QingXuanShortCut = CheckAndAddComp<QingXuanShortCut>(list[16]);

        WorldBossChangePanel = list[17];
        m_WorldBossItem1 = CheckAndAddComp<UIItemCtrl>(list[18]);
        m_WorldBossItem2 = CheckAndAddComp<UIItemCtrl>(list[19]);
        List<UILabel> lstLabel = attrList.m_lstLabel;
        m_WorldSceneName = lstLabel[0];
        mLstBtn = attrList.m_lstUIButton;
        // Buttons 0 and 1 are the hide and show buttons bound just below, and both get ClickTime
        // 0.05.
        mLstBtn[0].ClickTime = 0.05f;
        mLstBtn[1].ClickTime = 0.05f;
        // Indexes 6 and 16 share OnChangeBtnClick, 10 and 11 share OnMarryBtnClick, and index 12
        // is not bound here.
        BtnAddClick(0, OnHideBtnClick);
        BtnAddClick(1, OnShowBtnClick);
        BtnAddClick(2, OnTeamBtnClick);
        BtnAddClick(3, OnMissionBtnClick);
        BtnAddClick(4, OnWorldBossBtnClick);
        BtnAddClick(5, OnDamageBtnClick);
        BtnAddClick(6, OnChangeBtnClick);
        BtnAddClick(7, HelpPanelBtnonclick);
        BtnAddClick(8, OnCopySceneBtnClick);
        BtnAddClick(9, OnPrisonBtnOnClick);
        BtnAddClick(10, OnMarryBtnClick);
        BtnAddClick(11, OnMarryBtnClick);
        BtnAddClick(13, OnGuildDuoMaoMaoOnClick);
        BtnAddClick(14, OnGuildDinnerBtnClick);
        BtnAddClick(15, OnQingXuanBtnClick);
        BtnAddClick(16, OnChangeBtnClick);
        BtnAddClick(17, OnUseBtnClick);
        BtnAddClick(18, OnRefreshBtnClick);
    }

    /// <summary>
    /// Skips indexes beyond the list, so a shorter button list leaves the later handlers unbound
    /// instead of throwing. For example, with 15 buttons, indexes 15 to 18 are ignored.
    /// </summary>
    private void BtnAddClick(int btnIndex, EventDelegate.Callback call)
    {
        if (mLstBtn.Count <= btnIndex) { return; }
        mLstBtn[btnIndex].onClick.Add(new EventDelegate(call));
    }

    /// <summary>
    /// Chooses the layout for the current scene before subscribing. Each RegisterEvent here is
    /// paired with an UnRegisterEvent in OnDisable, so a new event must be added in both places
    /// with the same generic arguments.
    /// </summary>
    public override void OnEnable()
    {
        UpdatePanel(GameManager.gameManager.CheckIsSceneCopyMap());
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddApplicant, ShowTeamTips);
        CEventManager.Instance.RegisterEvent(EEventType.Event_JointTeam, OnJoinTeam);
        CEventManager.Instance.RegisterEvent<bool, int>(EEventType.Event_OpenWorldBossDamagePanel, ShowDamagePanel);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_UpdateGuildDinnerStagePanel, ShowGuildDinnerPanel);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateWorldBossDamage, OnUpdateDamagePanel);
        CEventManager.Instance.RegisterEvent<bool, int>(EEventType.Event_ShowWorldBossSelectEffect, SetWorldBossSelectEffect);
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_UpdateLevelScene, SetMoXiangYaTimeLabel);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowHideLeftMissionPanel, UpdatePanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenGuildDefencePanel, OpenGuildDefencePanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenGuildGasRefiningPanel, OpenGuildGasRefiningPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenGuildBattlePanel, OpenGuildBattlePanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateDuoMaoMaoPanel, UpdateDuoMaoMaoPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowLeftMissionPanel, ShowMissionPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_HideMissionTeamUI, OnHidePanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowMissionTeamUI, OnShowPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowMissionPanelByTween, OnShowBtnClick);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowMineCountInfo, ShowMineCountInfoUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowChestCountInfo, ShowChestCountInfoUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseMineCountInfo, CloseMineCountInfoUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseChestCountInfo, CloseChestCountInfoUI);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_UpdateAutoEquipUIAfterDeletItem, UpdateWorldBossItemCount);
    }

    /// <summary>
    /// Removes exactly the handlers OnEnable added and clears any world boss selection effect left
    /// on the panel.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddApplicant, ShowTeamTips);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JointTeam, OnJoinTeam);
        CEventManager.Instance.UnRegisterEvent<bool, int>(EEventType.Event_OpenWorldBossDamagePanel, ShowDamagePanel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_UpdateGuildDinnerStagePanel, ShowGuildDinnerPanel);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateWorldBossDamage, OnUpdateDamagePanel);
        CEventManager.Instance.UnRegisterEvent<bool, int>(EEventType.Event_ShowWorldBossSelectEffect, SetWorldBossSelectEffect);
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_UpdateLevelScene, SetMoXiangYaTimeLabel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenGuildGasRefiningPanel, OpenGuildGasRefiningPanel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowHideLeftMissionPanel, UpdatePanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenGuildDefencePanel, OpenGuildDefencePanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenGuildBattlePanel, OpenGuildBattlePanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateDuoMaoMaoPanel, UpdateDuoMaoMaoPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowLeftMissionPanel, ShowMissionPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_HideMissionTeamUI, OnHidePanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowMissionTeamUI, OnShowPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowMissionPanelByTween, OnShowBtnClick);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowMineCountInfo, ShowMineCountInfoUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowChestCountInfo, ShowChestCountInfoUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseMineCountInfo, CloseMineCountInfoUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseChestCountInfo, CloseChestCountInfoUI);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_UpdateAutoEquipUIAfterDeletItem, UpdateWorldBossItemCount);
        WorldBossPanel.ClearEffect();
    }

    /// <summary>
    /// Reuses OnDisable to unsubscribe, then drops the click delegates and resets both panel flags.
    /// Without the reset, the static IsShowDamagePanel would carry over to the next instance.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();

        for (int i = 0; i < mLstBtn.Count; ++i)
        {
            mLstBtn[i].onClick.Clear();
        }
        mLstBtn = null;

        IsShowDamagePanel = false;
        IsShowGuildDinnerPanel = false;
    }

    public override void Update()
    {
        UpdateTeamTips();
    }

    /// <summary>
    /// Handler for Event_ShowLeftMissionPanel. It does nothing if the mission panel is already
    /// active. Unlike OnMissionBtnClick, it does not restore the change button, so that button
    /// stays hidden after ClearAllPanel.
    /// </summary>
    public void ShowMissionPanel()
    {
        if (MissionPanel.gameObject.activeSelf)
        {
            return;
        }
        ClearAllPanel();
        SetSelectHighLight(MissionBtn, true);
        MissionPanel.SetRootObjActive(true);
    }

    // 任务
    public void OnMissionBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (MissionPanel.gameObject.activeSelf)
        {
            UIManager.ShowUI(UIInfo.MissionList);
        }
        ClearAllPanel();
        SetSelectHighLight(MissionBtn, true);
        MissionPanel.SetRootObjActive(true);
        // ClearAllPanel hid the change button, so it is restored here from whichever flag is in
        // force.
        if (IsShowGuildDinnerPanel)
            UpdateChangeBtnForGuildDinner();
        else
            UpodateChangeBtn();
        DotUtil.Inst.Dot(10529);
    }

    // 结婚
    public void OnMarryBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        ClearAllPanel();
        MarrySceneStageUI.transform.Find("MarryInfo").gameObject.SetActive(true);
        MarrySceneStageUI.gameObject.SetActive(true);
        MarrySceneStageUI.OnShow(false);
    }

    // 队伍
    public void OnTeamBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (TeamPanel.gameObject.activeSelf)
        {
            UIManager.ShowUI(UIInfo.TeamUI);
        }
        ClearAllPanel();
        SetSelectHighLight(TeamBtn, true);
        TeamPanel.SetRootObjActive(true);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_MoveCSEvaluetion, true);
    }

    // 更换场景
    public void OnChangeBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (DamagePanel.gameObject.activeSelf || GuildDinnerLogic.gameObject.activeSelf)
        {
            InitNormalPanel();
            this.QingXuanShortCut.ShowHuiMiePanel();
        }
        else if (IsShowGuildDinnerPanel)
        {
            InitGuildDinnerPanel();
        }
        else
        {
            InitDamagePanel();
        }
    }

    //刷新更换按钮
    private void UpodateChangeBtn()
    {
        SetShowChangeBtn(IsShowDamagePanel);
        if (!ChangePanel.activeSelf) { return; }
        if (DamagePanel.gameObject.activeSelf)
        {
            if (Utils.IsInWorldBossScene(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
            {
                UIManager.SetLabel(ChangePanelLabel, StrDictionary.GetClientDictionaryString(11176));
            }
            else
            {
                if (GameManager.Instance.RunningScene == 1650)
                {
                    //狱火魔境
                    UIManager.SetLabel(ChangePanelLabel, StrDictionary.GetClientDictionaryString(1170035));
                }
                else
                {
                    UIManager.SetLabel(ChangePanelLabel, StrDictionary.GetClientDictionaryString(11177));
                }
            }
        }
        else
        {
            //狱火魔境
            if (GameManager.Instance.RunningScene == 1650)
            {
                UIManager.SetLabel(ChangePanelLabel, StrDictionary.GetClientDictionaryString(1170034));
            }
            else
            {
                UIManager.SetLabel(ChangePanelLabel, StrDictionary.GetClientDictionaryString(11178));
            }
        }
    }

    /// <summary>
    /// Same flow keyed on IsShowGuildDinnerPanel. The label is 11177 while the dinner panel is
    /// active and 10290 otherwise.
    /// </summary>
    private void UpdateChangeBtnForGuildDinner()
    {
        SetShowChangeBtn(IsShowGuildDinnerPanel);
        if (!ChangePanel.activeSelf) { return; }
        if (GuildDinnerLogic.gameObject.activeSelf)
        {
            UIManager.SetLabel(ChangePanelLabel, StrDictionary.GetClientDictionaryString(11177));
        }
        else
        {
            UIManager.SetLabel(ChangePanelLabel, StrDictionary.GetClientDictionaryString(10290));
        }
    }

    // 加入队伍
    public void OnJoinTeam()
    {
        ClearAllPanel();
        SetSelectHighLight(TeamBtn, true);
        TeamPanel.SetRootObjActive(true);
    }


    // 世界BOSS
    public void OnWorldBossBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (WorldBossPanel.gameObject.activeSelf)
        {
            return;
        }

        ClearAllPanel();
        SetSelectHighLight(WorldBossBtn, true);
        WorldBossPanel.SetRootObjActive(true);

        // The change button is re-evaluated because ClearAllPanel hid it.
        UpodateChangeBtn();
    }

    // 牢赦
    public void OnPrisonBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (PrisonPanel.gameObject.activeSelf)
        {
            return;
        }

        // No change button is restored here, so it stays hidden after ClearAllPanel.
        ClearAllPanel();
        SetSelectHighLight(PrisonBtn, true);
        PrisonPanel.SetRootObjActive(true);
    }

    //躲猫猫
    public void OnGuildDuoMaoMaoOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (GuildDuoMaoMaoPanel.gameObject.activeSelf)
        {
            return;
        }

        ClearAllPanel();
        SetSelectHighLight(GuildDuoMaoMaoBtn, true);
        GuildDuoMaoMaoPanel.SetRootObjActive(true);
    }

    // 对方BOSS
    public void OnDamageBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (DamagePanel.gameObject.activeSelf)
        {
            return;
        }

        ClearAllPanel();
        SetSelectHighLight(DamageBtn, true);
        DamagePanel.SetRootObjActive(true);
        UpodateChangeBtn();
    }


    //宴会
    public void OnGuildDinnerBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (GuildDinnerLogic.gameObject.activeSelf)
        {
            return;
        }

        ClearAllPanel();
        SetSelectHighLight(GuildDinnerBtn, true);
        GuildDinnerLogic.SetRootObjActive(true);

        // The dinner variant is used, so the label follows the dinner flag rather than the damage
        // flag.
        UpdateChangeBtnForGuildDinner();
    }

    public void OnQingXuanBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (this.QingXuanShortCut.gameObject.activeSelf)
        {
            return;
        }

        ClearAllPanel();
        SetSelectHighLight(QingXuanBtn, true);
        this.QingXuanShortCut.SetRootObjActive(true);
    }

    /// <summary>
    /// After showing the stage, it looks up the current copy scene row. The evaluation is shown
    /// when EvaluationLogic is not -1, or when CopySceneType is 11. It is left off when the row is
    /// missing or neither holds.
    /// </summary>
    public void OnCopySceneBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (CopySceneStagePanel.gameObject.activeSelf)
        {
            return;
        }
        ClearAllPanel();
        SetSelectHighLight(CopySceneBtn, true);
        CopySceneStagePanel.SetRootObjActive(true);
        /*副本的胜利评价*/
        Tab_CopySceneLimit copySceneInfo = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);
        if (copySceneInfo != null)
        {
            if (copySceneInfo.EvaluationLogic != -1)
            {
                CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowCSEvaluetion, true);
            }
            else if (copySceneInfo.CopySceneType == 11)
            {
                CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowCSEvaluetion, true);
            }
        }
    }

    /// <summary>
    /// Both tweens restart from their start position, so a show always replays from the beginning
    /// even if a hide was still running.
    /// </summary>
    private void PlayShowTween()
    {
        ShowTween.ResetToBeginning();
        ShowTween.PlayForward();
        m_MainPanelTween.ResetToBeginning();
        m_MainPanelTween.PlayForward();
    }

    /// <summary>
    /// Only the root's hide tween runs; m_MainPanelTween is not played back.
    /// </summary>
    private void PlayHideTween()
    {
        HideTween.ResetToBeginning();
        HideTween.PlayForward();
    }

    /// <summary>
    /// Also handles Event_ShowMissionPanelByTween. It sets IsShow to true and passes it to the
    /// mission panel through bVisiable. It then swaps which toggle button is visible and fires the
    /// reward effect event with true before sliding in.
    /// </summary>
    public void OnShowBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (IsShow) { return; }
        // IsShow is false at this point, so the flip always yields true.
        IsShow = !IsShow;
        MissionPanel.bVisiable = IsShow;
        ShowBtn.SetActive(!IsShow);
        HideBtn.SetActive(IsShow);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowSectionRewardEffect, true);
        PlayShowTween();
    }

    #region 避免战斗中的任务闪现
    /// <summary>
    /// Toggles only the root's active state. IsShow and the toggle buttons are left unchanged.
    /// </summary>
    private void OnHidePanel()
    {
        if (m_panel != null)
        {
            m_panel.SetActive(false);
        }
    }

    private void OnShowPanel()
    {
        if (m_panel != null)
        {
            m_panel.SetActive(true);
        }
    }
    #endregion

    /// <summary>
    /// Mirror of OnShowBtnClick: it sets IsShow to false, fires the reward effect event with false
    /// and runs only the hide tween.
    /// </summary>
    public void OnHideBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (!IsShow) { return; }
        IsShow = !IsShow;
        MissionPanel.bVisiable = IsShow;
        ShowBtn.SetActive(!IsShow);
        HideBtn.SetActive(IsShow);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowSectionRewardEffect, false);
        PlayHideTween();
    }

    /// <summary>
    /// When the panel is hidden, it replays the show tween and the reward effect. IsShow, bVisiable
    /// and the toggle buttons stay as they were.
    /// </summary>
    public void HelpPanelBtnonclick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (!IsShow)
        {
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowSectionRewardEffect, true);
            PlayShowTween();
        }
    }

    /// <summary>
    /// Ignored unless the damage panel is active. A positive id refreshes the panel, and zero or a
    /// negative id resets it. For id 1, once WorldBossData reports that boss dead, an SDK event is
    /// sent. The stored FirstKillBossChuWei preference makes it fire at most once.
    /// </summary>
    public void OnUpdateDamagePanel(int nWorldBossId)
    {
        if (DamagePanel.gameObject.activeSelf)
        {
            if (nWorldBossId > 0)
            {
                DamagePanel.UpdatePanel(nWorldBossId);

                if (nWorldBossId == 1 && GameManager.gameManager.PlayerDataPool.WorldBossData.IsBossDie(nWorldBossId))
                {
                    if (!PlayerPreferenceData.FirstKillBossChuWei)
                    {
                        PlayerPreferenceData.FirstKillBossChuWei = true;
                        JsonData data = ChanConnector.GetJsonData();
                        data["event_type"] = "EventActivityComplete";
                        data["ActivityName"] = "TBoss01";
                        // The concatenation produces the string "4".
                        data["ActivityID"] = 4 + "";
                        data["ActivityClass"] = "Boss";
                        SdkEvent.Dot(data);
                    }
                }
            }
            else
            {
                DamagePanel.ResetPanle();
            }
        }
    }

    /// <summary>
    /// Broadcasts IsShow after either tween ends. For example, a finished hide fires
    /// Event_CloseWorldBossRewardIcon with false.
    /// </summary>
    public void OnTweenFinish()
    {
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_CloseWorldBossRewardIcon, IsShow);
    }

    /// <summary>
    /// Skips a null button or a missing "HighLight" child. When found, the first UISprite below the
    /// highlight, inactive ones included, has its alpha forced to 1 whether the highlight is being
    /// turned on or off.
    /// </summary>
    private void SetSelectHighLight(Transform nTrans, bool nActive)
    {
        if (nTrans == null) { return; }
        Transform hlTrans = nTrans.Find("HighLight");
        if (hlTrans != null)
        {
            hlTrans.gameObject.SetActive(nActive);
            UISprite sprite = hlTrans.GetComponentInChildren<UISprite>(true);
            if (sprite != null)
            {
                sprite.alpha = 1;
            }
        }
    }

    //Clear所有面板
    private void ClearAllPanel()
    {
        //更换按钮
        SetShowChangeBtn(false);
        MissionPanel.SetRootObjActive(false);
        this.QingXuanShortCut.SetRootObjActive(false);
        TeamPanel.SetRootObjActive(false);
        WorldBossPanel.SetRootObjActive(false);
        PrisonPanel.SetRootObjActive(false);
        DamagePanel.SetRootObjActive(false);
        GuildDinnerLogic.SetRootObjActive(false);
        GuildDuoMaoMaoPanel.SetRootObjActive(false);
        CopySceneStagePanel.SetRootObjActive(false);
        SetSelectHighLight(MissionBtn, false);
        SetSelectHighLight(PrisonBtn, false);
        SetSelectHighLight(TeamBtn, false);
        SetSelectHighLight(WorldBossBtn, false);
        SetSelectHighLight(DamageBtn, false);
        SetSelectHighLight(GuildDinnerBtn, false);
        SetSelectHighLight(CopySceneBtn, false);
        SetSelectHighLight(GuildDuoMaoMaoBtn, false);
        SetSelectHighLight(QingXuanBtn, false);
        MarrySceneStageUI.gameObject.SetActive(false);
        if (GameManager.gameManager.RunningScene == 116)
        {
            MarrySceneStageUI.gameObject.SetActive(true);
            MarrySceneStageUI.OnShow(false);
            MarrySceneStageUI.transform.Find("MarryInfo").gameObject.SetActive(false);
        }
    }

    //根据状态初始化对应面板
    private void InitPanel()
    {
        if (IsShowDamagePanel)
        {
            InitDamagePanel();
        }
        else if (IsShowGuildDinnerPanel)
        {
            InitGuildDinnerPanel();
        }
        else
        {
            InitNormalPanel();
        }
    }

    //初始化普通面板
    private void InitNormalPanel()
    {
        ClearAllPanel();
        bool isInWorldBoss = Utils.IsInWorldBossScene(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
        //普通关卡,则显示任务
        bool isInPrisonScene = GameManager.gameManager.PlayerDataPool.CurSceneClassId >= 160 && GameManager.gameManager.PlayerDataPool.CurSceneClassId <= 178;
        bool bIsInDuoMaoMao = GameManager.gameManager.PlayerDataPool.CurSceneClassId == 100;
        bool bIsInQingXuan = GameManager.gameManager.PlayerDataPool.CurSceneClassId == 1650;
        if (bIsInDuoMaoMao)
        {
            bIsInDuoMaoMao = ActivityUtils.IsActivityTime(30);
        }
        MissionBtn.gameObject.SetActive(!isInWorldBoss && !isInPrisonScene && !bIsInDuoMaoMao && !bIsInQingXuan);
        WorldBossBtn.gameObject.SetActive(isInWorldBoss);
        PrisonBtn.gameObject.SetActive(isInPrisonScene);
        GuildDuoMaoMaoBtn.gameObject.SetActive(bIsInDuoMaoMao);
        DamageBtn.gameObject.SetActive(false);
        GuildDinnerBtn.gameObject.SetActive(false);
        CopySceneBtn.gameObject.SetActive(false);
        QingXuanBtn.gameObject.SetActive(bIsInQingXuan);

        // Panel selection is skipped while TeamPanel's object is active. In that case only the tab
        // visibility set above applies.
        if (!TeamPanel.gameObject.activeSelf)
        {
            MissionPanel.SetRootObjActive(!isInWorldBoss && !isInPrisonScene && !bIsInDuoMaoMao && !bIsInQingXuan);
            SetSelectHighLight(MissionBtn, MissionPanel.gameObject.activeSelf);
            WorldBossPanel.SetRootObjActive(isInWorldBoss);
            SetSelectHighLight(WorldBossBtn, isInWorldBoss);
            PrisonPanel.SetRootObjActive(isInPrisonScene);
            PrisonBtn.gameObject.SetActive(isInPrisonScene);
            SetSelectHighLight(PrisonBtn, isInPrisonScene);
            GuildDuoMaoMaoBtn.gameObject.SetActive(bIsInDuoMaoMao);
            GuildDuoMaoMaoPanel.SetRootObjActive(bIsInDuoMaoMao);
            SetSelectHighLight(GuildDuoMaoMaoBtn, bIsInDuoMaoMao);
            this.QingXuanShortCut.SetRootObjActive(bIsInQingXuan);
            SetSelectHighLight(QingXuanBtn, bIsInQingXuan);
        }

        if (IsShowGuildDinnerPanel)
            UpdateChangeBtnForGuildDinner();
        else
            UpodateChangeBtn();
        // Scene 100 while activity 31 is open also runs OpenGuildGasRefiningPanel, which replaces
        // the layout just built with the copy scene layout.
        bool bIsInGuildResource = GameManager.gameManager.PlayerDataPool.CurSceneClassId == 100;
        if (bIsInGuildResource)
        {
            bIsInGuildResource = ActivityUtils.IsActivityTime(31);
        }
        if (bIsInGuildResource)
        {
            OpenGuildGasRefiningPanel();
        }
    }

    //初始化对方BOSS面板
    private void InitDamagePanel()
    {
        ClearAllPanel();
        PrisonBtn.gameObject.SetActive(false);
        WorldBossBtn.gameObject.SetActive(false);
        MissionBtn.gameObject.SetActive(false);

        SetSelectHighLight(DamageBtn, true);
        DamagePanel.SetRootObjActive(true);
        DamageBtn.gameObject.SetActive(true);
        GuildDinnerBtn.gameObject.SetActive(false);
        CopySceneBtn.gameObject.SetActive(false);
        CopySceneStagePanel.gameObject.SetActive(false);
        QingXuanBtn.gameObject.SetActive(false);

        UpodateChangeBtn();
    }

    /// <summary>
    /// Same pattern for the dinner tab and panel. The QingXuan tab is not hidden here.
    /// </summary>
    private void InitGuildDinnerPanel()
    {
        ClearAllPanel();
        PrisonBtn.gameObject.SetActive(false);
        WorldBossBtn.gameObject.SetActive(false);
        MissionBtn.gameObject.SetActive(false);
        SetSelectHighLight(GuildDinnerBtn, true);
        GuildDinnerBtn.gameObject.SetActive(true);
        DamageBtn.gameObject.SetActive(false);
        CopySceneBtn.gameObject.SetActive(false);
        CopySceneStagePanel.gameObject.SetActive(false);
        GuildDinnerLogic.SetRootObjActive(true);
        UpdateChangeBtnForGuildDinner();
    }


    /// <summary>
    /// Handler for Event_OpenWorldBossDamagePanel. The flag is stored first because InitNormalPanel
    /// and UpodateChangeBtn read it. When it is on, the damage layout is built and DamagePanel.Init
    /// receives the boss id.
    /// </summary>
    private void ShowDamagePanel(bool bActive, int nWorldBossId)
    {
        IsShowDamagePanel = bActive;
        SetShowChangeBtn(IsShowDamagePanel);
        if (!IsShowDamagePanel)
        {
            InitNormalPanel();
        }
        else
        {
            //woldboss面板
            UpodateChangeBtn();
            InitDamagePanel();
            DamagePanel.Init(nWorldBossId);
        }
    }

    /// <summary>
    /// Entering the area sets the flag, builds the dinner layout and initialises the panel. Leaving
    /// rebuilds the normal layout unless the team panel is active.
    /// </summary>
    private void ShowGuildDinnerPanel(bool isEnterArea)
    {
        IsShowGuildDinnerPanel = isEnterArea;
        GuildDinnerLogic.gameObject.SetActive(IsShowGuildDinnerPanel);
        if (!IsShowGuildDinnerPanel)
        {
            if (!TeamPanel.gameObject.activeSelf)
            {
                InitNormalPanel();
            }
        }
        else
        {
            InitGuildDinnerPanel();
            GuildDinnerLogic.Init();
        }
    }

    //组队邀请切换
    private void UpdateTeamTips()
    {
        if (TeamManager == null) { return; };

        if (!IsShowTeamTips)
        {
            return;
        }
        if (TeamManager.LstNewApplicant.Count == 0)
        {
            IsShowTeamTips = false;
            UIChecker.SetActive(TeamTips, false);
        }
    }

    /// <summary>
    /// Handler for Event_AddApplicant. It shows the tip once when any applicant is listed; if the
    /// tip is already shown, it returns.
    /// </summary>
    private void ShowTeamTips()
    {
        if (TeamManager == null) { return; };

        if (IsShowTeamTips)
        {
            return;
        }

        if (TeamManager.LstNewApplicant.Count > 0)
        {
            IsShowTeamTips = true;
            TeamTips.SetActive(true);
        }
    }



    /// <summary>
    /// false clears the world boss effect, and true selects the boss with the given id.
    /// </summary>
    private void SetWorldBossSelectEffect(bool bSelect, int nId)
    {
        if (!bSelect)
        {
            WorldBossPanel.ClearEffect();
        }
        else
        {
            WorldBossPanel.SelectWorldBoss(nId);
        }
    }

    private void SetMoXiangYaTimeLabel(long lTime)
    {
        WorldBossPanel.SetMoXiangYaTimeLabel(lTime);
    }

    /// <summary>
    /// Main layout choice, called from OnEnable with CheckIsSceneCopyMap and by
    /// Event_ShowHideLeftMissionPanel. It clears the evaluation state and sends Event_IsOpenlyBtn
    /// as the inverse of the flag. It then picks the copy scene layout, the scene 116 layout or
    /// InitPanel, in that order.
    /// </summary>
    public void UpdatePanel(bool bShowCopyScenePanel)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ClearCSEvaluetion);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_IsOpenlyBtn, !bShowCopyScenePanel);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowCSEvaluetion, false);
        if (bShowCopyScenePanel)
        {
            InitCopyScenePanel();
        }
        else if (GameManager.gameManager.RunningScene == 116)//结婚场景
        {
            InitMarryScene();
        }
        else
        {
            InitPanel();
        }
    }

    //结婚场景
    public void InitMarryScene()
    {
        ClearAllPanel();
        TeamBtn.gameObject.SetActive(true);
        MissionBtn.gameObject.SetActive(false);
        CopySceneBtn.gameObject.SetActive(false);

        MarrySceneStageUI.gameObject.SetActive(true);
        MarrySceneStageUI.OnShow(true);
        MarrySceneStageUI.transform.Find("MarryInfo").gameObject.SetActive(true);
    }

    /// <summary>
    /// Shows the copy scene tab and panel, then reads the scene row. A missing row falls back to
    /// InitPanel, which clears this layout again. Ids 160 to 170 also fall back to InitPanel, after
    /// the fly flag is sent.
    /// </summary>
    public void InitCopyScenePanel()
    {
        ClearAllPanel();
        PrisonBtn.gameObject.SetActive(false);
        WorldBossBtn.gameObject.SetActive(false);
        MissionBtn.gameObject.SetActive(false);
        DamageBtn.gameObject.SetActive(false);
        GuildDinnerBtn.gameObject.SetActive(false);
        SetSelectHighLight(CopySceneBtn, true);
        CopySceneStagePanel.SetRootObjActive(true);
        CopySceneBtn.gameObject.SetActive(true);
        CEventManager.Instance.FireEvent(EEventType.Event_ClearCSEvaluetion);

        int mapId = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
        Tab_SceneClass tab_SceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(mapId);
        if (tab_SceneClass == null)
        {
            InitPanel();
            return;
        }

        // Replaces the Event_IsOpenlyBtn value UpdatePanel sent with the row's IsCanFly.
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_IsOpenlyBtn, tab_SceneClass.IsCanFly);
        if (mapId >= 160 && mapId <= 170)
        {
            InitPanel();
        }
        else
        {
            Tab_CopySceneLimit copySceneInfo = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);
            if (copySceneInfo != null)
            {
                // For copy scene type 1, stage info is pushed with the id from
                // TowerPanel.GetNextTowerId.
                if (copySceneInfo.CopySceneType == 1)
                {
                    CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateTowerStageInfo, TowerPanel.GetNextTowerId());
                }
            }
        }
    }

    /// <summary>
    /// The gas refining, defence and battle handlers all build the copy scene layout and send
    /// ShowCSEvaluetion false. The battle handler sends it before the layout is built, the other
    /// two after.
    /// </summary>
    private void OpenGuildGasRefiningPanel()
    {
        InitCopyScenePanel();
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowCSEvaluetion, false);
    }

    private void OpenGuildDefencePanel()
    {
        InitCopyScenePanel();
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowCSEvaluetion, false);
    }

    private void OpenGuildBattlePanel()
    {
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowCSEvaluetion, false);
        InitCopyScenePanel();
    }

    /// <summary>
    /// Runs InitNormalPanel when the player is no longer in DuoMaoMao (scene 100 with activity 30
    /// open), and again if the DuoMaoMao tab is hidden.
    /// </summary>
    private void UpdateDuoMaoMaoPanel()
    {
        bool bIsInDuoMaoMao = GameManager.gameManager.PlayerDataPool.CurSceneClassId == 100;
        if (bIsInDuoMaoMao)
        {
            bIsInDuoMaoMao = ActivityUtils.IsActivityTime(30);
        }
        if (!bIsInDuoMaoMao)
        {
            InitNormalPanel();
        }
        if (!GuildDuoMaoMaoBtn.gameObject.activeSelf)
        {
            InitNormalPanel();
        }
    }

    /// <summary>
    /// Opens the mine counter and sends one CG_GetAllGroupPointObjPos request for each of group
    /// points 6005 and 6006.
    /// </summary>
    public void ShowMineCountInfoUI()
    {
        MineCountLogic.SetRootObjActive(true);

        CG_GetAllGroupPointObjPos nPacket = new CG_GetAllGroupPointObjPos() { GroupPointId = 6005 };
        NetworkSystem.Instance.SendMessage(nPacket);

        CG_GetAllGroupPointObjPos nPacket1 = new CG_GetAllGroupPointObjPos() { GroupPointId = 6006 };
        NetworkSystem.Instance.SendMessage(nPacket1);
    }

    public void CloseMineCountInfoUI()
    {
        MineCountLogic.SetRootObjActive(false);
    }

    /// <summary>
    /// Scene 118 requests group points 6021 and 6022, scene 119 requests 6023 and 6024. Any other
    /// scene opens the counter without sending a request.
    /// </summary>
    public void ShowChestCountInfoUI()
    {
        ChestCountLogic.SetRootObjActive(true);

        if (GameManager.gameManager.RunningScene == 118)
        {
            CG_GetAllGroupPointObjPos nPacket = new CG_GetAllGroupPointObjPos() { GroupPointId = 6021 };
            NetworkSystem.Instance.SendMessage(nPacket);

            CG_GetAllGroupPointObjPos nPacket1 = new CG_GetAllGroupPointObjPos() { GroupPointId = 6022 };
            NetworkSystem.Instance.SendMessage(nPacket1);
        }
        else if (GameManager.gameManager.RunningScene == 119)
        {
            CG_GetAllGroupPointObjPos nPacket = new CG_GetAllGroupPointObjPos() { GroupPointId = 6023 };
            NetworkSystem.Instance.SendMessage(nPacket);

            CG_GetAllGroupPointObjPos nPacket1 = new CG_GetAllGroupPointObjPos() { GroupPointId = 6024 };
            NetworkSystem.Instance.SendMessage(nPacket1);
        }
    }

    public void CloseChestCountInfoUI()
    {
        ChestCountLogic.SetRootObjActive(false);
    }

    /// <summary>
    /// When shown, exactly one of the two panels is active. The item panel is used if the scene row
    /// has BossTimes and BOSSRefresh above zero; otherwise the plain button is used, which includes
    /// the case of a missing row. Hiding turns both off.
    /// </summary>
    private void SetShowChangeBtn(bool isShow)
    {
        if (isShow)
        {
            bool isShowWorldBossItem = false;
            Tab_SceneClass tabScene = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
            if (tabScene != null)
            {
                if (tabScene.BossTimes > 0 && tabScene.BOSSRefresh > 0)
                {
                    isShowWorldBossItem = true;
                }
            }
            WorldBossChangePanel.SetActive(isShowWorldBossItem);
            ChangePanel.SetActive(!isShowWorldBossItem);
            // Refreshes the slots now that the item panel may have just become active.
            UpdateWorldBossItemCount();
        }
        else
        {
            ChangePanel.SetActive(false);
            WorldBossChangePanel.SetActive(false);
        }
    }

    /// <summary>
    /// Also handles Event_UpdateAutoEquipUIAfterDeletItem. When the item panel is visible, it sets
    /// the scene name and fills the slots with the BossTimes and BOSSRefresh item ids and their
    /// backpack counts. SetNeedCount is given 1 for each slot. For example, holding 3 of the
    /// BossTimes item shows count 3 in slot one. A slot is left unchanged when its id has no
    /// Tab_CommonItem row.
    /// </summary>
    private void UpdateWorldBossItemCount(bool stage = false)
    {
        if (WorldBossChangePanel.activeSelf)
        {
            Tab_SceneClass tabScene = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
            if (tabScene == null)
            {
                return;
            }
            UIManager.SetLabel(m_WorldSceneName, tabScene.Name);
            int bitFrame = Utils.GetBitNumOfItemShowTypeList(3402);
            int cd = tabScene.BossTimes;
            Tab_CommonItem tabCD = DataInstance<Tab_CommonItem>.Instance.GetDataById(cd);
            if (tabCD != null)
            {
                CItem item = new CItem();
                item.ItemId = cd;
                item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cd);
                m_WorldBossItem1.SetNeedCount(1, false, false);
                m_WorldBossItem1.ChangeItem(item, bitFrame);
                m_WorldBossItem1.SetBtnOnClickNoneBtnAndNoneGetPath();
            }

            int refresh = tabScene.BOSSRefresh;
            Tab_CommonItem tabRefresh = DataInstance<Tab_CommonItem>.Instance.GetDataById(refresh);
            if (tabRefresh != null)
            {
                CItem item = new CItem();
                item.ItemId = refresh;
                item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(refresh);
                m_WorldBossItem2.SetNeedCount(1, false, false);
                m_WorldBossItem2.ChangeItem(item, bitFrame);
                m_WorldBossItem2.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
    }

    /// <summary>
    /// Uses one BossTimes item from the backpack. It returns silently when the scene row or the
    /// item is missing.
    /// </summary>
    private void OnUseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int mapId = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
        Shark.Tab_SceneClass tab_SceneClass = DataInstance<Shark.Tab_SceneClass>.Instance.GetDataById(mapId);
        if (tab_SceneClass == null) { return; }
        Games.Item.CItem itemInfo = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(tab_SceneClass.BossTimes);
        if (itemInfo == null)
        {
            return;
        }
        ObjManager.Instance.MainPlayer.UseItem(itemInfo, 1);
    }

    /// <summary>
    /// Same as OnUseBtnClick, but for the BOSSRefresh item.
    /// </summary>
    private void OnRefreshBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int mapId = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
        Shark.Tab_SceneClass tab_SceneClass = DataInstance<Shark.Tab_SceneClass>.Instance.GetDataById(mapId);
        if (tab_SceneClass == null) { return; }
        Games.Item.CItem itemInfo = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(tab_SceneClass.BOSSRefresh);
        if (itemInfo == null)
        {
            return;
        }
        ObjManager.Instance.MainPlayer.UseItem(itemInfo, 1);
    }
}
