/*
 * Drives the top-right panel shown inside copy scenes and guild activities: rank and damage tabs,
 * the exit button, per-scene action buttons, guild battle base HP, guild defence flags, guild
 * dinner and gas-refining timers. Awake caches every widget, first by fixed child paths and then
 * by index into the attribute lists, and binds the button handlers. Then one of the public Init
 * methods (InitCSRankUI, InitGBRankUI, InitBossScenePanel, InitGuildRefineForceUI,
 * InitGuildDefenceUI, InitGuildDinnerUI) chooses which widgets the current scene shows. Events
 * registered in OnEnable push rank lists, battle updates and finish or exit signals into the
 * panel. Update polls Time.time and server-time deadlines every frame. The m_bImmediateExit flag
 * is shared by many paths and decides whether leaving the scene asks for confirmation first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Games.Chat;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Mission;
using Shark;
using UnityEngine;

public class CopySceneRankUILogic : ComponentBase
{
    #region comp
    /// <summary>
    /// Root of the rank/exit UI. Most Init methods activate it. InitGuildDinnerUI hides it in
    /// favour of the sibling GuildDinner root.
    /// </summary>
    private GameObject CopySceneRank = null;
    private GameObject GuildDinner = null;

    private UIGrid BtnList = null;

    /// <summary>
    /// Eighteen buttons added in the same order as the ClickType members from Fight to
    /// ShenMoBuyCountBtn. Code therefore addresses a button by its ClickType position, for example
    /// 2 for Damage, 13 for DelScenePoint or 16 for the ZhanJia next button.
    /// </summary>
    private List<GameObject> ButtonList = new List<GameObject>();

    private GameObject InfoPanel = null;
    /// <summary>
    /// Fight, Record and Damage panels, in that order. Index 2 is the damage panel, which lets
    /// OnBtnClick reuse (int)ClickType.Damage as an index here.
    /// </summary>
    private List<GameObject> InfoPanelList = new List<GameObject>();

    /// <summary>
    /// Exit button root. CleanUp deactivates all of its children, and CopySceneFinish moves it to
    /// the local origin when an auto exit is scheduled.
    /// </summary>
    private GameObject ExitBtn = null;

    private UILabel RedPoint = null;

    private UILabel BluePoint = null;

    private Transform FightList = null;

    private UIGrid RecordList = null;
    private Transform RecordListTr = null;

    /// <summary>
    /// Row template that InitRecordPanel clones when the record grid has fewer children than rank
    /// entries. RankUser plays the same role for the damage grid.
    /// </summary>
    private GameObject RecordItem = null;

    private UIGrid DamageList = null;

    private Transform DamageListTr = null;

    private GameObject RankUser = null;

    private GameObject GuildDefenceCoolDown = null;

    /// <summary>
    /// Map-entry button under BaseHp. Only InitGBRankUI shows it, and SetAllBtnActiveFalse hides it
    /// again.
    /// </summary>
    private GameObject m_shilizhanMapEnterBtn;

    private UILabel NextTime = null;
    private UILabel NextTimeDesc = null;
    private UILabel TimeLabel = null;

    /// <summary>
    /// Three guild-defence flag sprites from goList[4..6]. Index i lines up with FlagHp,
    /// FlagPosList, FlagEffect and FlagEndTime.
    /// </summary>
    private List<GrayUISprite> FlagList = new List<GrayUISprite>();

    private List<Transform> FlagEffectParent = new List<Transform>();
    /// <summary>
    /// Template for the hit effect. Awake clones it once under each of the three FlagEffectParent
    /// transforms.
    /// </summary>
    private GameObject FlagEffectPrefab = null;

    /// <summary>
    /// Guild battle base widgets. Their click handler tells red from blue by comparing the clicked
    /// GameObject with these two.
    /// </summary>
    private GrayUISprite BaseRed = null;

    private GrayUISprite BaseBlue = null;

    private GameObject GuildBattleTime = null;
    private UILabel GuildBattleTimeLabel = null;
    private UILabel GuildBattleLeftTime = null;

    private GameObject GuildDinnerInfoPanel = null;

    private GameObject GuildGasRefiningBtns = null;
    private GameObject GuildGasRefiningTip = null;
    private GameObject GuildGasRefiningRank = null;
    private GameObject GuildGasRefiningCountDown = null;

    private UILabel GuildDinnerLabel = null;

    /// <summary>
    /// Shown and hidden only through SetAutoExitPanelActive, which also mirrors the state into
    /// PlayerDataPool.IsTopRightAutoExitOnShow.
    /// </summary>
    private GameObject AutoExitPanel = null;
    private UILabel AutoExitDesc = null;
    #region ExpCopyScene
    GameObject m_BtnPotion;

    /// <summary>
    /// Experience-scene buttons whose Animator is switched on while the player still lacks that
    /// bonus. Each has a "kongzhi" child whose rotation is reset when the animation stops.
    /// </summary>
    GameObject ExpEncourage;
    GameObject ExpEncourageHint;
    GameObject ExpPotion;
    GameObject ExpPotionHint;
    GameObject ExpShouHu;
    GameObject ExpShouHuHint;
    GameObject ExpHint;

    GameObject SealEncourage;
    GameObject SealPotion;
    GameObject SealShouHU;

    UILabel m_LabEncourage;
    UILabel m_LabPotion;
    UILabel m_LabPotion1;
    UILabel m_LabShouhu;
    UILabel m_TowerNum;
    UILabel m_DingShenCost;
    UILabel m_CopySceneScore;
    UILabel m_DamagePanelTipsLabel;

    GameObject m_exitBtn;
    GameObject m_QingXuanGoToBossBtn;
    GameObject m_QingXuanZhenYingBtn;

    GameObject m_JuHunStartHint;
    GameObject m_JuHunTowerHint;
    GameObject m_JuHunStartBtn;
    GameObject m_JuHunTowerBtn;
    GameObject m_JuHunBossBtn;

    /// <summary>
    /// Highlight animators for the JuHun tower, boss and start buttons. SetAnimState switches them.
    /// </summary>
    Animator m_TowerEff;
    Animator m_BossEff;
    Animator m_StartEff;

    /// <summary>
    /// Seconds added to Time.time for the JuHun start countdown (plus one more second in
    /// InitJuHunCopyScene). CampFireWaitTime is the length in minutes of each guild dinner stage.
    /// </summary>
    const int StartBatteTime = 120;
    const int CampFireWaitTime = 5;

    /// <summary>
    /// InitAttr overwrites this with labelList[12], so any serialized assignment is replaced at
    /// Awake. UpdateStartCombat writes mm:ss into it.
    /// </summary>
    [SerializeField]
    UILabel m_CoundDown;


    bool InQingXuanScene = false;

    /// <summary>
    /// Red dot on the ZhanJia UI button, switched by CheckZhanJiaRedPoint.
    /// </summary>
    GameObject m_ZhanJiaUIRedPoint;
    GameObject m_ZhanJiaCSExitHint;
    #endregion ExpCopyScene
    #endregion comp

    /// <summary>
    /// Shortcut to the global guild manager, read for guild battle and guild defence state.
    /// </summary>
    private GuildManager GuildManager
    {
        get
        {
            return GameManager.gameManager.GuildManager;
        }
    }

    private Games.LogicObj.Obj_MainPlayer vMainPlayer
    {
        get
        {
            return ObjManager.Instance.MainPlayer;
        }
    }

    private WorldBossData BossData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }

    /// <summary>
    /// One value per clickable action. OnInfoBtnClick maps button names to these values, and the
    /// position of each value doubles as its index in ButtonList.
    /// </summary>
    enum ClickType
    {
        Invalid = -1,
        Fight,
        Record,
        Damage,
        ExpEncourage,
        ExpPotion,
        ExpShouHu,
        JuHunStart,
        JuHunBoss,
        JuHunDingShen,
        JuHunTower,
        SealEncourage,
        SealPotion,
        SealShouHu,
        DelScenePoint,
        ZhanJiaCSShopBtn,
        ZhanJiaCSUIBtn,
        ZhanJiaCSNextBtn,
        ShenMoBuyCountBtn,
    }
    /// <summary>
    /// Last action passed to OnBtnClick. A repeated Damage click uses it to close the panel, and
    /// UpdateRank uses it to refresh whichever list tab is open.
    /// </summary>
    private ClickType CurClickType = ClickType.Invalid;

    /// <summary>
    /// Latest rank rows from Event_GetCSRank. Cleared on disable or hide, and ten seconds after
    /// ShowDamageRankPanel(false).
    /// </summary>
    private List<SMDRankUnit> m_RankList = new List<SMDRankUnit>();

    /// <summary>
    /// Id of the scene the panel was initialised for. InitGBRankUI sets 500, and
    /// UpdateGuildBattleTimeLabel only runs for that value. CopySceneFinish and ShowBestDamagePanel
    /// look this id up in Tab_CopySceneLimit.
    /// </summary>
    private int CopySceneId = -1;

    /// <summary>
    /// When true, OnExitBtnClick leaves without the confirmation box. Set by CopySceneFinish,
    /// InitGuildRefineForceUI, InitBossScenePanel, SetQuickExitScene and ZhanJiaCSFinish. Cleared
    /// by OnEnable, OnComponentShow, CleanUp, ResetExitState, OnImmediateExit and
    /// InitGuildDefenceUI. CopySceneFinish also uses it as a run-once guard.
    /// </summary>
    private bool m_bImmediateExit = false;

    /// <summary>
    /// True in rank mode. InitGuildRefineForceUI, InitGuildDefenceUI and InitGuildDinnerUI clear
    /// it; Update then refreshes the guild-defence NextTime label and UpdateFlagEffect starts
    /// expiring flag effects.
    /// </summary>
    private bool IsOpenCopySceneRank = true;

    /// <summary>
    /// While true, Update calls RefreshGuildDinnerUI every frame. That method clears the flag
    /// whenever the dinner is not running, so polling stops until InitGuildDinnerUI or the dinner
    /// button sets it again.
    /// </summary>
    private bool IsOpenGuildDinner = true;

    /// <summary>
    /// Set once the boss button is clicked while its effect plays, so UpdateCopySceneScore stops
    /// restarting the effect. InitJuHunCopyScene resets it.
    /// </summary>
    private bool IsClickBossEffent = false;

    /// <summary>
    /// Time.time deadlines for showing the auto-exit panel and for leaving. -1 means no deadline is
    /// pending.
    /// </summary>
    private float AutoExitTime = -1;
    private float AutoExitShowTime = -1;

    /// <summary>
    /// Time.time at which the JuHun start countdown reaches zero, or -1 when idle.
    /// </summary>
    private float CountDownTime = -1;

    /// <summary>
    /// Last known HP of each flag, 0..100. InitFlagHp compares a new value against it to decide
    /// whether to play the hit effect.
    /// </summary>
    private int[] FlagHp = new int[3];

    /// <summary>
    /// World positions of the flags. Only x and z are used, for pathfinding, and they stay zero
    /// until InitGuildDefenceUI fills them.
    /// </summary>
    private Vector3[] FlagPosList = new Vector3[3];

    private GameObject[] FlagEffect = new GameObject[3];

    /// <summary>
    /// Time.time at which each flag's hit effect is hidden, or -1 when none is playing.
    /// </summary>
    private float[] FlagEndTime = new float[3];

    private GameObject[] BaseEffect = new GameObject[3];

    private float[] BaseEndTime = new float[3];

    /// <summary>
    /// Seconds value last written to the gas-refining countdown label. Update rebuilds the string
    /// only when it changes.
    /// </summary>
    private int m_lastSecond = -1;

    /// <summary>
    /// DateTime ticks at which the gas-refining countdown ends. HideGuildRefineForceUI sets it to
    /// now plus 120 seconds. Any value above zero makes Update redraw the countdown.
    /// </summary>
    private long GasEndTime = -1;

    UILabel m_CountDownLabel;
    UILabel m_RankExitLabel;
    UILabel m_AutoExitLabel;

    /// <summary>
    /// Replaced in InitAttr by the attribute list's buttons. The handler bindings there rely on its
    /// fixed index layout.
    /// </summary>
    List<UIButton> mLstBtn = new List<UIButton>();
    /// <summary>
    /// Set by CopySceneFinish. DaDianWhenExit reports StageStatus 1 when it is set and 2 otherwise,
    /// and OnExitBtnClick only reports when it is not set.
    /// </summary>
    bool m_Finish = false;
    /// <summary>
    /// Set the first time the guild battle countdown drops to 10 seconds or less before the battle
    /// begins. Nothing in this class clears it, so the countdown-enter panel fires at most once per
    /// component.
    /// </summary>
    bool countDownFlag = false;
    /// <summary>
    /// m_counter and nTimeId drive the 10-second gas-refining countdown. m_RankCounter and
    /// nRankTimeId drive the 5-second rank-panel countdown that follows it.
    /// </summary>
    int m_counter = -1;
    int nTimeId = -1;
    int m_RankCounter = -1;
    int nRankTimeId = -1;
    int nRate = -1;

    /// <summary>
    /// Order matters here. InitAttr must run first because the loop below needs FlagEffectPrefab
    /// and FlagEffectParent, and CleanUp touches widgets that InitAttr assigns. OnEnable is called
    /// directly so the event handlers are registered at this point.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        // Creates one hit-effect instance per flag. FlagEffect has length 3, so FlagEffectParent
        // must hold at least three entries; goList[7..9] supplies exactly three.
        for (int i = 0; i < FlagEffect.Length; ++i)
        {
            FlagEffect[i] = Instantiate(FlagEffectPrefab, FlagEffectParent[i]) as GameObject;
        }
        CleanUp();
        // TimeLabel is assigned inside InitAttr, so this default text can only be set after that
        // call.
        UIManager.SetLabel(TimeLabel, StrDictionary.GetClientDictionaryString(10406));
        // Fills the score label at startup, before any scene-specific Init method runs.
        UpdateCopySceneScore();
        OnEnable();
        InQingXuanScene = GameManager.Instance.RunningScene == 1650;
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitAttr()
    {
        // Widgets come from two sources: transform.Find by hierarchy path, and positional indexes
        // into the attribute lists. Renaming a child or reordering a list breaks the lookups. A
        // missing path makes Find return null, and the following .gameObject then throws.
        AttributeList attrList = GetAttrList();

        CopySceneRank = transform.Find("TopRight/Top/CopySceneRank").gameObject;
        GuildDinner = transform.Find("TopRight/Top/GuildDinner").gameObject;
        // Added in ClickType order. The attribute-list indices interleaved here (6, 8, 4, 10, 12,
        // 11, 5, 9, 7) pick the button for each ClickType position in between.
        ButtonList.Add(transform.Find("TopRight/Top/CopySceneRank/BtnList/FightBtn").gameObject);
        ButtonList.Add(transform.Find("TopRight/Top/CopySceneRank/BtnList/RecordBtn").gameObject);
        ButtonList.Add(transform.Find("TopRight/Top/CopySceneRank/BtnList/DamageBtn").gameObject);
        ButtonList.Add(attrList.m_lstUIButton[6].gameObject);
        ButtonList.Add(attrList.m_lstUIButton[8].gameObject);
        ButtonList.Add(attrList.m_lstUIButton[4].gameObject);
        ButtonList.Add(attrList.m_lstUIButton[10].gameObject);
        ButtonList.Add(attrList.m_lstUIButton[12].gameObject);
        ButtonList.Add(transform.Find("TopRight/Top/CopySceneRank/BtnList/JuHunDingShenBtn").gameObject);
        ButtonList.Add(attrList.m_lstUIButton[11].gameObject);
        ButtonList.Add(attrList.m_lstUIButton[5].gameObject);
        ButtonList.Add(attrList.m_lstUIButton[9].gameObject);
        ButtonList.Add(attrList.m_lstUIButton[7].gameObject);
        ButtonList.Add(transform.Find("TopRight/Top/CopySceneRank/BtnList/DelScenePointBtn").gameObject);
        ButtonList.Add(transform.Find("TopRight/Top/CopySceneRank/BtnList/ZhanJiaShopBtn").gameObject);
        ButtonList.Add(transform.Find("TopRight/Top/CopySceneRank/BtnList/ZhanJiaUIBtn").gameObject);
        ButtonList.Add(transform.Find("TopRight/Top/CopySceneRank/BtnList/ZhanJiaCSNext").gameObject);
        ButtonList.Add(transform.Find("TopRight/Top/CopySceneRank/BtnList/ShenMoBuyCountBtn").gameObject);

        // Panel order must stay Fight, Record, Damage so that InfoPanelList[2] is the damage
        // panel.
        InfoPanel = transform.Find("TopRight/Top/CopySceneRank/InfoPanel").gameObject;
        InfoPanelList.Add(transform.Find("TopRight/Top/CopySceneRank/InfoPanel/FightPanel").gameObject);
        InfoPanelList.Add(transform.Find("TopRight/Top/CopySceneRank/InfoPanel/RecordPanel").gameObject);
        Transform damagePanel = transform.Find("TopRight/Top/CopySceneRank/InfoPanel/DamagePanel");
        InfoPanelList.Add(damagePanel.gameObject);

        ExitBtn = transform.Find("TopRight/Top/CopySceneRank/BtnList/ExitBtn").gameObject;

        RecordItem = transform.Find("TopRight/Top/CopySceneRank/InfoPanel/RecordPanel/Scroll View/Grid/User_01").gameObject;

        RankUser = transform.Find("TopRight/Top/CopySceneRank/InfoPanel/DamagePanel/Scroll View/Grid/User_01").gameObject;

        GuildDefenceCoolDown = transform.Find("TopRight/Top/GuildDefence").gameObject;

        m_shilizhanMapEnterBtn = transform.Find("TopRight/Top/CopySceneRank/BaseHp/EnterBtn").gameObject;

        GuildBattleTime = transform.Find("TopRight/Top/GuildBattle").gameObject;

        GuildDinnerInfoPanel = transform.Find("TopRight/Top/GuildDinner/InfoPanel").gameObject;

        #region ExpCopyScene
        // Attribute game objects 15 to 28 hold the experience buttons, the JuHun buttons, hints
        // and animators, and the ZhanJia red point and exit hint.
        ExpEncourage = attrList.m_lstGameObj[15];
        ExpEncourageHint = transform.Find("TopRight/Top/CopySceneRank/ExpHint/Panel/EncourageHint").gameObject;
        ExpPotion = attrList.m_lstGameObj[16];
        ExpPotionHint = transform.Find("TopRight/Top/CopySceneRank/ExpHint/Panel/PotionHint").gameObject;
        ExpShouHu = attrList.m_lstGameObj[17];
        ExpShouHuHint = transform.Find("TopRight/Top/CopySceneRank/ExpHint/Panel/ShouHuHint").gameObject;
        ExpHint = transform.Find("TopRight/Top/CopySceneRank/ExpHint").gameObject;
        m_BtnPotion = attrList.m_lstGameObj[18];
        m_TowerEff = attrList.m_lstGameObj[20].GetComponent<Animator>();
        m_BossEff = attrList.m_lstGameObj[21].GetComponent<Animator>();
        m_StartEff = attrList.m_lstGameObj[19].GetComponent<Animator>();
        m_JuHunStartBtn = attrList.m_lstGameObj[22];
        m_JuHunTowerBtn = attrList.m_lstGameObj[23];
        m_JuHunBossBtn = attrList.m_lstGameObj[24];
        m_JuHunTowerHint = attrList.m_lstGameObj[25];
        m_JuHunStartHint = attrList.m_lstGameObj[26];
        m_ZhanJiaUIRedPoint = attrList.m_lstGameObj[27];
        m_ZhanJiaCSExitHint = attrList.m_lstGameObj[28];

        #endregion
        AutoExitPanel = transform.Find("TopRight/Top/CopySceneRank/AutoExitPanel").gameObject;

        GuildGasRefiningBtns = transform.Find("TopRight/Top/GuildGasRefining").gameObject;
        GuildGasRefiningTip = transform.Find("TopRight/Top/GuildGasRefining/TipsPanel").gameObject;
        GuildGasRefiningRank = transform.Find("TopRight/Top/GuildGasRefiningRankPanel").gameObject;
        GuildGasRefiningCountDown = transform.Find("TopRight/Top/CountDown").gameObject;

        // Gas-refining labels. m_AutoExitLabel shows the 10-second count, and m_RankExitLabel
        // shows the 5-second count on the rank panel.
        m_CountDownLabel = transform.Find("TopRight/Top/CountDown/Panel/TimeLabel").gameObject.GetComponent<UILabel>();
        m_RankExitLabel = transform.Find("TopRight/Top/GuildGasRefiningRankPanel/fiveSeconds").gameObject.GetComponent<UILabel>();
        m_AutoExitLabel = transform.Find("TopRight/Top/GuildGasRefining/tenSecondsRoot/tenSeconds").gameObject.GetComponent<UILabel>();

        this.CheckAndAddComp<GuildGasRefiningRankPanel>(GuildGasRefiningRank,true);

        CountDownTime = -1;



        List<GameObject> goList = attrList.m_lstGameObj;
        List<UILabel> labelList = attrList.m_lstLabel;

        // goList layout: 0 button grid, 1 fight list, 2 record grid, 3 damage grid, 4–6 flags, 7–9
        // flag effect parents, 10 effect prefab, 11–12 red and blue bases, 14 copy-scene
        // countdown.
        BtnList = goList[0].GetComponent<UIGrid>();
        RedPoint = labelList[0].GetComponent<UILabel>();
        BluePoint = labelList[1].GetComponent<UILabel>();
        FightList = goList[1].transform;

        RecordList = goList[2].GetComponent<UIGrid>();
        RecordListTr = RecordList.transform;

        DamageList = goList[3].GetComponent<UIGrid>();
        DamageListTr = DamageList.transform;

        // labelList layout: 0–1 red and blue points, 2–4 guild-defence time labels, 5 battle time,
        // 6 dinner, 7–10 JuHun and damage-tip labels, 11 auto-exit text, 12 start countdown, 13
        // battle state, 14–17 experience bonus labels.
        NextTime = labelList[2];
        NextTimeDesc = labelList[3];
        TimeLabel = labelList[4];
        for (int i = 4; i <= 6; ++i)
        {
            FlagList.Add(goList[i].GetComponent<GrayUISprite>());
        }

        for (int i = 7; i <= 9; ++i)
        {
            FlagEffectParent.Add(goList[i].transform);
        }

        FlagEffectPrefab = goList[10];



        BaseRed = goList[11].GetComponent<GrayUISprite>();

        BaseBlue = goList[12].GetComponent<GrayUISprite>();

        this.CheckAndAddComp<CopySceneCountDown>(goList[14], true);

        GuildBattleTimeLabel = labelList[5];

        GuildDinnerLabel = labelList[6];

        #region ExpCopyScene
        m_TowerNum = labelList[7];
        m_DingShenCost = labelList[8];
        m_CopySceneScore = labelList[9];
        m_DamagePanelTipsLabel = labelList[10];
        #endregion
        AutoExitDesc = labelList[11];

        m_CoundDown = labelList[12];
        GuildBattleLeftTime = labelList[13];
        m_LabEncourage = labelList[14];
        m_LabPotion = labelList[15];
        m_LabShouhu = labelList[16];
        m_LabPotion1 = labelList[17];

        // mLstBtn index map: 0–2 flags, 3 map, 4–14 info buttons, 15 exit, 16–17 damage-panel
        // close, 18 and 22 guild bases, 19–21 and 27–29 and 32 info buttons, 23–26 gas-refining
        // buttons, 30–31 QingXuan buttons.
        mLstBtn = attrList.m_lstUIButton;
        // Flag buttons pass their own GameObject, so OnFlagBtnClick can find which FlagList entry
        // was clicked.
        BtnAddClickWithGo(0, OnFlagBtnClick);
        BtnAddClickWithGo(1, OnFlagBtnClick);
        BtnAddClickWithGo(2, OnFlagBtnClick);
        mLstBtn[3].onClick.Add(new EventDelegate(ShiLiZhanMapEnterBtnOnClick));
        // Every info button shares OnInfoBtnClick, which dispatches on the GameObject name rather
        // than on this index.
        BtnAddClickWithGo(4, OnInfoBtnClick);
        BtnAddClickWithGo(5, OnInfoBtnClick);
        BtnAddClickWithGo(6, OnInfoBtnClick);

        BtnAddClickWithGo(7, OnInfoBtnClick);
        BtnAddClickWithGo(8, OnInfoBtnClick);
        BtnAddClickWithGo(9, OnInfoBtnClick);
        BtnAddClickWithGo(10, OnInfoBtnClick);
        BtnAddClickWithGo(11, OnInfoBtnClick);
        BtnAddClickWithGo(12, OnInfoBtnClick);
        BtnAddClickWithGo(13, OnInfoBtnClick);
        BtnAddClickWithGo(14, OnInfoBtnClick);

        // A second exit control kept apart from ExitBtn. The gas-refining countdown hides and
        // restores this one alone.
        m_exitBtn = mLstBtn[15].gameObject;
        mLstBtn[15].onClick.Add(new EventDelegate(OnExitBtnClick));

        mLstBtn[16].onClick.Add(new EventDelegate(CloseDamagePanel));
        mLstBtn[17].onClick.Add(new EventDelegate(CloseDamagePanel));

        // Both base buttons share one handler, which compares the passed GameObject with BaseRed
        // and BaseBlue.
        BtnAddClickWithGo(18, OnGuildBattleBaseBtnClick);
        BtnAddClickWithGo(19, OnInfoBtnClick);
        BtnAddClickWithGo(20, OnInfoBtnClick);
        BtnAddClickWithGo(21, OnInfoBtnClick);

        BtnAddClickWithGo(22, OnGuildBattleBaseBtnClick);

        mLstBtn[23].onClick.Add(new EventDelegate(GuildGasRefiningRankBtnOnClick));
        mLstBtn[24].onClick.Add(new EventDelegate(GuildGasRefiningTipBtnOnClick));
        mLstBtn[25].onClick.Add(new EventDelegate(GuildGasRefiningTipMaskOnClick));
        mLstBtn[26].onClick.Add(new EventDelegate(GuildGasRefiningRankCloseOnClick));

        BtnAddClickWithGo(27, OnInfoBtnClick);
        BtnAddClickWithGo(28, OnInfoBtnClick);
        BtnAddClickWithGo(29, OnInfoBtnClick);

        m_QingXuanGoToBossBtn = mLstBtn[30].gameObject;
        mLstBtn[30].onClick.Add(new EventDelegate(QXGotoBossBtnClick));
        m_QingXuanZhenYingBtn = mLstBtn[31].gameObject;
        mLstBtn[31].onClick.Add(new EventDelegate(QXZhenYingBtnClick));

        BtnAddClickWithGo(32, OnInfoBtnClick);
    }

    /// <summary>
    /// Registers an NGUI click delegate that receives the button's own GameObject as its argument.
    /// </summary>
    private void BtnAddClickWithGo(int btnIndex, EventDelegate.CallbackWithGO callBack)
    {
        mLstBtn[btnIndex].onClick.Add(new EventDelegate(callBack, mLstBtn[btnIndex].gameObject));
    }

    /// <summary>
    /// Every registration here has a matching UnRegisterEvent in OnDisable, and any new event must
    /// be added to both. Event_UpdateCopySceneStage has two handlers, UpdateExpPotion and
    /// UpdateExpEncourage.
    /// </summary>
    public override void OnEnable()
    {
        // A freshly enabled panel starts with the confirmation-box exit path.
        m_bImmediateExit = false;
        CEventManager.Instance.RegisterEvent(EEventType.Event_HideGuildGasRefiningCountDown, HideGuildGasRefiningCountDown);
        CEventManager.Instance.RegisterEvent(EEventType.Event_GuildGasRefiningCountDown, StartCountDown);
        CEventManager.Instance.RegisterEvent<List<SMDRankUnit>>(EEventType.Event_GetCSRank, UpdateRank);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateGuildDefence, ResetGuildDefencePanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CopySceneFinish, CopySceneFinish);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ResetExitState, ResetExitState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdataCopySceneScore, UpdateCopySceneScore);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnExitBtnClick, OnExitBtnClick);
        // Payloads come in four kinds: bool toggles, an int stage, rank lists, and the
        // copy-scene-end message for ZhanJia.
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_OpenExpCSOpUI, OpenExpUIBtn);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_OpenJuHunCSStartUI, UpdateJuHunUIBtn);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenJuHunCSTowerUI, UpdateTowerNum);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenJuHunCSDSUI, UpdateDingShenCost);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseAllCSRankPanel, CloseAllPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_GuildBattleUpdateInfo, UpdateBaseHp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_GuildBattleFlagStateChange, UpdateBaseHp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_GuildBattleTimeChange, UpdateBaseHp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowBestDamagePanel, ShowBestDamagePanel);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowDamageRankPanel, ShowDamageRankPanel);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_QuickExitScene, SetQuickExitScene);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyCopySceneCollectCameraAnimOnEnd, OnExit);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateExpPotion, UpdateExpPotion);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateCopySceneStage, UpdateExpPotion);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateExpEncourage, UpdateExpEncourage);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShouHuInfo, UpdateExpShouhu);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateCopySceneStage, UpdateExpEncourage);
        CEventManager.Instance.RegisterEvent<List<GuildTotalPointData>>(EEventType.Event_RequestGuildGasRefiningRank, GuildGasRefiningRankInit);
        CEventManager.Instance.RegisterEvent(EEventType.Event_HideGuildGasRefiningUI, HideGuildRefineForceUI);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SetJuHunTowerHint, SetJuHunTowerHint);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetZhanJiaShopCSShop, SetZhanJiaBtn);
        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateZhanJiaCSEndPanel, SetZhanJiaCSNextBtn);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckZhanJiaMainIconRedPoint, CheckZhanJiaRedPoint);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowCSEvaluetion, ZhanJiaCSFinish);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetQXGoToBossBtnActive, SetQingXuanGotoBossBtnActive);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetQXZhenYingBtnActive, SetQingXuanZhenYingBtnActive);
    }

    /// <summary>
    /// Removes every handler that OnEnable added, then resets widget state and drops the cached
    /// ranks so a later show starts clean.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_HideGuildGasRefiningCountDown, HideGuildGasRefiningCountDown);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GuildGasRefiningCountDown, StartCountDown);
        CEventManager.Instance.UnRegisterEvent<List<SMDRankUnit>>(EEventType.Event_GetCSRank, UpdateRank);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenJuHunCSDSUI, UpdateDingShenCost);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenJuHunCSTowerUI, UpdateTowerNum);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateGuildDefence, ResetGuildDefencePanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CopySceneFinish, CopySceneFinish);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ResetExitState, ResetExitState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdataCopySceneScore, UpdateCopySceneScore);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnExitBtnClick, OnExitBtnClick);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_OpenExpCSOpUI, OpenExpUIBtn);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_OpenJuHunCSStartUI, UpdateJuHunUIBtn);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseAllCSRankPanel, CloseAllPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GuildBattleUpdateInfo, UpdateBaseHp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GuildBattleFlagStateChange, UpdateBaseHp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GuildBattleTimeChange, UpdateBaseHp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowBestDamagePanel, ShowBestDamagePanel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowDamageRankPanel, ShowDamageRankPanel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_QuickExitScene, SetQuickExitScene);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyCopySceneCollectCameraAnimOnEnd, OnExit);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateExpPotion, UpdateExpPotion);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateCopySceneStage, UpdateExpPotion);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateExpEncourage, UpdateExpEncourage);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShouHuInfo, UpdateExpShouhu);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateCopySceneStage, UpdateExpEncourage);
        CEventManager.Instance.UnRegisterEvent<List<GuildTotalPointData>>(EEventType.Event_RequestGuildGasRefiningRank, GuildGasRefiningRankInit);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_HideGuildGasRefiningUI, HideGuildRefineForceUI);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SetJuHunTowerHint, SetJuHunTowerHint);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetZhanJiaShopCSShop, SetZhanJiaBtn);
        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateZhanJiaCSEndPanel, SetZhanJiaCSNextBtn);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckZhanJiaMainIconRedPoint, CheckZhanJiaRedPoint);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowCSEvaluetion, ZhanJiaCSFinish);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetQXGoToBossBtnActive, SetQingXuanGotoBossBtnActive);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetQXZhenYingBtnActive, SetQingXuanZhenYingBtnActive);
        CleanUp();
        CleanRankList();
    }

    /// <summary>
    /// Re-syncs the experience bonus labels each time the component is shown.
    /// </summary>
    public override bool OnComponentShow()
    {
        m_bImmediateExit = false;
        UpdateExpEncourage();
        UpdateExpPotion();
        UpdateExpShouhu();
        return true;
    }

    /// <summary>
    /// Hiding resets the panel the same way disabling does, without unregistering events.
    /// </summary>
    public override bool OnComponentHide()
    {
        CleanUp();
        CleanRankList();
        return true;
    }

    /// <summary>
    /// Routes destruction through OnDisable, so the handlers are removed and state is cleared here
    /// too.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Per-frame polling. It runs the auto-exit deadlines, flag effect expiry, guild battle label,
    /// JuHun countdown and guild dinner refresh, then the button animations and the gas-refining
    /// countdown.
    /// </summary>
    public override void Update()
    {
        UpdateAutoExit();

        UpdateFlagEffect();

        UpdateGuildBattleTimeLabel();
        UpdateStartCombat();
        if (IsOpenGuildDinner)
        {
            RefreshGuildDinnerUI();
        }
       
        // Experience button animations are checked only while all three experience buttons
        // (ButtonList 3–5) are visible.
        if (ButtonList[3].activeSelf && ButtonList[4].activeSelf && ButtonList[5].activeSelf)
        {
            CheckExpButtonAnimation();
        }
        // The negated group is true for scenes 131, 132 and 133, and the last clause adds 134. The
        // encourage animation is therefore checked in those four scenes while ButtonList[3] is
        // visible.
        if (ButtonList[3].activeSelf && (!(GameManager.gameManager.RunningScene != 131 && GameManager.gameManager.RunningScene != 132 
            && GameManager.gameManager.RunningScene != 133) || GameManager.gameManager.RunningScene == 134))
        {
            CheckPeaceMiTelvarelBtnAnimation();
        }
        // Seal button animations are checked only while ButtonList 10–12 are all visible.
        if (ButtonList[10].activeSelf && ButtonList[11].activeSelf && ButtonList[12].activeSelf)
        {
            CheckSealButtonAnimation();
        }
        if (GasEndTime > 0)
        {
            // GasEndTime holds DateTime ticks, so it is turned back into a DateTime and compared
            // with server time.
            DateTime endTime = new DateTime(GasEndTime);
            var vNowTime = ServerTimeHelper.GetCurDateTime();
            if (vNowTime < endTime)
            {
                TimeSpan oTimeSpan = endTime - vNowTime;
                // Redraws only when the seconds component changes. For example, 1 minute 5 seconds
                // remaining becomes "01:05". TimeSpan.Minutes excludes hours, so the label assumes
                // less than an hour remains.
                if(m_lastSecond != oTimeSpan.Seconds)
                {
                    var sb = MyStrBuilder.Get();
                    if (oTimeSpan.Minutes < 10)
                    {
                        sb.Append("0");
                    }
                    sb.Append(oTimeSpan.Minutes);
                    sb.Append(":");
                    if (oTimeSpan.Seconds < 10)
                    {
                        sb.Append("0");
                    }
                    sb.Append(oTimeSpan.Seconds);
                    string sTime = sb.ToString();
                    MyStrBuilder.Recycle(sb);
                    m_CountDownLabel.text = sTime;
                    m_lastSecond = oTimeSpan.Seconds;
                }
            }
        }


        // Outside rank mode, the guild-defence NextTime label is refreshed every frame whenever
        // NextTime is not negative.
        if (IsOpenCopySceneRank)
        {

        }
        else
        {
            if (GuildManager.GuildDefenceBattle.NextTime < 0)
            {

            }
            else
            {
                UIManager.SetLabel(NextTime, UITool.GetLeftTime(GuildManager.GuildDefenceBattle.NextTime));
            }
        }
    }

    /// <summary>
    /// Toggles the dinner detail panel. Turning it on redraws at once and resumes per-frame
    /// refreshing in Update.
    /// </summary>
    public void OnGuildDinnerBtnClick()
    {
        IsOpenGuildDinner = !IsOpenGuildDinner;
        if (GuildDinnerInfoPanel.activeSelf != IsOpenGuildDinner)
            GuildDinnerInfoPanel.SetActive(IsOpenGuildDinner);

        if (IsOpenGuildDinner)
        {
            RefreshGuildDinnerUI();
        }
    }

    /// <summary>
    /// Prepares the panel for a marriage scene. It hides visible buttons except positions 6, 7 and
    /// 9, then walks Tab_MarrySceneInfo rows.
    /// </summary>
    public void InitMarryInfo()
    {
        for (int i = 0; i < ButtonList.Count; ++i)
        {
            if (!ButtonList[i].activeSelf) continue;
            if (i == 7 || i == 9 || i == 6) continue;
            ButtonList[i].SetActive(false);
        }

        List<Tab_MarrySceneInfo> data = DataInstance<Tab_MarrySceneInfo>.Instance.ListData;
        for (int i = 0; i < data.Count; ++i)
        {
            var temp = data[i];
            if (temp == null)
                continue;

            if (!CopySceneRank.activeSelf)
                CopySceneRank.SetActive(true);

            var time = ServerTimeHelper.GetCurDateTime();
            // Packs the server time as HHMMSS, so 14:05:30 becomes 140530. This lets it be
            // compared directly with the table's StartTime and EndTime.
            int vTimeTick = time.Hour * 10000 + time.Minute * 100 + time.Second;
            if (vTimeTick <= temp.EndTime && vTimeTick >= temp.StartTime)
            {
                // Splits EndTime back into parts: 153000 gives hour 153000/10000 = 15, minute
                // 153000/100%100 = 30 and second 0. The result is today at 15:30:00, stored as
                // ticks.
                GameManager.gameManager.PlayerDataPool.CurCopySceneEndTime = new DateTime(time.Year, time.Month, time.Day, temp.EndTime / 10000, temp.EndTime / 100 % 100, temp.EndTime % 100).Ticks;
            }
            // Fired for every non-null row, whether or not the current time is inside that row's
            // window.
            CEventManager.Instance.FireEvent(EEventType.Event_CsCountDownControl, true);
        }
    }

    /// <summary>
    /// Dispatches on the GameObject name, so the names checked here must match the names in the
    /// hierarchy. An unmatched name only plays the click sound.
    /// </summary>
    public void OnInfoBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (go.name.Equals("FightBtn"))
        {
            OnBtnClick(ClickType.Fight);
        }
        else if (go.name.Equals("RecordBtn"))
        {
            OnBtnClick(ClickType.Record);
        }
        else if (go.name.Equals("DamageBtn"))
        {
            OnBtnClick(ClickType.Damage);
        }
        else if (go.name.Equals("ExpEncourageBtn"))
        {
            OnBtnClick(ClickType.ExpEncourage);
        }
        else if (go.name.Equals("ExpPotionBtn"))
        {
            OnBtnClick(ClickType.ExpPotion);
        }
        else if (go.name.Equals("ExpShouHuBtn"))
        {
            OnBtnClick(ClickType.ExpShouHu);
        }
        else if (go.name.Equals("BtnJuHunBoss"))
        {
            OnBtnClick(ClickType.JuHunBoss);
        }
        else if (go.name.Equals("JuHunDingShenBtn"))
        {
            OnBtnClick(ClickType.JuHunDingShen);
        }
        else if (go.name.Equals("BtnJuHunStart"))
        {
            OnBtnClick(ClickType.JuHunStart);
        }
        else if (go.name.Equals("BtnJuHunTower"))
        {
            OnBtnClick(ClickType.JuHunTower);
        }
        else if (go.name.Equals("SealEncourageBtn"))
        {
            OnBtnClick(ClickType.SealEncourage);
        }
        else if (go.name.Equals("SealPotionBtn"))
        {
            OnBtnClick(ClickType.SealPotion);
        }
        else if (go.name.Equals("SealShouHuBtn"))
        {
            OnBtnClick(ClickType.SealShouHu);
        }
        else if (go.name.Equals("DelScenePointBtn"))
        {
            OnBtnClick(ClickType.DelScenePoint);
        }
        else if(go.name.Equals("ZhanJiaShopBtn"))
        {
            OnBtnClick(ClickType.ZhanJiaCSShopBtn);
        }
        else if (go.name.Equals("ZhanJiaUIBtn"))
        {
            OnBtnClick(ClickType.ZhanJiaCSUIBtn);
        }
        else if (go.name.Equals("ZhanJiaCSNextBtn"))
        {
            OnBtnClick(ClickType.ZhanJiaCSNextBtn);
        }
        else if (go.name.Equals("ShenMoBuyCountBtn"))
        {
            OnBtnClick(ClickType.ShenMoBuyCountBtn);
        }
    }

    /// <summary>
    /// Mirrors the panel state into PlayerDataPool. When showing it, FreeAndPersonBossFlag is set
    /// to 4 in scene 97 or 3 in scene 98, each only if that scene's red-point check passes, and to
    /// -1 in any other scene.
    /// </summary>
    private void SetAutoExitPanelActive(bool bActive)
    {
        GameManager.gameManager.PlayerDataPool.IsTopRightAutoExitOnShow = bActive;
        if (AutoExitPanel.activeSelf != bActive)
            AutoExitPanel.SetActive(bActive);
        if (bActive)
        {
            if (GameManager.gameManager.RunningScene == 97)
            {
                bool bUpdate = GameManager.gameManager.PlayerDataPool.WorldBossData.CanShowRedPoint();
                if (bUpdate)
                    GameManager.gameManager.PlayerDataPool.FreeAndPersonBossFlag = 4;
            }
            else if (GameManager.gameManager.RunningScene == 98)
            {
                bool bUpdate = GameManager.gameManager.PlayerDataPool.WorldBossData.CanShowFreePersonBossRedPoint();
                if (bUpdate)
                    GameManager.gameManager.PlayerDataPool.FreeAndPersonBossFlag = 3;
            }
            else
            {
                GameManager.gameManager.PlayerDataPool.FreeAndPersonBossFlag = -1;
            }
        }
    }

    //GasRefining
    public void GuildGasRefiningRankBtnOnClick()
    {
        // Only requests the ranking. The reply arrives as Event_RequestGuildGasRefiningRank, and
        // GuildGasRefiningRankInit then fills and opens the panel.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_GuideCollectionRanking msg = new CG_GuideCollectionRanking();
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GuildGasRefiningRankInit(List<GuildTotalPointData> vList)
    {
        // Makes sure the rank panel component exists on the object before initialising it with the
        // received rows.
        this.CheckAndAddComp<GuildGasRefiningRankPanel>(GuildGasRefiningRank, true).Init(vList);
        GuildGasRefiningRank.SetActive(true);
    }

    public void GuildGasRefiningTipBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        GuildGasRefiningTip.SetActive(true);
    }

    public void GuildGasRefiningTipMaskOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        GuildGasRefiningTip.SetActive(false);
    }

    public void GuildGasRefiningRankCloseOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        // Removing the rank timer here means a manual close also stops the 5-second auto-close
        // countdown.
        RemoveTimer(nRankTimeId);
        GuildGasRefiningRank.SetActive(false);
    }

    /// <summary>
    /// Sends one EventStageEnd record for the running scene. Tab_WorldBoss is checked first, then
    /// Tab_CopySceneLimit, and the first matching row returns. A scene found in neither table sends
    /// nothing. StageStatus is 1 after CopySceneFinish has set m_Finish, and 2 otherwise.
    /// </summary>
    private void DaDianWhenExit()
    {
        LogModule.DebugLog("DaDianWhenExit()");
        List<Tab_WorldBoss> data = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < data.Count; ++i)
        {
            if (data[i].SceneID == GameManager.gameManager.RunningScene)
            {
                var eventJson = ChanConnector.GetJsonData();
                eventJson["event_type"] = "EventStageEnd";  //event类型
                eventJson["StageID"] = GameManager.gameManager.RunningScene + "";
                eventJson["StageStatus"] = (m_Finish ? 1 : 2) + ""; // 1: 成功  2：失败
                SdkEvent.Dot(eventJson);    //上传数据
                return;
            }
        }

        List<Tab_CopySceneLimit> copySceneLimit = DataInstance<Tab_CopySceneLimit>.Instance.ListData;
        for (int i = 0; i < copySceneLimit.Count; ++i)
        {
            if (copySceneLimit[i].SceneId == GameManager.gameManager.RunningScene)
            {
                var eventJson = ChanConnector.GetJsonData();
                eventJson["event_type"] = "EventStageEnd";  //event类型
                eventJson["StageID"] = GameManager.gameManager.RunningScene + "";
                eventJson["StageStatus"] = (m_Finish ? 1 : 2) + ""; // 1: 成功  2：失败
                SdkEvent.Dot(eventJson);    //上传数据
                return;
            }
        }
    }

    //退出副本区
    public void OnExitBtnClick()
    {
        // The click sound plays before the loading check, so a click during loading still plays it
        // but does nothing else.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        if (LoadingWindow.IsLoading)
            return;
        // Any pending auto-exit panel is hidden, whichever exit path follows.
        SetAutoExitPanelActive(false);

        if (!m_bImmediateExit)
        {
            // Confirmation path. Without a Tab_SceneClass row, or with ExitTextID -1, the method
            // returns here, so the exit report at the end is not sent either.
            Tab_SceneClass tab = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
            if (tab == null)
            {
                return;
            }
            if (tab.ExitTextID == -1)
            {
                LogModule.ErrorLog("當看見這條報錯信息說明川爺配錯表了，錯誤位置表 SceneClass ID為 " + tab.SceneID + " 的數據 ExitTextID 字段配錯了!");
                return;
            }
            string sTips = StrDictionary.GetClientDictionaryString(tab.ExitTextID);
            // OnExitOKBtnClick runs only if the player confirms; cancelling leaves the player in
            // the scene.
            MessageBoxLogic.OpenOKCancelCountDownBox(sTips, StrDictionary.GetClientDictionaryString(1672044), OnExitOKBtnClick, null, NGUIText.Alignment.Left, 6);
            // Same FreeAndPersonBossFlag rules as SetAutoExitPanelActive, applied when the exit
            // box opens.
            if (GameManager.gameManager.RunningScene == 97)
            {
                bool bUpdate = GameManager.gameManager.PlayerDataPool.WorldBossData.CanShowRedPoint();
                if (bUpdate)
                    GameManager.gameManager.PlayerDataPool.FreeAndPersonBossFlag = 4;
            }
            else if (GameManager.gameManager.RunningScene == 98)
            {
                bool bUpdate = GameManager.gameManager.PlayerDataPool.WorldBossData.CanShowFreePersonBossRedPoint();
                if (bUpdate)
                    GameManager.gameManager.PlayerDataPool.FreeAndPersonBossFlag = 3;
            }
            else
            {
                GameManager.gameManager.PlayerDataPool.FreeAndPersonBossFlag = -1;
                // Scenes 1901 to 1949 (exclusive bounds) also mark the exit as a quit from that
                // scene range.
                if (GameManager.gameManager.RunningScene > 1900 && GameManager.gameManager.RunningScene < 1950)
                {
                    GameManager.gameManager.PlayerDataPool.IsQuitFromXingYuCopyScene = true;
                }
            }
        }
        else
        {
            // Immediate path. A destiny scene first breaks its camera animation. The animation-end
            // event then reaches OnExit, which performs the actual exit.
            if (GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene))
            {
                CEventManager.Instance.FireEvent(EEventType.Event_BreakDestinyCopySceneCollectCameraAnim);
            }
            else if (Utils.IsInZhanJiaCS(GameManager.gameManager.RunningScene))
            {
                // ButtonList[16] is the ZhanJia next button. While it is offered, leaving asks for
                // confirmation before OnImmediateExit.
                if (ButtonList[16].activeSelf)
                {
                    string sTips = StrDictionary.GetClientDictionaryString(1160080);
                    MessageBoxLogic.OpenOKCancelCountDownBox(sTips, StrDictionary.GetClientDictionaryString(1160078), OnImmediateExit);
                }
                else
                {
                    OnImmediateExit();
                }
            }
            else
            {
                OnImmediateExit();
            }
            
        }
        // A finished scene was already reported by CopySceneFinish, so the report here covers
        // exits before completion.
        if (!m_Finish) DaDianWhenExit();
    }

    /// <summary>
    /// Handler for the destiny camera animation ending. It picks the same exit kind that was chosen
    /// when the animation was broken.
    /// </summary>
    private void OnExit()
    {
        if (m_bImmediateExit)
        {
            OnImmediateExit();
        }
        else
        {
            OnOkBtnExit();
        }
    }

    /// <summary>
    /// A team leader asks the server for NextStep, and anyone else asks for GetOutStep. The flag is
    /// cleared afterwards, so a later exit goes through the confirmation box again unless something
    /// sets the flag.
    /// </summary>
    private void OnImmediateExit()
    {
        CG_OptOnCSEnd msg = new CG_OptOnCSEnd();
        if (ObjManager.Instance.MainPlayer.IsTeamLeader())
        {
            msg.OptRequest = (int)OnCSEndType.NextStep;
            
            NetworkSystem.Instance.SendMessage(msg);
        }
        else
        {
            msg.OptRequest = (int)OnCSEndType.GetOutStep;
            NetworkSystem.Instance.SendMessage(msg);
        }
        MoXiangYaStageUILogic.MXYEndTime = -1;
        ObjManager.Instance.MainPlayer.CancelAllMoveOpt();
        m_bImmediateExit = false;
    }

    /// <summary>
    /// Finds the clicked flag by GameObject identity. It then walks to that flag's x/z in the
    /// current scene, and AutoPathCallBack starts auto combat on arrival.
    /// </summary>
    public void OnFlagBtnClick(GameObject go)
    {
        int index = -1;
        for (int i = 0; i < FlagList.Count; ++i)
        {
            if (FlagList[i].gameObject == go)
            {
                index = i;
                break;
            }
        }
        // The guard also stops clicks on a flag whose index has no stored position.
        if (index < 0 || index >= FlagPosList.Length)
        {
            return;
        }

        AutoSearchPoint oPoint = new AutoSearchPoint(GameManager.gameManager.RunningScene, FlagPosList[index].x, FlagPosList[index].z);
        GameManager.gameManager.AutoSearch.BuildPath(oPoint, true, true, 2.0f, AutoPathCallBack);
    }

    /// <summary>
    /// Shared arrival callback for flag and QingXuan boss pathing. It switches the main player to
    /// auto combat.
    /// </summary>
    private void AutoPathCallBack(params object[] param)
    {
        ObjManager.Instance.MainPlayer.EnterAutoCombat();
    }

    /// <summary>
    /// Handler for Event_ResetExitState. ZhanJiaCSNextBtnOnClickFunc fires that event after
    /// starting the next chapter.
    /// </summary>
    private void ResetExitState()
    {
        m_bImmediateExit = false;
    }

    /// <summary>
    /// Called by the exit confirmation box and by the auto-exit timeout in UpdateAutoExit. A
    /// destiny scene breaks its animation first, as the immediate path does.
    /// </summary>
    public void OnExitOKBtnClick()
    {
        if (GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene))
        {
            CEventManager.Instance.FireEvent(EEventType.Event_BreakDestinyCopySceneCollectCameraAnim);
        }
        else
        {
            OnOkBtnExit();
        }
    }

    /// <summary>
    /// Always requests GetOutStep, unlike OnImmediateExit, which sends NextStep for a team leader.
    /// </summary>
    private void OnOkBtnExit()
    {
        SetAutoExitPanelActive(false);
        CG_OptOnCSEnd msg = new CG_OptOnCSEnd();
        msg.OptRequest = (int)OnCSEndType.GetOutStep;
        NetworkSystem.Instance.SendMessage(msg);
        MoXiangYaStageUILogic.MXYEndTime = -1;
        ObjManager.Instance.MainPlayer.CancelAllMoveOpt();
    }

    private void CleanRankList()
    {
        m_RankList.Clear();
    }

    /// <summary>
    /// Resets all per-scene state. It needs the widgets from InitAttr, which is why Awake calls
    /// InitAttr first.
    /// </summary>
    private void CleanUp()
    {
        m_Finish = false;
        m_bImmediateExit = false;
        CurClickType = ClickType.Invalid;

        // Hides buttons before the per-flag reset below. FlagEffect entries are null-checked
        // because they might not have been created yet.
        SetAllBtnActiveFalse();

        for (int i = 0; i < FlagPosList.Length; ++i)
        {
            FlagHp[i] = 0;
            FlagPosList[i] = Vector3.zero;
            if (FlagEffect[i] != null)
            {
                if (FlagEffect[i].activeSelf)
                    FlagEffect[i].SetActive(false);
            }
            FlagEndTime[i] = -1;
        }

        // Only the exit button's children are hidden. The ExitBtn object's own active state is
        // left to the Init methods.
        Transform exitBtn = ExitBtn.transform;
        for (int i = 0; i < exitBtn.childCount; ++i)
        {
            exitBtn.GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < InfoPanelList.Count; ++i)
        {
            if (InfoPanelList[i].activeSelf)
                InfoPanelList[i].SetActive(false);
        }

        // -1 cancels any pending auto-exit or JuHun start countdown, so a new scene does not
        // inherit the previous deadlines.
        AutoExitTime = -1;
        AutoExitShowTime = -1;

        CountDownTime = -1;
        SetAutoExitPanelActive(false);

        #region ExpCopyScene
        if (m_LabEncourage.gameObject.activeSelf) m_LabEncourage.gameObject.SetActive(false);
        if (m_LabPotion.gameObject.activeSelf ) m_LabPotion.gameObject.SetActive(false);
        if (m_LabShouhu.gameObject.activeSelf) m_LabShouhu.gameObject.SetActive(false);
        if (m_LabPotion1.gameObject.activeSelf) m_LabPotion1.gameObject.SetActive(false);
        #endregion


    }

    /// <summary>
    /// Entry point for ordinary copy scenes. An id with no Tab_CopySceneLimit row returns without
    /// changing anything.
    /// </summary>
    public void InitCSRankUI(int nCopySceneId)
    {
        Tab_CopySceneLimit data = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(nCopySceneId);
        if (data == null)
        {
            return;
        }
        SetAllBtnActiveFalse();
        // Branch order decides the layout. Id 702 or CopySceneType 9 gives the experience layout,
        // and 958 the JuHun layout. Next come the money-scene flag, then any DamageRankID above
        // zero, which shows just the Damage button. The remaining case has no extra buttons.
        if(nCopySceneId == 702 || data.CopySceneType == 9)
        {
            InitExpCopyScene();
        }
        else if (nCopySceneId == 958)
        {
            InitJuHunCopyScene();
        }
        else if (GameManager.gameManager.PlayerDataPool.IsInMoneyCopyScene)
        {
            InitMoneyCopyScene();
        }
        else if (data.DamageRankID > 0)
        {
            ButtonList[2].SetActive(true);
        }
        else
        {
            InitNormalCopyScene();
        }
        if (!CopySceneRank.activeSelf) CopySceneRank.SetActive(true);
        // Scenes flagged IsShowMov hide the exit button. All others show it.
        if (!data.IsShowMov)
        {
            if (!ExitBtn.activeSelf)
                ExitBtn.SetActive(true);
        }
        else
        {
            if (ExitBtn.activeSelf)
                ExitBtn.SetActive(false);
        }
        if (GuildDefenceCoolDown.activeSelf) GuildDefenceCoolDown.SetActive(false);

        CopySceneId = nCopySceneId;

        IsOpenCopySceneRank = true;

        // NGUI re-lays out the grid on its next update, so buttons hidden above leave no gaps.
        BtnList.RepositionNow = true;

        for (int i = 0; i < FlagList.Count; ++i)
        {
            if (FlagList[i].gameObject.activeSelf)
                FlagList[i].gameObject.SetActive(false);
        }
    }


    private void InitMoneyCopyScene()
    {
 
    }

    /// <summary>
    /// Seal layout. It shows ButtonList 10–12 and the Damage button and reuses the experience hint
    /// objects. The hint placement and visibility rules match InitExpCopyScene.
    /// </summary>
    private void InitSealCopyScene()
    {
        if (!ExpHint.activeSelf) ExpHint.SetActive(true);
        if (!ButtonList[10].activeSelf) ButtonList[10].SetActive(true);
        if (!ButtonList[11].activeSelf) ButtonList[11].SetActive(true);
        if (!ButtonList[12].activeSelf) ButtonList[12].SetActive(true);
        if (!ButtonList[2].activeSelf) ButtonList[2].SetActive(true);
        ExpEncourageHint.transform.localPosition = new Vector3(-130, -100, 0);
        ExpEncourageHint.SetActive(true);
        ExpCSData _data = GameManager.gameManager.PlayerDataPool.ExpCSData;
        if (_data.ExpPotion > 0)
        {
            if (ExpPotionHint.activeSelf) ExpPotionHint.SetActive(false);
        }
        else
        {
            if (!ExpPotionHint.activeSelf) ExpPotionHint.SetActive(true);
        }
        // The guardian hint shows only while the equipped-guardian experience rate is 0.
        ExpShouHuHint.SetActive(ExpCopySceneStageUILogic.GetEquipedShouHuExpRate() == 0);
    }

    /// <summary>
    /// Experience layout. It shows ButtonList 3–5 and the Damage button, hides the QingXuan boss
    /// button, and places the encourage hint at x -130.
    /// </summary>
    private void InitExpCopyScene()
    {
        if (!ExpHint.activeSelf) ExpHint.SetActive(true);
        if (!m_BtnPotion.activeSelf) m_BtnPotion.SetActive(true);
        if (!ButtonList[3].activeSelf) ButtonList[3].SetActive(true);
        if (!ButtonList[4].activeSelf) ButtonList[4].SetActive(true);
        if (!ButtonList[5].activeSelf) ButtonList[5].SetActive(true);
        if (!ButtonList[2].activeSelf) ButtonList[2].SetActive(true);

        m_QingXuanGoToBossBtn.SetActive(false);
        ExpEncourageHint.transform.localPosition = new Vector3(-130, -100, 0);
        if (!ExpEncourageHint.activeSelf) ExpEncourageHint.SetActive(true);
        // The encourage count is the sum of the normal and HuaShen encourage mission values. Any
        // positive sum, or the auto-encourage preference, hides the hint.
        int missionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MissionDataId_Encourage) +
            GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MissionDataId_HuaShenEncourage);
        if (PlayerPreferenceData.AutoEncourage || missionData > 0)
        {
            ExpEncourageHint.SetActive(false);
        }
        ExpCSData _data = GameManager.gameManager.PlayerDataPool.ExpCSData;
        // The potion hint is visible only while no experience potion is active.
        if (_data.ExpPotion > 0)
        {
            if (ExpPotionHint.activeSelf) ExpPotionHint.SetActive(false);
        }
        else
        {
            if (!ExpPotionHint.activeSelf) ExpPotionHint.SetActive(true);
        }
        ExpShouHuHint.SetActive(ExpCopySceneStageUILogic.GetEquipedShouHuExpRate() == 0);
    }
    /// <summary>
    /// The PeaceMiTelvarel variant shows only the encourage button, with its hint placed at a different
    /// x offset (70 instead of -130).
    /// </summary>
    private void InitPeaceMiTelvarelCopyScene()
    {
        if (!ExpHint.activeSelf) ExpHint.SetActive(true);
        if (!ButtonList[3].activeSelf) ButtonList[3].SetActive(true);
        ExpEncourageHint.transform.localPosition = new Vector3(70, -100, 0);
        if (!ExpEncourageHint.activeSelf) ExpEncourageHint.SetActive(true);
        int missionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MissionDataId_Encourage) +
            GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MissionDataId_HuaShenEncourage);
        if (PlayerPreferenceData.AutoEncouragePeaceMiTelvarel || missionData > 0)
        {
            ExpEncourageHint.SetActive(false);
        }
        UpdateExpEncourage();
    }

    private void InitJuHunCopyScene()
    {
        // JuHun layout. The reset here lets the boss-button effect start again for this scene.
        IsClickBossEffent = false;
        if (!m_JuHunTowerBtn.activeSelf) m_JuHunTowerBtn.SetActive(true); //塔提示按钮
        if (!m_JuHunTowerHint.activeSelf) m_JuHunTowerHint.SetActive(true);
        // UpdateTowerNum switches the tower effect off and may hide the tower button once 10
        // towers exist. The effect is turned back on next, and the hint then follows the button's
        // final visibility.
        UpdateTowerNum();
        UpdateCopySceneScore();
        UpdateDingShenCost();
        SetAnimState(m_TowerEff, true);
        if (m_JuHunTowerHint.activeSelf != m_JuHunTowerBtn.activeSelf)
            m_JuHunTowerHint.SetActive(m_JuHunTowerBtn.activeSelf);
        if (m_JuHunStartHint.activeSelf) m_JuHunStartHint.SetActive(false); //战斗提示按钮
        // The countdown starts only if the start button was hidden, as it is after
        // SetAllBtnActiveFalse. Right after start about 121 seconds remain, shown as "02:01".
        if (!m_JuHunStartBtn.activeSelf)
        {
            CountDownTime = Time.time + StartBatteTime + 1;
        }
        // ButtonList[8] is the JuHun DingShen button.
        if (!ButtonList[8].activeSelf) ButtonList[8].SetActive(true); //定神按钮
        if (!m_JuHunBossBtn.activeSelf) m_JuHunBossBtn.SetActive(true);
        if (!m_JuHunStartBtn.activeSelf) m_JuHunStartBtn.SetActive(true);
        SetAnimState(m_BossEff, false);
        SetAnimState(m_StartEff, false);
    }

    private void InitNormalCopyScene()
    {
   
    }

    /// <summary>
    /// Shows or hides the three experience buttons together. It is driven by Event_OpenExpCSOpUI.
    /// </summary>
    private void OpenExpUIBtn(bool bActive)
    {
        if (ButtonList[3].activeSelf != bActive) ButtonList[3].SetActive(bActive);
        if (ButtonList[4].activeSelf != bActive) ButtonList[4].SetActive(bActive);
        if (ButtonList[5].activeSelf != bActive) ButtonList[5].SetActive(bActive);
    }

    /// <summary>
    /// Shows how many towers remain, assuming 10 in total. For example, 3 built gives "x7".
    /// </summary>
    public void UpdateTowerNum()
    {
        SetAnimState(m_TowerEff, false);
        if (m_JuHunTowerHint.activeSelf) m_JuHunTowerHint.SetActive(false);
        int num = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MissionDataId_CopyScene_TowerNum);
          
        var sb = MyStrBuilder.Get();
        sb.Append("x");
        sb.Append(10 - num);
        string sNum = sb.ToString();
        MyStrBuilder.Recycle(sb);
        m_TowerNum.text = sNum;
        // With all 10 built, the tower button gives way to the start-battle effect and hint.
        if (num < 10) return;
     
        if (m_JuHunTowerBtn.activeSelf) m_JuHunTowerBtn.SetActive(false);
        SetAnimState(m_StartEff, true);
        if (!m_JuHunStartHint.activeSelf) m_JuHunStartHint.SetActive(true);
    }

    public void UpdateDingShenCost()
    {
        // Cost grows by 50 per use: mission value 0 costs 50, and 2 costs 150.
        // JuHunDingShenBtnOnClick computes the same value for its prompt, so both must change
        // together.
        m_DingShenCost.text = ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MissionDataId_CopyScene_ResuceCost) + 1) * 50).ToString();
    }

    /// <summary>
    /// Shows the torch score. The boss effect is switched on when the player can pay 400 of the
    /// JU_HUN score currency and has not yet clicked the boss button.
    /// </summary>
    public void UpdateCopySceneScore()
    {
        int curScore = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MissionDataId_CopyScene_TorchScore);
        m_CopySceneScore.text = curScore.ToString();
        bool bMoney = GameManager.gameManager.PlayerDataPool.Money.CanDelMoney(MONEYTYPE.MONEYTYPE_JU_HUN_SCORE, 400);
        if (!IsClickBossEffent && bMoney) SetAnimState(m_BossEff, true);
    }

    /// <summary>
    /// Once the battle starts, the start button is hidden. OnBtnClick treats a hidden start button
    /// as the condition that allows the boss shop and DingShen.
    /// </summary>
    private void UpdateJuHunUIBtn(bool IsBattle)
    {
        if (IsBattle && m_JuHunStartBtn.activeSelf)
        {
            if (m_JuHunStartBtn.activeSelf) m_JuHunStartBtn.SetActive(false);
        }
        UpdateCopySceneScore();
    }

    /// <summary>
    /// The encourage button animates while the combined encourage count is below 10. At exactly 10
    /// it stops, resets its "kongzhi" child and hides the hint. Higher counts leave its state
    /// unchanged.
    /// </summary>
    private void CheckPeaceMiTelvarelBtnAnimation()
    {
        int missionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MissionDataId_Encourage) +
            GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MissionDataId_HuaShenEncourage);
        if (missionData < 10 && !ExpEncourage.GetComponent<Animator>().isActiveAndEnabled)
        {
            ExpEncourage.GetComponent<Animator>().enabled = true;
        }
        if (missionData == 10 && ExpEncourage.GetComponent<Animator>().isActiveAndEnabled)
        {
            ExpEncourage.GetComponent<Animator>().enabled = false;
            ExpEncourage.transform.Find("kongzhi").transform.rotation = new Quaternion(0, 0, 0, 0);
            if (ExpEncourageHint.activeSelf) ExpEncourageHint.SetActive(false);
        }
    }
    /// <summary>
    /// Runs every frame while the experience buttons show. Each check changes the Animator only on
    /// a state transition, so a button stops animating once its bonus is obtained.
    /// </summary>
    private void CheckExpButtonAnimation()
    {
        ExpCSData _data = GameManager.gameManager.PlayerDataPool.ExpCSData;
        if (_data.ExpPotion == 0 && !ExpPotion.GetComponent<Animator>().isActiveAndEnabled)
        {
            ExpPotion.GetComponent<Animator>().enabled = true;
        }
        if (_data.ExpPotion > 0 && ExpPotion.GetComponent<Animator>().isActiveAndEnabled)
        {
            ExpPotion.GetComponent<Animator>().enabled = false;
            ExpPotion.transform.Find("kongzhi").transform.rotation = new Quaternion(0, 0, 0, 0);
            if (ExpPotionHint.activeSelf) ExpPotionHint.SetActive(false);
        }

        int missionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MissionDataId_Encourage) +
        GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MissionDataId_HuaShenEncourage);
        if (missionData < 10 && !ExpEncourage.GetComponent<Animator>().isActiveAndEnabled)
        {
            ExpEncourage.GetComponent<Animator>().enabled = true;
        }
        if (missionData == 10 && ExpEncourage.GetComponent<Animator>().isActiveAndEnabled)
        {
            ExpEncourage.GetComponent<Animator>().enabled = false;
            ExpEncourage.transform.Find("kongzhi").transform.rotation = new Quaternion(0, 0, 0, 0);
            if (ExpEncourageHint.activeSelf) ExpEncourageHint.SetActive(false);
        }

        // The guardian button animates while no guardian experience rate is equipped.
        int shouhuLeft = ExpCopySceneStageUILogic.GetEquipedShouHuExpRate();
        if (shouhuLeft == 0 && !ExpShouHu.GetComponent<Animator>().isActiveAndEnabled)
        {
            ExpShouHu.GetComponent<Animator>().enabled = true;
        }
        if (shouhuLeft > 0 && ExpShouHu.GetComponent<Animator>().isActiveAndEnabled)
        {
            ExpShouHu.GetComponent<Animator>().enabled = false;
            ExpShouHu.transform.Find("kongzhi").transform.rotation = new Quaternion(0, 0, 0, 0);
            if (ExpShouHuHint.activeSelf) ExpShouHuHint.SetActive(false);
        }
    }
    /// <summary>
    /// Seal version of the same checks. It reads SealCSData potion and Buff counts, with 10 as the
    /// Buff ceiling, and reuses the experience hint objects and the guardian button.
    /// </summary>
    private void CheckSealButtonAnimation()
    {
        SealCSData _data = GameManager.gameManager.PlayerDataPool.SealCSData;
        if (_data.ExpPotion == 0 && !SealPotion.GetComponent<Animator>().isActiveAndEnabled)
        {
            ExpPotion.GetComponent<Animator>().enabled = true;
        }
        if (_data.ExpPotion > 0 && SealPotion.GetComponent<Animator>().isActiveAndEnabled)
        {
            SealPotion.GetComponent<Animator>().enabled = false;
            SealPotion.transform.Find("kongzhi").transform.rotation = new Quaternion(0, 0, 0, 0);
            if (ExpPotionHint.activeSelf) ExpPotionHint.SetActive(false);
        }

        if (_data.Buff < 10 && !SealEncourage.GetComponent<Animator>().isActiveAndEnabled)
        {
            SealEncourage.GetComponent<Animator>().enabled = true;
        }
        if (_data.Buff == 10 && SealEncourage.GetComponent<Animator>().isActiveAndEnabled)
        {
            SealEncourage.GetComponent<Animator>().enabled = false;
            SealEncourage.transform.Find("kongzhi").transform.rotation = new Quaternion(0, 0, 0, 0);
            if (ExpEncourageHint.activeSelf) ExpEncourageHint.SetActive(false);
        }

        int shouhuLeft = ExpCopySceneStageUILogic.GetEquipedShouHuExpRate();
        if (shouhuLeft == 0 && !ExpShouHu.GetComponent<Animator>().isActiveAndEnabled)
        {
            ExpShouHu.GetComponent<Animator>().enabled = true;
        }
        if (shouhuLeft > 0 && ExpShouHu.GetComponent<Animator>().isActiveAndEnabled)
        {
            ExpShouHu.GetComponent<Animator>().enabled = false;
            ExpShouHu.transform.Find("kongzhi").transform.rotation = new Quaternion(0, 0, 0, 0);
            if (ExpShouHuHint.activeSelf) ExpShouHuHint.SetActive(false);
        }
    }

    /// <summary>
    /// Guild battle layout. Setting CopySceneId to 500 enables UpdateGuildBattleTimeLabel, and both
    /// bases, the map button and the battle timer are shown.
    /// </summary>
    public void InitGBRankUI()
    {
        SetAllBtnActiveFalse();
        if (!CopySceneRank.activeSelf) CopySceneRank.SetActive(true);
        if (!ExitBtn.activeSelf)
            ExitBtn.SetActive(true);
        CopySceneId = 500;
        if (!BaseRed.gameObject.activeSelf) BaseRed.gameObject.SetActive(true);
        if (!BaseBlue.gameObject.activeSelf) BaseBlue.gameObject.SetActive(true);
        if (!m_shilizhanMapEnterBtn.activeSelf) m_shilizhanMapEnterBtn.SetActive(true);
        if (!GuildBattleTime.activeSelf) GuildBattleTime.SetActive(true);
        IsOpenCopySceneRank = true;

        BtnList.RepositionNow = true;

        //进入副本后，给提示
        var sb = new StringBuilder();
        // Chooses the camp name for the entry tip by whether the player's guild is the red guild.
        // The tip goes to the screen and to the local system chat.
        if (GameManager.gameManager.PlayerDataPool.GuildId == GuildManager.GuildBattle.RedGuildGuid)
        {
            sb.Append(StrDictionary.GetClientDictionaryString(1672045));
        }
        else
        {
            sb.Append(StrDictionary.GetClientDictionaryString(1672046));
        }
        var sa = new string[1]{sb.ToString()};
        string strFinal = StrDictionary.GetClientDictionaryString(14032, sa);
        MessageTipManager.ShowTips(strFinal);
        GameManager.gameManager.ChatManager.AddLocalChat(EChannalType.Channal_System, strFinal);

        // Fills HP and timer right away, before the first battle update events arrive.
        UpdateBaseHp();
        UpdateGuildBattleTimeLabel();
    }

    /// <summary>
    /// Boss and field-scene layout. CleanUp resets everything, including m_bImmediateExit. Then
    /// per-scene buttons are added according to CurSceneClassId, and the exit mode is recomputed at
    /// the end.
    /// </summary>
    public void InitBossScenePanel()
    {
        CleanUp();
        SetAllBtnActiveFalse();

        if (!CopySceneRank.activeSelf) CopySceneRank.SetActive(true);
        if (!ExitBtn.activeSelf)
            ExitBtn.SetActive(true);
        if(m_BtnPotion.activeSelf) m_BtnPotion.SetActive(false);

        // The same 131–134 scene test as in Update, selecting the encourage-only layout.
        if (!(GameManager.gameManager.RunningScene != 131 && GameManager.gameManager.RunningScene != 132
            && GameManager.gameManager.RunningScene != 133) || GameManager.gameManager.RunningScene == 134)
        {
            InitPeaceMiTelvarelCopyScene();
        }
        // ButtonList[13] (DelScenePoint) serves two scene families. ButtonList[17]
        // (ShenMoBuyCount) is shown for ShenMo scenes.
        if (Utils.IsInYiLuoZhanTelvarel(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            if (!ButtonList[13].activeSelf)
                ButtonList[13].SetActive(true);
        }
        if (Utils.IsInTaiChuGuKuang(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            if (!ButtonList[13].activeSelf)
                ButtonList[13].SetActive(true);
        }
        if (Utils.IsShenMoPanel(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            if (!ButtonList[17].activeSelf)
                ButtonList[17].SetActive(true);
        }

        if (Utils.IsInZhanJiaCS(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            // SetAllBtnActiveFalse has just hidden ButtonList[15], so this block runs on each call
            // in a ZhanJia scene.
            if (!ButtonList[15].activeSelf)
            {
                bool bShowVisible = true;
                List<Tab_TheInherit> Record = DataInstance<Tab_TheInherit>.Instance.ListData;
                int nSectionId = GameManager.gameManager.PlayerDataPool.InheritData.SectionId;
                bool bFinish = false;
                // The story counts as finished when SectionId has reached the number of
                // Tab_TheInherit rows. With 12 rows, SectionId 12 is finished and 11 is not.
                bFinish = nSectionId >= Record.Count;
                if (bFinish)
                {
                    int nLevel = GameManager.Instance.PlayerDataPool.AttrData.Level;
                    // Even after the story is finished, the ZhanJia UI button needs level 500 or
                    // more; at that point its red dot is also checked.
                    if (nLevel < 500)
                    {
                        ButtonList[15].SetActive(false);
                    }
                    else
                    {
                        ButtonList[15].SetActive(true);
                        CheckZhanJiaRedPoint();
                    }
                }
                else
                {
                    ButtonList[15].SetActive(false);
                }
            }
            // Restores the next-chapter button if the previous scene's result left ShowNextBtn
            // set.
            InitZhanJiaCSNextBtn();
        }

        if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == 601)
        {
            if (!ButtonList[2].activeSelf)
                ButtonList[2].SetActive(true);
        }
        // Reposition runs at once rather than on the next update, so the button positions are
        // settled before the QingXuan button is moved below.
        BtnList.Reposition();

        if (GameManager.Instance.RunningScene == 1650)
        {
            // The go-to-boss button is shown only while the QingXuan boss phase is active.
            // DelayRestPos moves it after the frame ends.
            if (GameManager.gameManager.PlayerDataPool.CSQingXuanData.Bossing)
            {
                m_QingXuanGoToBossBtn.SetActive(true);
                AddAndProcessCoroutine(DelayRestPos());
            }
        }
        else
        {
            m_QingXuanGoToBossBtn.SetActive(false);
        }
        // Must come last, because CleanUp at the start cleared the flag.
        m_bImmediateExit = CanQuickLeaveScene();
    }

    void OnDelScenePointBtnClick()
    {
        BossData.RequestDelScenePoint();
    }

    /// <summary>
    /// Decides whether this scene exits without confirmation. Scene class 100 does, and MoXiangYa,
    /// ZhanJia and classes 120–123 do not. Any other class exits directly unless it appears as a
    /// SceneID in Tab_WorldBoss.
    /// </summary>
    private bool CanQuickLeaveScene()
    {
        int nCurSceneClassId = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
        int nVipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
        if (nCurSceneClassId == 100)
        {
            return true;
        }
        else if (Utils.IsInMoXiangYa(nCurSceneClassId)) //墨香崖副本里面
        {
            return false;
        }
        else if(Utils.IsInZhanJiaCS(nCurSceneClassId))
        {
            return false;
        }
        else if(nCurSceneClassId == 120 ||
            nCurSceneClassId == 121 ||
            nCurSceneClassId == 122 ||
            nCurSceneClassId == 123
            )
        {
            return false;
        }
        else
        {
            Tab_WorldBoss tabWorldBoss = null;
            List<Tab_WorldBoss> data = DataInstance<Tab_WorldBoss>.Instance.ListData;
            for (int i = 0; i < data.Count; ++i)
            {
                if (data[i].SceneID == nCurSceneClassId)
                {
                    tabWorldBoss = data[i];
                    break;
                }
            }
            return tabWorldBoss == null;
        }
    }

    /// <summary>
    /// Handler for Event_QuickExitScene, which lets other code switch the exit mode directly.
    /// </summary>
    void SetQuickExitScene(bool bActive)
    {
        m_bImmediateExit = bActive;
    }

    /// <summary>
    /// Shows the Damage button at x -300 while activity 31 runs, or x -80 otherwise. With ranks
    /// present it opens the panel through OnBtnClick. Then, whenever the panel's active state
    /// equals IsActive, it is flipped to !IsActive.
    /// </summary>
    public void ShowDamageRankPanel(bool IsActive)
    {
        if (!ButtonList[2].activeSelf) ButtonList[2].SetActive(true);
        if (ActivityUtils.IsActivityTime(31))
        {
            ButtonList[2].transform.localPosition = new Vector3(-300, 0, 0);
        }
        else
        {
            ButtonList[2].transform.localPosition = new Vector3(-80, 0, 0);
        }
        if (m_RankList.Count > 0)
        {
            OnBtnClick(ClickType.Damage);
            if (InfoPanelList[2].activeSelf == IsActive)
            {
                InfoPanelList[2].SetActive(!IsActive);
            }
        }

        // Passing false schedules the ten-second cleanup coroutine.
        if (!IsActive)
        {
            AddAndProcessCoroutine(CloseDamageRankPanel());
        }
    }

    /// <summary>
    /// After 10 seconds it hides the Damage button and panel and drops the ranks, so a later
    /// ShowDamageRankPanel with no new ranks only shows the button.
    /// </summary>
    IEnumerator CloseDamageRankPanel()
    {
        yield return new WaitForSeconds(10.0f);
        if (ButtonList[2].activeSelf) ButtonList[2].SetActive(false);
        if (InfoPanelList[2].activeSelf) InfoPanelList[2].SetActive(false);
        m_RankList.Clear();
    }

    /// <summary>
    /// HP values are treated as percentages. 45 fills the bar to 0.45, and anything above 100
    /// clamps to full. Each base's "WuDi" marker shows while the opposing side's points are below
    /// MaxPoint. The player's own side gets string 1672047 and the other side 1672048.
    /// </summary>
    public void UpdateBaseHp()
    {
        long gid = GameManager.gameManager.PlayerDataPool.GuildId;
        bool isRed = gid == GuildManager.GuildBattle.RedGuildGuid;
        int hp = GuildManager.GuildBattle.RedHp;
        Transform tr = BaseRed.transform;
        Transform obj = tr.Find("Hp");
        if (obj != null)
        {
            UIProgressBar bar = obj.GetComponent<UIProgressBar>();
            if (bar != null)
            {
                bar.Set(Mathf.Clamp01((float)hp / 100.0f), true);
            }
        }
        obj = tr.Find("WuDi");
        if (obj != null)
        {
            obj.gameObject.SetActive(GuildManager.GuildBattle.BluePoint < GuildManager.GuildBattle.MaxPoint);
        }
        obj = tr.Find("Name");
        if (obj != null)
        {
            UIManager.SetLabel(obj.GetComponent<UILabel>(), isRed ?
                StrDictionary.GetClientDictionaryString(1672047) : StrDictionary.GetClientDictionaryString(1672048));
        }

        hp = GuildManager.GuildBattle.BlueHp;
        tr = BaseBlue.transform;
        obj = tr.Find("Hp");
        if (obj != null)
        {
            UIProgressBar bar = obj.GetComponent<UIProgressBar>();
            if (bar != null)
            {
                bar.Set(Mathf.Clamp01((float)hp / 100.0f), true);
            }
        }
        obj = tr.Find("WuDi");
        if (obj != null)
        {
            obj.gameObject.SetActive(GuildManager.GuildBattle.RedPoint < GuildManager.GuildBattle.MaxPoint);
        }
        obj = tr.Find("Name");
        if (obj != null)
        {
            UIManager.SetLabel(obj.GetComponent<UILabel>(), !isRed ?
                StrDictionary.GetClientDictionaryString(1672047) : StrDictionary.GetClientDictionaryString(1672048));
        }
    }

    private void UpdateGuildBattleTimeLabel()
    {
        // Runs every frame from Update but acts only after InitGBRankUI has set CopySceneId to
        // 500.
        if(CopySceneId != 500)
        {
            return;
        }

        string text = UITool.GetLeftTime(GuildManager.GuildBattle.EndTime);
        // EndTime and CurServerTime are subtracted and divided by 1000, so they are millisecond
        // values. For example, 8500 ms left gives 8 seconds. Negative results clamp to 0.
        int vCountdownSec = Mathf.Max(0, (int)((GuildManager.GuildBattle.EndTime - ServerTimeHelper.CurServerTime) / 1000));
        if (vCountdownSec <= 10)
        {
            //开始战斗 弹窗提示
            if (!GuildManager.GuildBattle.IsGuildBattleBegin && !countDownFlag)
            {
                // Fires once, when no more than 10 seconds remain and the battle has not begun.
                // countDownFlag blocks any repeat.
                OnShowTowerCountDownEnterPanel(vCountdownSec);
                countDownFlag = true;
            }
        }
        UIManager.SetLabel(GuildBattleTimeLabel, text);

        if (GuildManager.GuildBattle.IsGuildBattleBegin)
            GuildBattleLeftTime.text = StrDictionary.GetClientDictionaryString(14210);
        else
            GuildBattleLeftTime.text = StrDictionary.GetClientDictionaryString(14209);
    }
    static void OnShowTowerCountDownEnterPanel(int param)
    {
        // Sends the remaining seconds and the name from Tab_CopySceneLimit row 500, or an empty
        // name when that row is missing.
        var data = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(500);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTowerCountDownEnterPanel, param, data != null ? data.Name : "");
    }
    public void OnGuildBattleBaseBtnClick(GameObject go)
    {
        // Walk targets come from Tab_ClientConfig: rows 2019 and 2020 give the red base x/z, and
        // rows 2021 and 2022 the blue base.
        if (go == BaseRed.gameObject)
        {
            float vX = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2019).Param;
            float vZ = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2020).Param;
            GameManager.gameManager.PlayerDataPool.MiniMapData.StartShiLiMoveTo(vX, vZ);
        }
        else if (go == BaseBlue.gameObject)
        {
            float vX = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2021).Param;
            float vZ = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2022).Param;
            GameManager.gameManager.PlayerDataPool.MiniMapData.StartShiLiMoveTo(vX, vZ);
        }
    }

    public void StartCountDown()
    {
        // Starts the 10-second gas-refining exit count. The timer calls UpdateTime, and the label
        // shows 10 immediately.
        nTimeId = CreateAndAddTimer(0.0f, 1.0f, -1, false, UpdateTime, null);
        m_counter = 10;
        UpdateCountDownTxt(m_counter);
        m_AutoExitLabel.gameObject.SetActive(true);
    }

    void UpdateTime(System.Object obj)
    {
        // Each tick decrements and redraws, so the label reads 9, 8 and so on. When it reaches 0
        // the counter is parked at -1 and CountDownEnd runs exactly once.
        m_counter--;
        UpdateCountDownTxt(m_counter);
        if (m_counter <= 0 && m_counter != -1)
        {
            m_counter = -1;
            CountDownEnd();
        }        
    }

    public void UpdateCountDownTxt(int counter)
    {
        StringBuilder textSb = new StringBuilder();
        // Formats client string 10319 with the remaining count.
        textSb.Append(StrDictionary.GetClientDictionaryString(10319, counter));
        m_AutoExitLabel.text = textSb.ToString();
        textSb = null;
    }

    /// <summary>
    /// Hides the 10-second label and stops its timer, then chains into the 5-second rank countdown.
    /// </summary>
    public void CountDownEnd()
    {
        m_AutoExitLabel.gameObject.SetActive(false);
        RemoveTimer(nTimeId);
        StartRankCountDown();
    }

    //Five Count Down
    public void StartRankCountDown()
    {
        // The 5-second count runs like UpdateTime. It also requests the ranking here, so the rank
        // panel opens while the count runs.
        nRankTimeId = CreateAndAddTimer(0.0f, 1.0f, -1, false, UpdateRankTime, null);
        m_RankCounter = 5;
        UpdateRankCountDownTxt(m_RankCounter);
        GuildGasRefiningRankBtnOnClick();
        m_RankExitLabel.gameObject.SetActive(true);
    }

    void UpdateRankTime(System.Object obj)
    {
        // At 0 the counter is parked at -1 and CountRankDownEnd closes the rank panel. Closing the
        // panel also removes this timer.
        m_RankCounter--;
        UpdateRankCountDownTxt(m_RankCounter);
        if (m_RankCounter <= 0 && m_RankCounter != -1)
        {
            m_RankCounter = -1;
            CountRankDownEnd();
        }
    }

    public void UpdateRankCountDownTxt(int counter)
    {
        StringBuilder textSb = new StringBuilder();
        // Formats client string 2011200 with the remaining count.
        textSb.Append(StrDictionary.GetClientDictionaryString(2011200, counter));
        m_RankExitLabel.text = textSb.ToString();
        textSb = null;
    }

    public void CountRankDownEnd()
    {
        // Reuses the manual close handler, so the sound, timer removal and panel hide all happen
        // there.
        m_RankExitLabel.gameObject.SetActive(false);
        GuildGasRefiningRankCloseOnClick();
    }

    public void InitGuildRefineForceUI()
    {
        // Gas-refining layout. Exit is immediate here, and the countdown stays hidden until
        // HideGuildRefineForceUI starts it.
        SetAllBtnActiveFalse();
        m_bImmediateExit = true;
        if (!CopySceneRank.activeSelf) CopySceneRank.SetActive(true);
        if (!ExitBtn.activeSelf)
            ExitBtn.SetActive(true);
        if (!GuildGasRefiningBtns.activeSelf)
            GuildGasRefiningBtns.SetActive(true);
        if (GuildGasRefiningCountDown.activeSelf)
            GuildGasRefiningCountDown.SetActive(false);

        // A visible Damage button moves to x -300, the same slot ShowDamageRankPanel uses during
        // activity 31.
        if (ButtonList[2].gameObject.activeSelf)
        {
            ButtonList[2].transform.localPosition = new Vector3(-300, 0, 0);
        }

        // Clearing both mode flags stops dinner polling and puts Update into the non-rank branch.
        IsOpenCopySceneRank = false;
        IsOpenGuildDinner = false;

        ResetGuildRefineForcePanel();
        BtnList.RepositionNow = true;
    }

    /// <summary>
    /// Starts the 120-second server-time countdown drawn by Update, and hides m_exitBtn while it
    /// runs.
    /// </summary>
    public void HideGuildRefineForceUI()
    {
        if (!GuildGasRefiningCountDown.activeSelf) GuildGasRefiningCountDown.SetActive(true);
        GasEndTime = ServerTimeHelper.GetCurDateTime().AddSeconds(120).Ticks;
        if (m_exitBtn.activeSelf)
        {
            m_exitBtn.SetActive(false);
        }
    }

    /// <summary>
    /// Reverses HideGuildRefineForceUI. It hides the countdown and restores m_exitBtn. GasEndTime
    /// itself is left as it is.
    /// </summary>
    void HideGuildGasRefiningCountDown()
    {
        if (GuildGasRefiningCountDown.activeSelf) GuildGasRefiningCountDown.SetActive(false);
        if (!m_exitBtn.activeSelf)
        {
            m_exitBtn.SetActive(true);
        }
    }

    /// <summary>
    /// Guild defence layout. It shows the Damage button and all three flags, and clears both mode
    /// flags so flag effects start expiring in Update.
    /// </summary>
    public void InitGuildDefenceUI()
    {
        SetAllBtnActiveFalse();
        m_bImmediateExit = false;
        if (!CopySceneRank.activeSelf) CopySceneRank.SetActive(true);
        if (!ExitBtn.activeSelf)
            ExitBtn.SetActive(true);
        if (!ButtonList[2].activeSelf) ButtonList[2].SetActive(true);

        for (int i = 0; i < FlagList.Count; ++i)
        {
            if (!FlagList[i].gameObject.activeSelf)
                FlagList[i].gameObject.SetActive(true);
        }

        IsOpenCopySceneRank = false;
        IsOpenGuildDinner = false;

        // Copies positions and HP for the three flags, so GuildDefenceBattle's FlagPosX, FlagPosZ
        // and FlagHp lists need at least three entries. With HP pre-filled, the first InitFlagHp
        // sees no drop and plays no hit effect.
        for (int i = 0; i < FlagHp.Length; ++i)
        {
            FlagPosList[i] = new Vector3(GuildManager.GuildDefenceBattle.FlagPosX[i], 0, GuildManager.GuildDefenceBattle.FlagPosZ[i]);
            FlagHp[i] = GuildManager.GuildDefenceBattle.FlagHp[i];
        }

        ResetGuildDefencePanel();
        BtnList.RepositionNow = true;
    }

    /// <summary>
    /// Also the handler for Event_UpdateGuildDefence. It redraws the next-time labels and flag HP
    /// from the current battle data.
    /// </summary>
    private void ResetGuildDefencePanel()
    {
        SetGuildDefenceNextTime();
        InitFlagHp(GuildManager.GuildDefenceBattle.FlagHp);
        InitFlagHpPanel();
    }

    private void ResetGuildRefineForcePanel()
    {
    }

    /// <summary>
    /// Takes up to three HP values and clamps negatives to 0. A drop that leaves the flag alive,
    /// such as 80 to 60, shows the hit effect for 1.5 seconds. A drop to 0 shows none. A list
    /// shorter than three leaves the remaining flags untouched.
    /// </summary>
    private void InitFlagHp(List<int> list)
    {
        for (int i = 0; i < 3; ++i)
        {
            if (i >= list.Count)
            {
                break;
            }
            int hp = Mathf.Max(0, list[i]);

            if (hp < FlagHp[i] && hp > 0)
            {
                FlagEndTime[i] = Time.time + 1.5f;
                if (!FlagEffect[i].activeSelf)
                    FlagEffect[i].SetActive(true);
            }

            FlagHp[i] = hp;
        }

        InitFlagHpPanel();
    }

    /// <summary>
    /// Hides each hit effect once its end time passes and marks the slot idle with -1. Effects
    /// expire only while IsOpenCopySceneRank is false.
    /// </summary>
    private void UpdateFlagEffect()
    {
        if (IsOpenCopySceneRank || IsOpenCopySceneRank)
        {
            return;
        }

        for (int i = 0; i < FlagEndTime.Length; ++i)
        {
            if (FlagEndTime[i] < 0)
            {
                continue;
            }
            if (FlagEndTime[i] < Time.time)
            {
                if (FlagEffect[i].activeSelf)
                    FlagEffect[i].SetActive(false);
                FlagEndTime[i] = -1;
            }
        }
    }

    /// <summary>
    /// Dinner layout. It hides the rank root and enables dinner polling in Update.
    /// </summary>
    public void InitGuildDinnerUI()
    {
        if (CopySceneRank.activeSelf) CopySceneRank.SetActive(false);
        if (!GuildDinner.activeSelf) GuildDinner.SetActive(true);

        IsOpenCopySceneRank = false;
        IsOpenGuildDinner = true;
    }

    /// <summary>
    /// Shows the dinner timer only when all of these hold: the player is in a guild and the guild
    /// container is loaded; the guild's Dinner count has reached the food-box target (Foods from
    /// row 1, defaulting to 100); and today's date as YYMMDD equals the DinnerDate mission value.
    /// Failing any of these hides the dinner root and stops polling.
    /// </summary>
    private void RefreshGuildDinnerUI()
    {
        if (GameManager.gameManager.PlayerDataPool.GuildId > 0 && GameManager.gameManager.GuildManager.m_GuildContainerForMem != null)
        {
            DateTime time = ServerTimeHelper.GetCurDateTime();
            // Packs the date as YYMMDD, so 2024-03-09 becomes 240309, to match the stored mission
            // value.
            int nDate = time.Year % 100 * 10000 + time.Month * 100 + time.Day;
            int nGuildFoodBoxCount = 100;//军团食材箱子
            Tab_GuildFoodBox _foodBox = DataInstance<Tab_GuildFoodBox>.Instance.GetDataById(1);
            if (_foodBox != null)
            {
                nGuildFoodBoxCount = _foodBox.Foods;
            }
            if (GameManager.gameManager.GuildManager.CurGuild.Dinner >= nGuildFoodBoxCount &&
                nDate == GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MissionDataId_DinnerDate))
            {
                Tab_ActivityBase tabActivity = DataInstance<Tab_ActivityBase>.Instance.GetDataById(28);
                if (tabActivity != null)
                {
                    //获取开始时间
                    int shChangeWaitForCampfireTimeSHour = tabActivity.OpenTimeList[0] / 100;
                    // Open and end times are stored as HHMM, so 2030 splits into hour 20 and
                    // minute 30.
                    int shChangeWaitForCampfireTimeSMin = tabActivity.OpenTimeList[0] - shChangeWaitForCampfireTimeSHour * 100;
                    //获取结束时间
                    int shChangeWaitForCampfireTimeEHour = tabActivity.EndTimeList[0] / 100;
                    int shChangeWaitForCampfireTimeEMin = tabActivity.EndTimeList[0] - shChangeWaitForCampfireTimeEHour * 100;

                    DateTime beginTime = new DateTime(time.Year, time.Month, time.Day, shChangeWaitForCampfireTimeSHour, shChangeWaitForCampfireTimeSMin, 0);
                    DateTime endTime = new DateTime(time.Year, time.Month, time.Day, shChangeWaitForCampfireTimeEHour, shChangeWaitForCampfireTimeEMin, 0);
                    // The timer is drawn only for an exactly 20-minute window while the current
                    // time is inside it. A null activity row leaves the display and flag
                    // unchanged.
                    if ((endTime - beginTime).TotalMinutes == 20 && time >= beginTime && time <= endTime)
                    {
                        if (!GuildDinner.activeSelf) GuildDinner.SetActive(true);
                        IsOpenGuildDinner = true;

                        // Stages last CampFireWaitTime (5) minutes. At 7:20 into the window, n =
                        // 7/5 + 1 = 2 and the text key is 10224. second is 60 - 20 = 40 and
                        // waitTime is 5*2 - 7 - 1 = 2, so "2" plus ":40" reads 2:40 until stage 3
                        // starts at minute 10.
                        int n = ((time - beginTime).Minutes / CampFireWaitTime) + 1;
                        var sb = MyStrBuilder.Get();
                        sb.Append("#{");
                        sb.Append(n + 10222);
                        sb.Append("}");
                        string sFireWaitText = sb.ToString();
                        MyStrBuilder.Recycle(sb);
                        int second = 60 - time.Second;
                        int waitTime = CampFireWaitTime * n - (time - beginTime).Minutes - 1;
                        if (second == 0)
                        {
                            waitTime++;
                        }
                        sb = MyStrBuilder.Get();
                        sb.Append(StrDictionary.GetClientDictionaryString(n + 10222, waitTime.ToString()));
                        // Pads single-digit seconds with a leading zero, so 7 becomes ":07".
                        sb.Append(second >= 10 ? ":" : ":0");
                        sb.Append(second);
                        string sRemainTime = sb.ToString();
                        MyStrBuilder.Recycle(sb);
                        GuildDinnerLabel.text = sRemainTime;
                    }
                    else
                    {
                        if (GuildDinner.activeSelf) GuildDinner.SetActive(false);
                        IsOpenGuildDinner = false;
                    }
                }
            }
            else
            {
                if (GuildDinner.activeSelf) GuildDinner.SetActive(false);
                IsOpenGuildDinner = false;
            }
        }
        else
        {
            if (GuildDinner.activeSelf) GuildDinner.SetActive(false);
            IsOpenGuildDinner = false;
        }
    }

    /// <summary>
    /// Closes every info panel first, then records the new action. Fight and Record only record it.
    /// The other actions open UIs or send requests.
    /// </summary>
    private void OnBtnClick(ClickType type)
    {
        ClearAllPanel();

        ClickType last = CurClickType;
        CurClickType = type;
        int btnIndex = (int)type;
        switch (CurClickType)
        {
            case ClickType.Fight:
                break;
            case ClickType.Record:
                break;
            case ClickType.Damage:
                // A second Damage click in a row leaves the panel closed and resets CurClickType,
                // so the button toggles. Scene 601 opens the separate best-damage UI instead of
                // the inline panel.
                if (last != CurClickType)
                {
                    if (GameManager.gameManager.RunningScene == 601)  //副本id
                    {
                        UIManager.ShowUI(UIInfo.BestDamagePanel); //个人Boss排名
                    }
                    else
                    {
                        // btnIndex is 2 for Damage, which is the damage panel's position in
                        // InfoPanelList.
                        if (btnIndex >= 0 && btnIndex < InfoPanelList.Count)
                        {
                            UIAnimationUtil.AddPopUIAnimation(2, InfoPanelList[btnIndex], false);
                        }
                        InitDamagePanel();
                    }
                }
                else
                {
                    CurClickType = ClickType.Invalid;
                }
                break;
            case ClickType.ExpEncourage:
                if (ExpEncourageHint.activeSelf) ExpEncourageHint.SetActive(false);
                // Opens the shared experience-stage UI. Once it is ready, the callback tells it
                // which tab to show.
                UIManager.ShowUI(UIInfo.ExpCopySceneStageUI, delegate (bool bsuccess, object[] param)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_OpenExpCSUI, (int)OpenExpPanelType.OpenExpPanelType_Encourage);
                });
                break;
            case ClickType.ExpPotion:
                if (ExpEncourageHint.activeSelf) ExpPotionHint.SetActive(false);
                UIManager.ShowUI(UIInfo.ExpCopySceneStageUI, delegate (bool bsuccess, object[] param)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_OpenExpCSUI, (int)OpenExpPanelType.OpenExpPanelType_Potion);
                });
                break;
            case ClickType.ExpShouHu:
                if (ExpEncourageHint.activeSelf) ExpShouHuHint.SetActive(false);
                // A guardian that is already equipped only shows tip 60000020 instead of opening
                // the UI.
                if (ExpCopySceneStageUILogic.GetEquipedShouHuExpRate() > 0)
                {
                    MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(60000020));
                }
                else
                {
                    UIManager.ShowUI(UIInfo.ExpCopySceneStageUI, delegate (bool bsuccess, object[] param)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_OpenExpCSUI, (int)OpenExpPanelType.OpenExpPanelType_ShouHu);
                    });
                }
                break;
            case ClickType.JuHunBoss:
                // Stops the boss effect and records the click, so UpdateCopySceneScore does not
                // restart the effect.
                if (m_BossEff.isActiveAndEnabled)
                {
                    SetAnimState(m_BossEff, false);
                    IsClickBossEffent = true;
                }
                // The boss shop opens only after the battle has started, which hides the start
                // button. Before that, tip 86013 is shown.
                if (!m_JuHunStartBtn.activeSelf)
                {
                    UIManager.ShowUI(UIInfo.Shop2_Panel);
                }
                else
                {
                    MessageTipManager.ShowTips(86013);
                }
                break;
            case ClickType.JuHunDingShen:
                // DingShen uses the same gate, with tip 86015 before the battle starts.
                if (!m_JuHunStartBtn.activeSelf)
                    JuHunDingShenBtnOnClick();
                else
                {
                    MessageTipManager.ShowTips(86015);
                }
                break;
            case ClickType.JuHunStart:
                JuHunStartBattleBtnOnClick();
                break;
            case ClickType.JuHunTower:
                BuildTower();
                break;
            case ClickType.SealEncourage:
                if (ExpEncourageHint.activeSelf) ExpEncourageHint.SetActive(false);
                UIManager.ShowUI(UIInfo.SealCopyScenePanel, delegate (bool bsuccess, object[] param)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_OpenSealCSUI, (int)OpenExpPanelType.OpenExpPanelType_Encourage);
                }); 
                break;
            case ClickType.SealPotion:
                if (ExpEncourageHint.activeSelf) ExpPotionHint.SetActive(false);
                UIManager.ShowUI(UIInfo.SealCopyScenePanel, delegate (bool bsuccess, object[] param)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_OpenSealCSUI, (int)OpenExpPanelType.OpenExpPanelType_Potion);
                }); 
                break;
            case ClickType.SealShouHu:
                if (ExpEncourageHint.activeSelf) ExpShouHuHint.SetActive(false);
                if (ExpCopySceneStageUILogic.GetEquipedShouHuExpRate() > 0)
                {
                    MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(60000020));
                }
                else
                {
                    UIManager.ShowUI(UIInfo.SealCopyScenePanel, delegate (bool bsuccess, object[] param)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_OpenSealCSUI, (int)OpenExpPanelType.OpenExpPanelType_ShouHu);
                    });
                }
                break;
            case ClickType.DelScenePoint:
                OnDelScenePointBtnClick();
                break;
            case ClickType.ZhanJiaCSShopBtn:
                ZhanJiaBtnOnClick();
                break;
            case ClickType.ZhanJiaCSUIBtn:
                ZhanJiaUIBtnOnClick();
                break;
            case ClickType.ZhanJiaCSNextBtn:
                ZhanJiaCSNextBtnOnClick();
                break;
            case ClickType.ShenMoBuyCountBtn:
                // The ShenMo buy-count button sends the same request as DelScenePoint.
                OnDelScenePointBtnClick();
                break;
        }
    }

    /// <summary>
    /// Finds the closest tower spot not yet built among Tab_SceneGroupPoint ids 900–926 and walks
    /// there. Id i is tested against bit i - 899, so id 900 uses bit 1 and id 926 uses bit 27.
    /// </summary>
    public void BuildTower() //塔的提示按钮
    {
        SetAnimState(m_TowerEff, false);
        if (m_JuHunTowerHint.activeSelf) m_JuHunTowerHint.SetActive(false);
        float distance = 100000000;
        int index = -1;
        for (int i = 900; i < 927; ++i)
        {
            Tab_SceneGroupPoint data = DataInstance<Tab_SceneGroupPoint>.Instance.GetDataById(i);
            if(data != null)
            {
                if (GetTowerType(i - 899))
                {
                    // Distance is measured from the player's full position to the spot at height
                    // 0.
                    float dis = Vector3.Distance(ObjManager.Instance.MainPlayer.Position, new Vector3(data.PosX, 0, data.PosZ));
                    if (distance > dis)
                    {
                        index = i;
                        distance = dis;
                    }
                }
            }
       }
        // When every spot is built, or no rows exist, index stays -1 and nothing happens.
        if(index != -1)
        {
            Tab_SceneGroupPoint data = DataInstance<Tab_SceneGroupPoint>.Instance.GetDataById(index);
            if (data != null)
            {
                AutoSearchPoint oPoint = new AutoSearchPoint(data.SceneID, data.PosX, data.PosZ);
                oPoint.ChangeSenceType = (int)AutoSearchType.FindNpcByPoint;
                GameManager.gameManager.AutoSearch.BuildPath(oPoint, false, false, 2.0f, null);
            }
        }
    }

    /// <summary>
    /// Returns true when bit Index of the TowerType mission value is clear, meaning that tower is
    /// not yet recorded. Index 6 tests mask 64. C# masks an int shift count to its low 5 bits.
    /// </summary>
    public bool GetTowerType(int Index)
    {
        int towerType = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MissionDataId_CopyScene_TowerType);
        if ((towerType & (1 << Index)) == 0)
        {
            return true;
        }
        return false;
    }

    public void JuHunDingShenBtnOnClick()
    {
        // Same cost formula as UpdateDingShenCost. The confirmation box sends the recovery request
        // through StartDingShen.
        int cost = (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MissionDataId_CopyScene_ResuceCost) + 1) * 50;
        string sTip = StrDictionary.GetClientDictionaryString_WithNameSex(86012, cost);
        MessageBoxLogic.OpenOKCancelBox(sTip, null, StartDingShen, null);
    }

    public void StartDingShen()
    {
        CG_JuHunCopyScene_Ask msg = new CG_JuHunCopyScene_Ask();
        msg.AskType = (int)JuHunCopySceneAskType.AskType_Recovery;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void JuHunStartBattleBtnOnClick()
    {
        // Auto combat starts before any prompt, whatever the player answers.
        ObjManager.Instance.MainPlayer.EnterAutoCombat();
        // For example, 7 towers built gives num 3. The player is asked to confirm starting with 3
        // towers missing, and confirming runs StartAdd2.
        int num = 10 - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MissionDataId_CopyScene_TowerNum);
        if (num > 0)
        {
            string sTip = StrDictionary.GetClientDictionaryString_WithNameSex(86003, num);
            MessageBoxLogic.OpenOKCancelBox(sTip, null, StartAdd2, null);
        }
        else
        {
            StartAdd();
        }
    }

    public void StartAdd()
    {
        CG_JuHunCopyScene_Ask msg = new CG_JuHunCopyScene_Ask();
        msg.AskType = (int)JuHunCopySceneAskType.AskType_Scene;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Sends the same scene request as StartAdd but shows tip 86004 first. It is used when starting
    /// with towers still missing.
    /// </summary>
    public void StartAdd2()
    {
        MessageTipManager.ShowTips(86004);
        CG_JuHunCopyScene_Ask msg = new CG_JuHunCopyScene_Ask();
        msg.AskType = (int)JuHunCopySceneAskType.AskType_Scene;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Only hides the panels; CurClickType is kept. CloseAllPanel also resets it, so the next
    /// Damage click opens the panel instead of toggling it shut.
    /// </summary>
    private void ClearAllPanel()
    {
        for (int i = 0; i < InfoPanelList.Count; ++i)
        {
            if (InfoPanelList[i].activeSelf)
                InfoPanelList[i].gameObject.SetActive(false);
        }
    }

    private void CloseAllPanel()
    {
        ClearAllPanel();
        CurClickType = ClickType.Invalid;
    }

    /// <summary>
    /// Positions 6, 7 and 9 (the JuHun start, boss and tower entries in ClickType order) are
    /// skipped by this loop. The JuHun objects are hidden separately through their own fields
    /// below.
    /// </summary>
    private void SetAllBtnActiveFalse()
    {
        for (int i = 0; i < ButtonList.Count; ++i)
        {
            if (ButtonList[i].activeSelf)
            {
                if (i == 7 || i == 9 || i == 6) continue;

                ButtonList[i].SetActive(false);
            }
        }

        for (int i = 0; i < FlagList.Count; ++i)
        {
            if (FlagList[i].gameObject.activeSelf)
                FlagList[i].gameObject.SetActive(false);
        }

        if (m_shilizhanMapEnterBtn.activeSelf) m_shilizhanMapEnterBtn.SetActive(false);

        if (BaseRed.gameObject.activeSelf) BaseRed.gameObject.SetActive(false);
        if (BaseBlue.gameObject.activeSelf) BaseBlue.gameObject.SetActive(false);

        if (ExpPotionHint.gameObject.activeSelf) ExpPotionHint.gameObject.SetActive(false);
        if (ExpEncourageHint.gameObject.activeSelf) ExpEncourageHint.gameObject.SetActive(false);
        if (ExpShouHuHint.gameObject.activeSelf) ExpShouHuHint.gameObject.SetActive(false);

        if (GuildDefenceCoolDown.activeSelf) GuildDefenceCoolDown.SetActive(false);
        if (GuildBattleTime.activeSelf) GuildBattleTime.SetActive(false);

        if (GuildGasRefiningBtns.activeSelf) GuildGasRefiningBtns.SetActive(false);

        //聚魂神殿所有控件全部关闭。
        if (m_JuHunBossBtn.activeSelf) m_JuHunBossBtn.SetActive(false);
        if (m_JuHunTowerBtn.activeSelf) m_JuHunTowerBtn.SetActive(false);
        if (m_JuHunTowerHint.activeSelf) m_JuHunTowerHint.SetActive(false);
        if (m_JuHunStartBtn.activeSelf) m_JuHunStartBtn.SetActive(false);
        if (m_ZhanJiaCSExitHint.activeSelf) m_ZhanJiaCSExitHint.SetActive(false);
        if (m_QingXuanGoToBossBtn.activeSelf) m_QingXuanGoToBossBtn.SetActive(false);
        if (m_QingXuanZhenYingBtn.activeSelf) m_QingXuanZhenYingBtn.SetActive(false);
    }

    /// <summary>
    /// Reuses existing grid children and clones RecordItem only when more rows are needed. Children
    /// beyond the rank count are hidden afterwards.
    /// </summary>
    private void InitRecordPanel()
    {
        Transform trans = null;
        Transform tempTrans = null;
        UISprite vSprite = null;
        UILabel vLabel = null;
        int count = 0;
        for (int i = 0; i < m_RankList.Count; ++i)
        {
            GameObject obj = null;
            if (i < RecordListTr.childCount)
            {
                obj = RecordListTr.GetChild(i).gameObject;
                if (!obj.activeSelf)
                    obj.SetActive(true);
                tempTrans = obj.transform;
            }
            if (obj == null)
            {
                obj = Instantiate(RecordItem);
                tempTrans = obj.transform;
                tempTrans.parent = RecordList.transform;
                tempTrans.localPosition = Vector3.zero;
                tempTrans.localRotation = Quaternion.identity;
                tempTrans.localScale = Vector3.one;
            }

            trans = tempTrans.Find("Name");
            if (trans != null)
            {
                vLabel = trans.GetComponent<UILabel>();
                if (m_RankList[i].StrParam1Specified)
                {
                    // StrParam3 is parsed as a guild id. A row whose id matches the blue guild
                    // gets camp colour 1. Anything else, including text that fails to parse, uses
                    // colour 0.
                    long camp = -1;
                    if (m_RankList[i].StrParam3Specified)
                    {
                        long.TryParse(m_RankList[i].StrParam3, out camp);
                    }
                    string vColor = ColorManager.GuildBattleCampColor[0];
                    if (camp > 0 && camp == GuildManager.GuildBattle.BlueGuildGuid)
                    {
                        vColor = ColorManager.GuildBattleCampColor[1];
                    }
                    vColor = ChatTool.SetTextColor(vColor, m_RankList[i].StrParam1);
                    UIManager.SetLabel(vLabel, vColor);
                }
            }
            trans = tempTrans.Find("Contribution");
            if (trans != null)
            {
                vLabel = trans.GetComponent<UILabel>();
                if (m_RankList[i].IntParam1Specified)
                {
                    UIManager.SetLabel(vLabel, m_RankList[i].IntParam1.ToString());
                }
            }
            trans = tempTrans.Find("KillUser");
            if (trans != null)
            {

                vLabel = trans.GetComponent<UILabel>();
                if (m_RankList[i].IntParam3Specified)
                {
                    UIManager.SetLabel(vLabel, m_RankList[i].IntParam3.ToString());
                }
            }
            trans = tempTrans.Find("KillMonster");
            if (trans != null)
            {
                vLabel = trans.GetComponent<UILabel>();
                if (m_RankList[i].IntParam4Specified)
                {
                    UIManager.SetLabel(vLabel, m_RankList[i].IntParam4.ToString());
                }
            }

            trans = tempTrans.Find("Flag");
            if (trans != null)
            {
                vLabel = trans.GetComponent<UILabel>();
                if (m_RankList[i].StrParam2Specified)
                {
                    UIManager.SetLabel(vLabel, m_RankList[i].StrParam2);
                }
            }

            trans = tempTrans.Find("MenPai");
            if (trans != null)
            {
                vSprite = trans.GetComponent<UISprite>();
                if (m_RankList[i].IntParam2Specified)
                {
                    UIManager.SetSprite(vSprite, GetMenPaiSpriteName(m_RankList[i].IntParam2));
                }
            }
            ++count;
        }
        for (int i = count; i < RecordListTr.childCount; ++i)
        {
            RecordListTr.GetChild(i).gameObject.SetActive(false);
        }
        RecordList.RepositionNow = true;
    }

    /// <summary>
    /// Pins the panel to the negated top-right root position. The tween starts 51 units above that
    /// point, because y is lowered by 51 before the negation.
    /// </summary>
    private void InitDamagePanel()
    {
        Transform damagePanel = InfoPanelList[2].transform;
        Vector3 rootPos = NewMianUIControlLogic.Instance.GetTopRightRoot().transform.localPosition;
        if (rootPos != damagePanel.localPosition)
        {
            damagePanel.localPosition = -rootPos;
            damagePanel.GetComponent<TweenPosition>().to = -rootPos;
            rootPos.y -= 51f;
            damagePanel.GetComponent<TweenPosition>().from = -rootPos;
        }
        // With no ranks, tip 1672049 replaces the list.
        if (m_RankList.Count > 0)
        {
            if (m_DamagePanelTipsLabel.gameObject.activeSelf)
                m_DamagePanelTipsLabel.gameObject.SetActive(false);
        }
        else
        {
            if (!m_DamagePanelTipsLabel.gameObject.activeSelf)
                m_DamagePanelTipsLabel.gameObject.SetActive(true);
            m_DamagePanelTipsLabel.text = StrDictionary.GetClientDictionaryString(1672049);
        }
        Transform trans = null;
        Transform tempTrans = null;
        UISprite vSprite = null;
        UILabel vLabel = null;
        int count = 0;
        // Same reuse-or-clone pattern as InitRecordPanel, using RankUser as the template.
        for (int i = 0; i < m_RankList.Count; ++i)
        {
            GameObject obj = null;
            if (i < DamageListTr.childCount)
            {
                obj = DamageListTr.GetChild(i).gameObject;
                if (!obj.activeSelf)
                    obj.SetActive(true);
            }
            if (obj == null)
            {
                obj = Instantiate(RankUser) as GameObject;
                obj.transform.parent = DamageListTr;
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localRotation = Quaternion.identity;
                obj.transform.localScale = Vector3.one;
            }

            tempTrans = obj.transform;
            trans = tempTrans.Find("Name");
            if (trans != null)
            {
                vLabel = trans.GetComponent<UILabel>();
                if (m_RankList[i].StrParam1Specified)
                {
                    UIManager.SetLabel(vLabel, m_RankList[i].StrParam1);
                }
            }

            trans = tempTrans.Find("Damage");
            if (trans != null)
            {
                vLabel = trans.GetComponent<UILabel>();
                if (m_RankList[i].IntParam1Specified)
                {
                    UIManager.SetLabel(vLabel, Utils.GetHpString(m_RankList[i].LongParam1));
                }
            }

            trans = tempTrans.Find("MenPai");
            if (trans != null)
            {
                vSprite = trans.GetComponent<UISprite>();
                if (m_RankList[i].IntParam2Specified)
                {
                    UIManager.SetSprite(vSprite, GetMenPaiSpriteName(m_RankList[i].IntParam2));
                }
            }

            trans = tempTrans.Find("Bg");
            Transform trans1 = tempTrans.Find("Self");
            if (trans != null && trans1 != null)
            {
                // The row whose Guid matches the main player shows the "Self" background instead
                // of "Bg".
                if (m_RankList[i].Guid == vMainPlayer.GUID)
                {
                    if (trans.gameObject.activeSelf)
                        trans.gameObject.SetActive(false);
                    if (!trans1.gameObject.activeSelf)
                        trans1.gameObject.SetActive(true);
                }
                else
                {
                    if (!trans.gameObject.activeSelf)
                        trans.gameObject.SetActive(true);
                    if (trans1.gameObject.activeSelf)
                        trans1.gameObject.SetActive(false);
                }
            }

            ++count;
        }

        for (int i = count; i < DamageListTr.childCount; ++i)
        {
            GameObject obj = DamageListTr.GetChild(i).gameObject;
            if (obj.activeSelf)
                obj.SetActive(false);
        }

        DamageList.RepositionNow = true;
    }

    /// <summary>
    /// Builds the class icon name from the tens digit. 23 gives "Roleicon_02_2", and 105 gives
    /// "Roleicon_010_2".
    /// </summary>
    private string GetMenPaiSpriteName(int nMenPai)
    {
        var sb = MyStrBuilder.Get();
        sb.Append("Roleicon_0");
        sb.Append(nMenPai / 10);
        sb.Append("_2");
        string sName = sb.ToString();
        MyStrBuilder.Recycle(sb);
        return sName;
    }

    private void UpdateRank(List<SMDRankUnit> rankList)
    {
        // Copies the entries into the cached list, then redraws whichever of the Record or Damage
        // tabs is currently selected.
        m_RankList.Clear();
        m_RankList.AddRange(rankList);
        if (CurClickType == ClickType.Record)
        {
            InitRecordPanel();
        }
        else if (CurClickType == ClickType.Damage)
        {
            InitDamagePanel();
        }
    }

    

    /// <summary>
    /// Runs once per scene through the m_bImmediateExit guard. A scene where that flag was already
    /// set, for example by CanQuickLeaveScene, skips the auto-exit setup and the m_Finish marking
    /// below.
    /// </summary>
    private void CopySceneFinish()
    {
        if (m_bImmediateExit)
            return;

        m_bImmediateExit = true;

        Tab_CopySceneLimit vCopyScene = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(CopySceneId);
        if (vCopyScene != null && vCopyScene.IsShowAutoExit)
        {
            ExitBtn.transform.localPosition = Vector3.zero;
            if (!ExitBtn.activeSelf) ExitBtn.SetActive(true);
            // The panel appears 2 seconds after finishing. WaitEndTime is in milliseconds, so
            // 10000 means leaving 10 seconds after the finish.
            AutoExitShowTime = Time.time + 2.0f;
            AutoExitTime = Time.time + vCopyScene.WaitEndTime / 1000f;
        }

        // For scene ids 900–905 the damage ranking opens when the scene ends, if ranks are cached.
        if (CopySceneId >= 900 && CopySceneId <= 905)
        {
            if (m_RankList.Count > 0)
            {
                OnBtnClick(ClickType.Damage);
            }
        }

        // Set before the report so DaDianWhenExit sends status 1.
        m_Finish = true;
        DaDianWhenExit();
    }
    
    /// <summary>
    /// Activity 1014 never shows the best-damage panel. A scene with no rank table entry, or
    /// DamageRankID -1, shows it only in scene class 100.
    /// </summary>
    private void ShowBestDamagePanel()
    {
        Tab_CopySceneLimit vCSLimit = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(CopySceneId);
        if (vCSLimit != null && vCSLimit.ActivityID == 1014) return;
        if (vCSLimit == null || vCSLimit.DamageRankID == -1)  //-1 表中无此词条
        {
            if (GameManager.gameManager.PlayerDataPool.CurSceneClassId != 100) return;
        }

        if (m_RankList.Count > 0)
        {
            // Passes the cached list itself as the event payload.
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateBestDamagePanel, m_RankList);
        }
    }

    private void UpdateStartCombat()
    {
        if (CountDownTime >= 0)
        {
            if (CountDownTime >= Time.time)
            {
                // Remaining seconds are truncated, then split into minutes and seconds. For
                // example, 75.6 seconds gives 75, shown as "01:15".
                int minuts = (int)(CountDownTime - Time.time) / 60;
                int second = (int)(CountDownTime - Time.time) % 60;

                StringBuilder sb = MyStrBuilder.Get();
                if (minuts < 10)
                {
                    sb.Append("0");
                }
                sb.Append(minuts);
                sb.Append(":");
                if (second < 10)
                {
                    sb.Append("0");
                }
                sb.Append(second);
                string sTime = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_CoundDown.text = sTime;
            }
            else
            {
                // Marks the countdown idle once its deadline has passed. The label keeps its last
                // text.
                CountDownTime = -1;
            }
        }
    }

    private void UpdateAutoExit()
    {
        // Two phases. First the panel is shown when AutoExitShowTime passes. Only after that,
        // since AutoExitShowTime must be back at -1, does the exit countdown tick.
        if (AutoExitShowTime >= 0)
        {
            if (AutoExitShowTime <= Time.time)
            {
                AutoExitShowTime = -1;
                SetAutoExitPanelActive(true);
                CEventManager.Instance.FireEvent(EEventType.Event_OnAutoExitShow);
            }
        }

        if (AutoExitTime >= 0 && AutoExitShowTime < 0)
        {
            UpdateAutoExitDesc();
            // Finishing at t = 100 with a 10-second wait shows the panel at 102 and leaves at 110
            // through the same path as the confirm button.
            if (AutoExitTime <= Time.time)
            {
                AutoExitTime = -1;
                OnExitOKBtnClick();
                SetAutoExitPanelActive(false);
            }
        }
    }

    private void UpdateAutoExitDesc()
    {
        // Shows whole seconds left plus one. At t = 102.3 with the exit at 110, (int)(8.7) gives
        // 8.
        UIManager.SetLabel(AutoExitDesc, StrDictionary.GetClientDictionaryString(8555, (int)(AutoExitTime - Time.time + 1)));
    }

    /// <summary>
    /// HP 0 or below greys the flag and shows "Die". Any positive HP shows "Exp" and fills the bar
    /// as a percentage. A flag beyond FlagHp's length would default to 100.
    /// </summary>
    private void InitFlagHpPanel()
    {
        for (int i = 0; i < FlagList.Count; ++i)
        {
            int hp = 100;
            if (i < FlagHp.Length)
            {
                hp = FlagHp[i];
            }

            if (hp <= 0)
            {
                FlagList[i].SetGray();
            }
            else
            {
                FlagList[i].ClearGray();
            }

            Transform tr = FlagList[i].transform;

            Transform obj = tr.Find("Hp");
            if(obj != null)
            {
                UIProgressBar bar = obj.GetComponent<UIProgressBar>();
                if(bar != null)
                {
                    bar.Set(Mathf.Clamp01((float)hp / 100.0f), true);
                }
            }

            obj = tr.Find("Die");
            if (obj != null)
            {
                obj.gameObject.SetActive(hp <= 0);
            }

            obj = tr.Find("Exp");
            if (obj != null)
            {
                obj.gameObject.SetActive(hp > 0);
            }
        }
    }

    public void ShiLiZhanMapEnterBtnOnClick()
    {
        UIManager.ShowUI(UIInfo.ShiLiZhanMapPanel);
    }

    /// <summary>
    /// Does nothing once the defence has ended. Otherwise it shows the cooldown root and then picks
    /// a message by state, in this order: check started hides it; State above 7 shows text 10406;
    /// negative NextTime shows text 10435; otherwise a countdown whose caption is 10438 for State 0
    /// and 10439 for other states.
    /// </summary>
    private void SetGuildDefenceNextTime()
    {
        if (GuildManager.GuildDefenceBattle.IsEnd)
        {

        }
        else
        {
            if (!GuildDefenceCoolDown.activeSelf) GuildDefenceCoolDown.SetActive(true);
            if (GuildManager.GuildDefenceBattle.IsCheckBegin)
            {
                GuildDefenceCoolDown.SetActive(false);
            }
            else if (GuildManager.GuildDefenceBattle.State > 7)
            {
                if (!TimeLabel.gameObject.activeSelf) TimeLabel.gameObject.SetActive(true);
                if (NextTime.gameObject.activeSelf) NextTime.gameObject.SetActive(false);
                UIManager.SetLabel(TimeLabel, StrDictionary.GetClientDictionaryString(10406));
            }
            else if (GuildManager.GuildDefenceBattle.NextTime < 0)
            {
                if (!TimeLabel.gameObject.activeSelf) TimeLabel.gameObject.SetActive(true);
                if (NextTime.gameObject.activeSelf) NextTime.gameObject.SetActive(false);
                UIManager.SetLabel(TimeLabel, StrDictionary.GetClientDictionaryString(10435));
            }
            else
            {
                if (TimeLabel.gameObject.activeSelf) TimeLabel.gameObject.SetActive(false);
                if (!NextTime.gameObject.activeSelf) NextTime.gameObject.SetActive(true);
                UIManager.SetLabel(NextTime, UITool.GetLeftTime(GuildManager.GuildDefenceBattle.NextTime));
                if (GuildManager.GuildDefenceBattle.State == 0)
                {
                    UIManager.SetLabel(NextTimeDesc, StrDictionary.GetClientDictionaryString(10438));
                }
                else
                {
                    UIManager.SetLabel(NextTimeDesc, StrDictionary.GetClientDictionaryString(10439));
                }
            }
        }
    }

    /// <summary>
    /// Wired to the damage panel's two close buttons. Resetting CurClickType lets the next Damage
    /// click open the panel again.
    /// </summary>
    public void CloseDamagePanel()
    {
        if (InfoPanelList[2].activeSelf) InfoPanelList[2].SetActive(false);
        CurClickType = ClickType.Invalid;
    }

    void UpdateExpPotion()
    {
        // Only experience scenes show potion counts. Each label is visible only while its count is
        // positive.
        if (!IsExpCopyScene()) return;
        if (m_LabPotion == null || m_LabPotion.gameObject == null || m_LabPotion1 == null || m_LabPotion1.gameObject == null) return;

        ExpCSData _data = GameManager.gameManager.PlayerDataPool.ExpCSData;
        if (_data != null && _data.ExpPotion > 0)
        {
            m_LabPotion.text = StrDictionary.GetClientDictionaryString(50049, _data.ExpPotion);
            if (!m_LabPotion.gameObject.activeSelf) m_LabPotion.gameObject.SetActive(true);
        }
        else
        {
            if (m_LabPotion.gameObject.activeSelf) m_LabPotion.gameObject.SetActive(false);
        }

        if (_data != null && _data.HuaShenExpPotion > 0)
        {
            m_LabPotion1.text = StrDictionary.GetClientDictionaryString(50054, _data.HuaShenExpPotion);
            if (!m_LabPotion1.gameObject.activeSelf) m_LabPotion1.gameObject.SetActive(true);
        }
        else
        {
            if (m_LabPotion1.gameObject.activeSelf) m_LabPotion1.gameObject.SetActive(false);
        }
    }

    void UpdateExpEncourage()
    {
        if (m_LabEncourage == null || m_LabEncourage.gameObject == null) return;

        int missionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MissionDataId_Encourage) +
            GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MissionDataId_HuaShenEncourage);
        // The encourage label shows in experience scenes and scenes 131–134. The count is
        // multiplied by 10, so 3 encourages read 30. With none, the hint shows instead.
        if (IsExpCopyScene() || GameManager.gameManager.RunningScene == 131 || GameManager.gameManager.RunningScene == 132
            || GameManager.gameManager.RunningScene == 133 || GameManager.gameManager.RunningScene == 134)
        {
            if (missionData > 0)
            {
                m_LabEncourage.text = StrDictionary.GetClientDictionaryString(50048, missionData*10);
                if (!m_LabEncourage.gameObject.activeSelf) m_LabEncourage.gameObject.SetActive(true);
                if (ExpEncourageHint.activeSelf) ExpEncourageHint.SetActive(false);
            }
            else
            {
                if (m_LabEncourage.gameObject.activeSelf) m_LabEncourage.gameObject.SetActive(false);
                if (!ExpEncourageHint.activeSelf) ExpEncourageHint.SetActive(true);
            }
        }
        else
        {
            if (m_LabEncourage.gameObject.activeSelf) m_LabEncourage.gameObject.SetActive(false);
        }
    }

    void UpdateExpShouhu()
    {
        if (m_LabShouhu == null || m_LabShouhu.gameObject == null) return;

        int ShouHuLevel = ExpCopySceneStageUILogic.GetEquipedShouHuExpRate();
        // The text is set only at the moment the label becomes visible, so a rate that changes
        // while it is shown is not redrawn.
        if (ShouHuLevel > 0 && IsExpCopyScene())
        {
            if (!m_LabShouhu.gameObject.activeSelf)
            {
                m_LabShouhu.text = StrDictionary.GetClientDictionaryString(50049, ShouHuLevel);
                m_LabShouhu.gameObject.SetActive(true);
            }
        }
        else if (m_LabShouhu.gameObject.activeSelf) m_LabShouhu.gameObject.SetActive(false);

    }

    bool IsExpCopyScene()
    {
        // Checks the player data's copy-scene id, not the CopySceneId field set by the Init
        // methods.
        int vSceneId = GameManager.gameManager.PlayerDataPool.CopySceneId;
        Tab_CopySceneLimit vCopyScene = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(vSceneId);
        if (vCopyScene != null && vCopyScene.CopySceneType == 9) return true;

        if (vSceneId == 702) return true;

        return false;
    }

    void SetAnimState(Animator mAnim, bool mState)
    {
        if (mAnim == null) return;
        // Compares with isActiveAndEnabled, which is also false when the GameObject is inactive.
        // Stopping resets the "kongzhi" child's rotation.
        if (mAnim.isActiveAndEnabled != mState)
        {
            mAnim.enabled = mState;
        }
        if (!mState) 
        {
            Transform vAnimTranPos = mAnim.transform.Find("kongzhi");
            if (vAnimTranPos != null) vAnimTranPos.rotation = new Quaternion(0, 0, 0, 0);
        }
    }

    private void SetJuHunTowerHint(int curStage)
    {
        PlayerData _data = GameManager.gameManager.PlayerDataPool;
        // Hides the tower hint once the JuHun stage reported by the event differs from the stored
        // stage.
        if (_data != null && _data.JuHunCSData != null  && _data.JuHunCSData.Stage >= 0)
        {
            if (_data.JuHunCSData.Stage != curStage)
                if(m_JuHunTowerHint != null && m_JuHunTowerHint.activeSelf)m_JuHunTowerHint.SetActive(false);
        }
    }

    private void SetZhanJiaBtn(bool bShow)
    {
        // In a ZhanJia scene, a show request reveals ButtonList[14] and opens the ZhanJia shop,
        // but only if the Shop2 panel is not open. Otherwise nothing changes. Any non-show
        // request, or any other scene, hides the button.
        if(Utils.IsInZhanJiaCS(GameManager.gameManager.PlayerDataPool.CurSceneClassId) && bShow)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.Shop2_Panel) == null)
            {
                ButtonList[14].SetActive(true);
                UIManager.CloseAllTipUI();
                UIManager.ShowUI(UIInfo.ZhanJiaShop_Panel);
                BtnList.Reposition();
            }
        }
        else
        {
            ButtonList[14].SetActive(false);
        }  
    }

    private void ZhanJiaBtnOnClick()
    {
        UIManager.CloseAllTipUI();
        UIManager.ShowUI(UIInfo.ZhanJiaShop_Panel);
    }

    private void ZhanJiaUIBtnOnClick()
    {
        UIManager.ShowUI(UIInfo.ShenWangZhanJia);
    }

    private void ZhanJiaCSNextBtnOnClick()
    {
        // While the shop button shows, the player is sent to the selection panel if they hold
        // fewer shop items than the chapter's positive ItemList entries and m_ShowNextSelect is
        // off. ItemList {101, 0, 205} needs 2.
        if (ButtonList[14].activeSelf)
        {
            int cid = GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetMaxChapterId();
            if (cid < 0)
            {
                return;
            }
            Tab_ShenWangZhanJiaCsShop vShopData = DataInstance<Tab_ShenWangZhanJiaCsShop>.Instance.GetDataById(cid);
            if (vShopData == null)
            {
                return;
            }

            int vNeedCount = 0;
            for (int i = 0; i < vShopData.ItemList.Count; i++)
            {
                if (vShopData.ItemList[i] > 0)
                {
                    vNeedCount += 1;
                }
            }

            if (GameManager.gameManager.PlayerDataPool.ZhanJiaData.m_CSShopItems != null && GameManager.gameManager.PlayerDataPool.ZhanJiaData.m_CSShopItems.Count < vNeedCount && !GameManager.gameManager.PlayerDataPool.ZhanJiaData.m_ShowNextSelect)
            {
                UIManager.ShowUI(UIInfo.ZhanJiaCSNext_Panel);
            }
            else
            {
                ZhanJiaCSNextBtnOnClickFunc();
            }
        }
        else
        {
            ZhanJiaCSNextBtnOnClickFunc();
        }
        
    }

    private void ZhanJiaCSNextBtnOnClickFunc()
    {
        // Sends a free challenge for the highest chapter and then the request to enter its copy
        // scene. The method stops quietly if the chapter id is negative or either table row is
        // missing.
        int cid = GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetMaxChapterId();
        if (cid < 0)
        {
            return;
        }
        Tab_ShenWangZhanJiaCsBase vCSData = DataInstance<Tab_ShenWangZhanJiaCsBase>.Instance.GetDataById(cid);
        if(vCSData == null)
        {
            return;
        }
        Tab_CopySceneLimit vData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(vCSData.CopySceneId);
        if (vData == null)
        {
            return;
        }

        CG_RequestZhanJiaChallenge vMsg = new CG_RequestZhanJiaChallenge();
        vMsg.ChallengeId = cid;
        vMsg.IsFreeChallenge = true;
        NetworkSystem.Instance.SendMessage(vMsg);

        CG_RequestGoToCopyScene vcgMsg = new CG_RequestGoToCopyScene();
        vcgMsg.CopySceneId = vData.Id;
        NetworkSystem.Instance.SendMessage(vcgMsg);

        //隐藏下一个按钮
        GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurCSChapterId = cid;
        GameManager.gameManager.PlayerDataPool.ZhanJiaData.ShowNextBtn = false;
        CEventManager.Instance.FireEvent(EEventType.Event_ResetExitState);
    }

    private void SetZhanJiaCSNextBtn(GC_CopySceneEnd vMsg)
    {
        var opTimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.MissionDataId_ZhanJiaOpTimes);
        // The next button shows on a successful first victory when the ZhanJia op-times mission
        // value is not 109360 and the data allows advancing. Otherwise the exit hint shows.
        if (vMsg.IsSuccess && vMsg.IsFirstVictory && (opTimes != 109360) && GameManager.gameManager.PlayerDataPool.ZhanJiaData.m_CanNext)
        {
            ButtonList[16].SetActive(true);
            GameManager.gameManager.PlayerDataPool.ZhanJiaData.ShowNextBtn = true;
            BtnList.Reposition();
        }
        else
        {
            ButtonList[16].SetActive(false);
            m_ZhanJiaCSExitHint.SetActive(true);
        }
        // Fires Event_ShowCSEvaluetion with false. ZhanJiaCSFinish receives it and, in a ZhanJia
        // scene, switches exit to immediate.
        CEventManager.Instance.FireEvent(EEventType.Event_ShowCSEvaluetion, false);
    }

    private void InitZhanJiaCSNextBtn()
    {
        // Only shows the button. Hiding is left to SetAllBtnActiveFalse and SetZhanJiaCSNextBtn.
        if (GameManager.gameManager.PlayerDataPool.ZhanJiaData.ShowNextBtn)
        {
            ButtonList[16].SetActive(true);
        }
    }

    private void CheckZhanJiaRedPoint()
    {
        ZhanJiaData vData = GameManager.gameManager.PlayerDataPool.ZhanJiaData;
        // Until the ZhanJia story function is open, the red dot keeps whatever state it had.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, (int)EFunctionOpen.Function_ZhanJiaStory))
            return;
        bool bFlagTriggerRed = vData.IsShowDecomposeRedPoint();
        bool bFlagBagOrBackRed = vData.IsShowBagRedPoint();
        bool bFlagTrainRed = vData.IsShowTrainRedPoint();
        bool bFlagHistoricRed = vData.IsShowAllHistoryTabRedPoint();
        if (bFlagTriggerRed || bFlagBagOrBackRed || bFlagTrainRed || bFlagHistoricRed)
        {
            m_ZhanJiaUIRedPoint.SetActive(true);
        }
        else
        {
            m_ZhanJiaUIRedPoint.SetActive(false);
        }
    }

    private void ZhanJiaCSFinish(bool bShow)
    {
        // A false argument inside a ZhanJia scene makes the next exit skip confirmation.
        if(!bShow && Utils.IsInZhanJiaCS(GameManager.gameManager.PlayerDataPool.CurSceneClassId)) m_bImmediateExit = true;
    }

    private void SetQingXuanGotoBossBtnActive(bool b)
    {
        // The button is shown only in scene 1650, and it is repositioned after the frame each time
        // it is set. In other scenes it is hidden.
        if (GameManager.Instance.RunningScene == 1650)
        {
            m_QingXuanGoToBossBtn.SetActive(b);
            AddAndProcessCoroutine(DelayRestPos());
        }
        else
        {
            m_QingXuanGoToBossBtn.SetActive(false);
        }
    }

    /// <summary>
    /// 延迟放位置，3个以上的情况下挡住顶部图标
    /// </summary>
    /// <returns></returns>
    IEnumerator DelayRestPos()
    {
        // Waits until the end of the frame before moving the button to x -200.
        yield return new WaitForEndOfFrame();
        m_QingXuanGoToBossBtn.transform.localPosition = new Vector3(-200, 0, 0);
    }

    /// <summary>
    /// 清轩页面，直接飞BOSS
    /// </summary>
    public void QXGotoBossBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Cancels any running auto-search, then paths to the position of Tab_CSQXuanSNpc row
        // 526000 in scene 1650. On arrival, AutoPathCallBack starts auto combat.
        if (GameManager.gameManager.AutoSearch.IsAutoSearching)
        {
            GameManager.gameManager.AutoSearch.ClearData();
        }
        Tab_CSQXuanSNpc vPos = DataInstance<Tab_CSQXuanSNpc>.Instance.GetDataById(526000);
        AutoSearchPoint oPoint = new AutoSearchPoint(1650, vPos.PosX, vPos.PosZ);
        GameManager.gameManager.AutoSearch.BuildPath(oPoint, true, true, 1.5f, AutoPathCallBack);
    }

    private void SetQingXuanZhenYingBtnActive(bool b)
    {
        // Driven by Event_SetQXZhenYingBtnActive, with no scene check.
        m_QingXuanZhenYingBtn.SetActive(b);
    }

    /// <summary>
    /// 前往阵营选择
    /// </summary>
    public void QXZhenYingBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Sets DoGoCamp before requesting camp data.
        GameManager.gameManager.PlayerDataPool.CSQingXuanData.DoGoCamp = true;
        CG_BattlefieldCampData vMsg = new CG_BattlefieldCampData();
        NetworkSystem.Instance.SendMessage(vMsg);
    }
}
