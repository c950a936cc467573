/*
 * Creates and holds the game client's shared managers, helpers and player data as a singleton, and
 * drives their per-frame work. Awake builds almost everything and applies display settings.
 * InitGame later adds sound, auto-search, power saving, networking and the NPC and other-player
 * root objects, and InitManagerScript and InitAfterLoadPublicTxt run manager setup once data is
 * ready. Update, ObjUpdate and LateUpdate tick the scene, network, objects, components, UI and
 * timers; each step is gated by a UnityPlayerInvoke flag and wrapped in a profiler sample.
 * BackToLogin tears session state down through Reset and reloads the login scene. The remaining
 * methods handle the Escape key, quitting, resolution scaling, render texture quality, copy-scene
 * cooldowns and scene effects.
 */
using System;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using Games.Scene;
using Games.LogicObj;
using Shark;
using JGGame;
using GameFramework;
using Games.GlobeDefine;

public class GameManager
{
    public static Shader m_ShaderForStealth;

    private bool m_bOnLineState = true;
    private UIManager _UIManager = null;
    private ProcessInput _processInput = null;
    public bool IsLowIOS = false;
    public bool IsLowAndroid = false;
    public float m_NPCRefreshTime = 0.05f;
    /// <summary>
    /// Starting camera scale; PlayerStateChange puts the same 1.4 back, so the two values have to
    /// stay in step.
    /// </summary>
    private float m_CameraScale = 1.4f;
    private bool m_bShowShadowProjector = true;
    /// <summary>
    /// Created in Awake and created again lazily by AddCombineSmrMgrList; CheckCombineSmrMgrList
    /// prunes it in place.
    /// </summary>
    List<CombineSmrMgr> m_CombineSmrMgrList = null;

    private float _ButtonSoundVolume = 1.0f;

    public float ButtonSoundVolume
    {
        get
        {
            return _ButtonSoundVolume;
        }
        set
        {
            // The setter stores the value locally and also pushes it to GfxLogicBrige, so both
            // sides report the same volume. Awake assigns through this property so the bridge gets
            // its starting value.
            _ButtonSoundVolume = value;
            GfxLogicBrige.Instance.ButtonSoundVolume = value;
        }
    }
    public bool StarSoulSoul { get; set; }
    public bool StarSoulMySoul { get; set; }
    public bool m_bIsOpenMainChatUI = false;
    public bool BuyLadderCountCommit { get; set; }
    public float RebateRate = 0;
    public bool IsAutoCombat = false;
    public bool IsLadderMatch { get; set; }
    public bool IsSDKOnSwitchUserWhileLoading { get; set; }
    public bool TelvarelXiXianGouPanel { get; set; }
    public bool JalsaBexYiBaoPanel { get; set; }
    public bool XianShiMiaoShaPanel { get; set; }
    /// <summary>
    /// Has no backing field; every read goes straight to the stored preference, so changes made
    /// there are seen at once.
    /// </summary>
    public bool GoToAutoCombatSwitch { get { return PlayerPreferenceData.AutoCombatWhenAFK; } }
    public bool IsZhuHunFirst { get; set; }
    private SevenStarData m_SevenStarData;
    public LoginData m_LoginData = null;
    public bool IsCommonInit = false;

    private GameFramework.AssetBundleManager m_ABManager = null;
    private PreLoadManager m_PreLoadManager = null;

    private PillarLogicHelper m_PillarLogicHelper;
    public PillarLogicHelper PillarLogicHelper { get { return m_PillarLogicHelper; } }
    /// <summary>
    /// Reuses one helper instance across calls and re-runs Init with the new objects each time;
    /// after RemovePillarLogicHelper the next call builds a fresh helper.
    /// </summary>
    public void CreatePillarLogicHelper(GameObject effect1, GameObject effect2, GameObject effect3,GameObject aniObj, GameObject selfObj, GameObject targetObj)
    {
        if (m_PillarLogicHelper == null)
            m_PillarLogicHelper = new PillarLogicHelper();
        m_PillarLogicHelper.Init(effect1, effect2,effect3, aniObj, selfObj, targetObj);
    }
    public void RemovePillarLogicHelper()
    { m_PillarLogicHelper = null; }

    public SevenStarData SevenStarData
    {
        get { return m_SevenStarData; }
    }

    public LoginData LoginInfo
    {
        get { return m_LoginData; }
    }

    #region 端午节活动 相关

    /// <summary>
    /// Scene effects ticked every frame by CacheSceneEffectListUpdate and matched by table id in
    /// ShowSceneEffect, RemoveSceneEffect and ShowChiJiSceneEffect; Reset swaps in an empty list.
    /// </summary>
    private List<DymaticSceneEffect> m_CacheSceneEffectList;

    private Queue<int> m_DymaticEffectMonsterIds;
    /// <summary>
    /// -1 means no boss is set; Awake and Reset both put it back to -1.
    /// </summary>
    private int m_DymaticEffectBossId;
    private Dictionary<int, Transform> m_DymaticEffectModels;

    public List<DymaticSceneEffect> CacheSceneEffectList{get{return m_CacheSceneEffectList;}}

    public Queue<int> DymaticEffectMonsterIds{ get{return m_DymaticEffectMonsterIds;} set{m_DymaticEffectMonsterIds = value;} }

    public int DymaticEffectBossId{get{return m_DymaticEffectBossId;} set{m_DymaticEffectBossId = value;}}

    public Dictionary<int,Transform> DymaticEffectModels{get{return m_DymaticEffectModels;}}

    /// <summary>
    /// Returns null both when the dictionary has not been created and when the key is absent, so
    /// callers cannot tell those two cases apart.
    /// </summary>
    public Transform GetDymaticEffectModels(int mKey)
    {
        Transform mObj = null;
        if(m_DymaticEffectModels != null && m_DymaticEffectModels.TryGetValue(mKey,out mObj))
            return mObj;
        return null;
    }

    /// <summary>
    /// Creates the dictionary on first use. A new key is added and an existing key is overwritten,
    /// so the last value written for a key wins.
    /// </summary>
    public void SetDymaticEffectModels(int mKey,Transform mValue)
    {
        if(m_DymaticEffectModels == null)
            m_DymaticEffectModels = new Dictionary<int, Transform>();

        if(!m_DymaticEffectModels.ContainsKey(mKey))
        {
            m_DymaticEffectModels.Add(mKey,mValue);
        }
        else
        {
            m_DymaticEffectModels[mKey] = mValue;
        }
    }

    #endregion

    public static bool IsuseProfiler = false;

    public static bool IsFinishReadTables = false;
    public static bool IsPreGameTxt1Finish = false;
    public static bool IsPreGameTxt2Finish = false;
    public static bool IsPreGameTxt3Finish = false;
    public static bool IsDelayProcessMsg = false;

    public static int TipFrameCount = -1;
    /// <summary>
    /// These static initializers run once, when the type is first touched, so the environment
    /// checks are cached for the whole session. IsTiShenFu calls GfxLogicBrige.Instance at that
    /// moment, so the bridge must be usable before anything references GameManager.
    /// </summary>
    public static bool IsShowDisLog = Utils.IsShowDisLog();
    public static bool IsDEVELOPMENT_BUILD = EnvUtils.IsDEVELOPMENT_BUILD();
    public static bool IsUnity_Editor = EnvUtils.IsUnity_Editor();
    public static bool IsUNITY_IOS = EnvUtils.IsUNITY_IOS();
    public static bool IsUNITY_ANDROID = EnvUtils.IsUNITY_ANDROID();
    public static bool IsTiShenFu = GfxLogicBrige.Instance.IsTiShenFu();

    /// <summary>
    /// GameManger单件指针
    /// </summary>
    private static GameManager m_sInstance = null;
    /// <summary>
    /// Both accessors return the same static, which stays null until Awake runs; a later Awake on
    /// another object replaces it.
    /// </summary>
    public static GameManager gameManager{get{return m_sInstance;}}
    public static GameManager Instance { get { return m_sInstance; } }

    private int m_SelectRoleNum;
    public int SelectRoleNum { get { return m_SelectRoleNum; } set { m_SelectRoleNum = value; } }
    public static bool FirstVipInvestRedPoint = false;

    private bool IsShowExtGameTip = false;
    /// <summary>
    /// 当前游戏场景逻辑.(载入资源，初始化场景，销毁场景等) 可以在这个类中实现各种场景状态。例如正在载入资源，首次载入资源，已经载入资源，场景恢复等等。
    /// </summary>
    private SceneLogic m_SceneLogic = null;
    public SceneLogic SceneLogic
    {
        get { return m_SceneLogic; }
        set { m_SceneLogic = value; }
    }
    /// <summary>
    /// Set to true by the '=' key in OnApplicationBackClick; no shown code sets it back.
    /// </summary>
    public bool throwex = false;
    public bool OnLineState
    {
        get { return m_bOnLineState; }
        set { m_bOnLineState = value; }
    }

    private bool m_bShowMainPlayerServerTrace = false;
    public bool ShowMainPlayerServerTrace
    {
        set
        {
            m_bShowMainPlayerServerTrace = value;
        }
        get
        {
            return m_bShowMainPlayerServerTrace;
        }
    }

    /// <summary>
    /// 保存与战场相关资源及逻辑
    /// </summary>
    private ActiveScene m_ActiveScene = null;
    public ActiveScene ActiveScene
    {
        get{return m_ActiveScene;}
        set{m_ActiveScene = value;}
    }

    public Shark.MissionManager MissionManager;

    FriendManager m_FriendManager = null;

    GuildManager m_GuildManager = null;

    QuestionManager m_QuestionManager = null;

    MailManager m_MailManager = null;

    /// <summary>
    /// 队伍管理器
    /// </summary>
    public TeamManager m_TeamManager = null;

    AuctionManager m_AuctionManger = null;

    public EquipSetStoneManager m_EquioSetStoneManger = null;

    public EquipFusionManager m_EquipFusionManager = null;

    FuncPerManager m_FuncPerManager = null;

    AnalyzeManager m_AnalyzeManager = null;
    MarryManager m_MarryManager = null;
    ColorManager m_ColorManager = null;
    /// <summary>
    /// UP and RedPoint manager
    /// </summary>
    public UpAndRedPointManager m_UpAndRedPointManager = null;

    FuncEventManager m_FuncEventManager = null;

    RankManager m_RankManager = null;
    /// <summary>
    /// 音乐管理器
    /// </summary>
    public SoundManager m_SoundManager = null;

    CameraEffectManager m_CameraEffectManager = null;

    ProjectorManager m_ProjectorManager = null;


    /// <summary>
    /// 新手指引
    /// </summary>
    GuideManager m_GuideManager = null;

    /// <summary>
    /// 聊天管理器
    /// </summary>
    ChatManager m_ChatManager = null;
    /// <summary>
    /// 提示消息盒子管理器
    /// </summary>
    MessageTipManager m_MessageTipManager = null;
    /// <summary>
    /// 设置管理器
    /// </summary>
    public GameSettingManager m_GameSettingManager = null;

    Shark.GroupPointManager m_GroupPointsManager = null;

    AreaItemManager m_AreaItemManager = null;

    private XingYuRacingManager m_racingManager = null;

    /// <summary>
    /// 中央客户端类
    /// </summary>
    public PlayerData PlayerDataPool = null;

    private WeatherManager m_WeatherManager = null;
    public DestinyManager TheDestinyManager = null;

    public ShenWangDianManager ShenWangDianManager = null;

    public ZhanJiaManager ZhanJiaManager = null;

    public SoulPowerManager SoulPowerManager = null;
    /// <summary>
    /// 其他玩家信息池
    /// </summary>
    public OtherPlayerData m_OtherPlayerData = null;

    public OfflinePlayerData m_OfflinePlayerData = null;
    
    private AutoSearch m_AutoSearch = null;



    private PowerSavingModel m_PowerSavingModel = null;
	MissionRobot m_MissionRobot = null;
    private PhysicHelper m_PhysicHelper = null;
    private NavHelper m_NavHelper = null;
    private SceneHelper m_SceneHelper = null;
    private FrameCheck m_frameCheck = null;

    private ServerConfig m_ServerConfig = null;

    private List<ComponentBase> m_Components;
    public List<MeshControlHelper> m_MeshCtrHelpers;

    public bool IsUpdateBatteryStateNow = false;
    public bool IsSwitchAccountByUserCenter = false;
    public bool m_bChangeMeshData = true;
    public bool IsFisrtEnterGame = true;

    /// <summary>
    /// 新技能窗口相关的管理器
    /// </summary>
    public NewSkillSceneManager NewSkillManager = null;

    /// <summary>
    /// These properties return whatever instance is current. Reset replaces many managers, so a
    /// reference cached before BackToLogin still points at the discarded object.
    /// </summary>
    public FriendManager FriendManager { get { return m_FriendManager; } }
    public GuildManager GuildManager { get { return m_GuildManager; } }
    public MailManager MailManager { get { return m_MailManager; } }
    public TeamManager TeamManager { get { return m_TeamManager; } }
    public AuctionManager AuctionManager { get { return m_AuctionManger; } }
    public EquipSetStoneManager EquipSetStoneManager { get { return m_EquioSetStoneManger; } }
    public EquipFusionManager EquipFusionManager { get { return m_EquipFusionManager; } }
    public XingYuRacingManager XingYuRacingManager { get { return m_racingManager; } }
    public QuestionManager QuestionManagers { get { return m_QuestionManager; } }
    public MarryManager MarryManager { get { return m_MarryManager; } }
    public FuncPerManager FuncPerManager { get { return m_FuncPerManager; } }
    public AnalyzeManager AnalyzeManager { get { return m_AnalyzeManager; } }
    public ColorManager ColorManager { get { return m_ColorManager; } }
    public UpAndRedPointManager UpAndRedPointManager { get { return m_UpAndRedPointManager; } }
    public FuncEventManager FuncEventManager { get { return m_FuncEventManager; } }
    public RankManager RankManager { get { return m_RankManager; } }
    public SoundManager SoundManager { get { return m_SoundManager; } set { m_SoundManager = value; } }
    public ProjectorManager ProjectorManager { get { return m_ProjectorManager; } set { m_ProjectorManager = value; } }
    public GuideManager GuideManager { get { return m_GuideManager; } }
    public ChatManager ChatManager { get { return m_ChatManager; } }
    public MessageTipManager MessagtTipManager { get { return m_MessageTipManager; } }
    public GameSettingManager GameSettingManager { get { return m_GameSettingManager; } }
    public Shark.GroupPointManager GroupPointsManager { get { return m_GroupPointsManager; } }
    public AreaItemManager AreaItemManager { get { return m_AreaItemManager; } }
    public GameFramework.AssetBundleManager ABManager { get { return m_ABManager; } }
    public PreLoadManager PreLoadMgr { get { return m_PreLoadManager; } }
    public OtherPlayerData OtherPlayerData { get { return m_OtherPlayerData; } set { m_OtherPlayerData = value; } }
    public OfflinePlayerData OfflinePlayerData { get { return m_OfflinePlayerData; } set { m_OfflinePlayerData = value; } }
    public AutoSearch AutoSearch { get { return m_AutoSearch; } set { m_AutoSearch = value; } }
    public MissionRobot MissionRobot { get { return m_MissionRobot; } }
    public PowerSavingModel PowerSavingModel { get { return m_PowerSavingModel; } }
    public ServerConfig ServerCfg { get { return m_ServerConfig; } }
    public PhysicHelper PhysicHelper { get { return m_PhysicHelper; } }
    public NavHelper NavHelper { get { return m_NavHelper; } }
    public SceneHelper SceneHelper { get { return m_SceneHelper; } }

    /// <summary>
    /// 当前所在的场景ID
    /// </summary>
    public int m_RunningScene = 0;//当前场景ID
    /// <summary>
    /// Refreshed only by the RunningScene setter, and only while m_PowerSavingModel exists; writing
    /// m_RunningScene directly skips it and the bridge update.
    /// </summary>
    public Tab_SceneClass m_RunningSceneClass = null;
    public bool IsInCopyScene = false;
    public long CopySceneStartTime = 0;//进入副本场景的时间，用于正常判断玩家进入副本时间
    public bool IsCopySceneEnd = false;

    private float m_fScale = 1f;


    /// <summary>
    /// The side effects run only when the id actually changes. Assigning the same id again just
    /// stores it and touches neither the bridge nor the power-saving wait time.
    /// </summary>
    public int RunningScene
    {
        set
        {
            if(m_RunningScene != value)
            {
                GfxLogicBrige.Instance.CurSceneId = value;
                // m_PowerSavingModel is created in InitGame. Scene changes before that update the
                // bridge but leave m_RunningSceneClass and SceneWaitTime untouched.
                if(m_PowerSavingModel != null)
                {
                    m_RunningSceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(value);
                    if(m_RunningSceneClass != null)
                    {
                        // The scene table's WaitMoment becomes the power-saving wait time for this
                        // scene; a scene id with no table row keeps the previous wait time.
                        m_PowerSavingModel.SceneWaitTime = m_RunningSceneClass.WaitMoment;
                    }

                }
            }
            m_RunningScene = value;
        }
        get
        {
            return m_RunningScene;
        }
    }

    public float CameraScale
    {
        set
        {
            m_CameraScale = value;
        }
        get
        {
            return m_CameraScale;
        }
    }

    public bool ShowShadowProjector
    {
        set
        {
            m_bShowShadowProjector = value;
        }
        get
        {
            return m_bShowShadowProjector;
        }
    }

    #region NPC第一次语音标志
    private List<int> m_NPCSoundPlayedList = null;
    /// <summary>
    /// Before Awake creates the list this returns false for every id, and SetNPCSoundPlayed does
    /// nothing.
    /// </summary>
    public bool IsNPCSoundPlayed(int nRoleBaseID)
    {
        return m_NPCSoundPlayedList != null && m_NPCSoundPlayedList.Contains(nRoleBaseID);
    }
    public void SetNPCSoundPlayed(int nRoleBaseID)
    {
        // The Contains check keeps each role id in the list only once; PlayerStateChange and Reset
        // empty the list, so first-time sounds can play again after them.
        if(m_NPCSoundPlayedList != null && !m_NPCSoundPlayedList.Contains(nRoleBaseID))
        {
            m_NPCSoundPlayedList.Add(nRoleBaseID);
        }    
    }
    public void ClearNPCSoundPlayedList()
    {
        if(m_NPCSoundPlayedList != null)
        {
            m_NPCSoundPlayedList.Clear();
        }
    }
    #endregion

    /// <summary>
    /// Lowest screen height in pixels that setDesignContentScale will scale down to.
    /// </summary>
    private const int MinHeight = 720;

    /// <summary>
    /// Builds the whole manager graph in one pass and registers the singleton first, so
    /// constructors that read GameManager.Instance find it. The display calls at the end depend on
    /// PlayerPreferenceData.Init having run earlier in the method.
    /// </summary>
    public void Awake()
    {
        IsuseProfiler = EnvUtils.IsUseProfiler();
        m_sInstance = this;

        _UIManager = new UIManager();
        _UIManager.Awake();

       
        m_PreLoadManager = new PreLoadManager();
        // The asset bundle and camera effect managers are taken from the bridge rather than
        // created here. m_ABManager must be assigned before the IsABMod change below, which would
        // otherwise hit null.
        m_ABManager = GfxLogicBrige.Instance.ABManager;
        m_CameraEffectManager = GfxLogicBrige.Instance.CameraEffectManager;
        
        // In the editor, asset bundle mode stays on only when EDITOR_ABMOD is enabled.
        if(EnvUtils.IsUnity_Editor() && !EnvUtils.IsEDITOR_ABMOD())
        {
            m_ABManager.IsABMod = false;
        }

        m_LoginData = new LoginData();
        ///////////////////////////////////////////////////
        //初始化ActiveScene
        m_ActiveScene = new ActiveScene();
        ///////////////////////////////////////////////////
        //任务系统


        MissionManager = new MissionManager();

        ///////////////////////////////////////////////////
        //初始化好友管理器
        m_FriendManager = new FriendManager();

        ///////////////////////////////////////////////////
        //初始化帮派管理器
        m_GuildManager = new GuildManager();
        
        ///////////////////////////////////////////////////
        //初始化邮件系统
        m_MailManager = new MailManager();

        //初始化拍卖行系统

        m_AuctionManger = new AuctionManager();

        //初始化装备镶嵌管理器
        m_EquioSetStoneManger = new EquipSetStoneManager();

        //初始化装备合成管理器
        m_EquipFusionManager = new EquipFusionManager();

        ///////////////////////////////////////////////////
        
        //初始化答题系统

       m_QuestionManager = new QuestionManager();

        //初始化结婚系统

        m_MarryManager = new MarryManager();

        //初始化功能开放条件+脚本
        m_FuncPerManager = new FuncPerManager();

        ///////////////////////////////////////////////////
        
        //初始化统计系统

       m_AnalyzeManager = new AnalyzeManager();

        //初始化颜色系统
        m_ColorManager = new ColorManager();
        

        ////////////////////////////////////////////////
        /// 初始化玩家红点管理器 
        m_UpAndRedPointManager = new UpAndRedPointManager();

        ////////////////////////////////////////////////
        /// 初始化排行榜管理器
        m_RankManager = new RankManager();

        ////////////////////////////////////////////////
        /// 初始化队伍管理器
        m_TeamManager = new TeamManager();

        //初始化新手指引管理器
        m_GuideManager = new GuideManager();

        //初始化聊天管理器
        m_ChatManager = new ChatManager();

        //初始化提示盒子管理器
        m_MessageTipManager = new MessageTipManager();

        //初始化事件管理器
        m_FuncEventManager = new FuncEventManager();

        //初始化游戏设置管理器
        m_GameSettingManager = new GameSettingManager();
        ////初始化分组坐标管理器
        m_GroupPointsManager = new Shark.GroupPointManager();

        ////初始化区域物品管理器
        m_AreaItemManager = new AreaItemManager();

        
        ////////////////////////////////////////////////////
        // 初始化节点
        PlayerDataPool = new PlayerData();
        m_OtherPlayerData = new OtherPlayerData();
        // CleanUp runs straight after construction; Reset repeats the same pair, so both start
        // from an emptied pool.
        m_OtherPlayerData.CleanUp();
        m_OfflinePlayerData = new OfflinePlayerData();


        m_NPCSoundPlayedList = new List<int>();

        m_CacheSceneEffectList = new List<DymaticSceneEffect>();
        m_DymaticEffectMonsterIds = new Queue<int>();
        m_racingManager = new XingYuRacingManager();
        // -1 marks that no boss is set.
        m_DymaticEffectBossId = -1;
        m_DymaticEffectModels = new Dictionary<int, Transform>();
        
        m_WeatherManager = new WeatherManager();
        
        m_PhysicHelper = new PhysicHelper();
        m_NavHelper = new NavHelper();
        m_SceneHelper = new SceneHelper();

        IsZhuHunFirst = true;

        m_ServerConfig = new ServerConfig();
        _processInput = new ProcessInput();

        // Passes false to the speech SDK setup; the flag's meaning lives in the connector.
        SpeechRecogConnector.initSDK(false);
        GlobalVariables.Instance.IsClient = true;

        // AddComponentBase and RemoveComponentBase use this list without a null check, so no
        // component may register before this line.
        m_Components = new List<ComponentBase>();
        m_MeshCtrHelpers = new List<MeshControlHelper>();
        m_CombineSmrMgrList = new List<CombineSmrMgr>();

        // Must run before setDesignContentScale and ResetRenderTexture below, which read
        // GameFrameQuality and SettingTexture from these preferences.
        PlayerPreferenceData.Init();

        TheDestinyManager = new DestinyManager();

        ShenWangDianManager = new ShenWangDianManager();

        ZhanJiaManager = new ZhanJiaManager();

        m_SevenStarData = new SevenStarData();
        SoulPowerManager = new SoulPowerManager();
        NewSkillManager = new NewSkillSceneManager();

        // Goes through the property so the bridge also receives 1.0.
        ButtonSoundVolume = 1.0f;
        //禁止屏幕休眠
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        //For GUI输入，将输入的完成模式设为开
        Input.imeCompositionMode = IMECompositionMode.On;

        // Hands a delegate to UIAnchor so it asks this check each time instead of caching a value.
        UIAnchor.checkExternScreenNotLimit = Utils.IsExternScreenNotLimit;
        setDesignContentScale();

        ResetRenderTexture(PlayerPreferenceData.SettingTexture);
        // Start is called by hand at the end of Awake; it only sets the low-end iOS flags.
        Start();
    }

    /// <summary>
    /// Rebuilds the per-account managers and clears session flags so a fresh login starts clean.
    /// QuestionManager, GroupPointsManager, AreaItemManager, WeatherManager, the helpers,
    /// ServerConfig and the UI manager are not recreated and keep their Awake instances.
    /// </summary>
    public void Reset()
    {
        ///////////////////////////////////////////////////
        //初始化ActiveScene
        m_ActiveScene = new ActiveScene();
        ///////////////////////////////////////////////////
        //设置游戏系统
       
       MissionManager= new MissionManager();

        ///////////////////////////////////////////////////
        //初始化好友管理器
        m_FriendManager = new FriendManager();

        ///////////////////////////////////////////////////
        //初始化帮派管理器
        m_GuildManager = new GuildManager();

        ///////////////////////////////////////////////////
        //初始化邮件系统
        m_MailManager = new MailManager();

        //初始化拍卖行系统

        m_AuctionManger = new AuctionManager();

        //初始化结婚系统

        m_MarryManager = new MarryManager();

        //初始化装备镶嵌管理器
        m_EquioSetStoneManger = new EquipSetStoneManager();

        //初始化装备合成管理器
        m_EquipFusionManager = new EquipFusionManager();

        //初始化功能开放条件+脚本

        m_FuncPerManager = new FuncPerManager();

        //初始化颜色系统
        m_ColorManager = new ColorManager();       
        ////////////////////////////////////////////////
        /// 初始化玩家红点管理器 
        m_UpAndRedPointManager = new UpAndRedPointManager();

        ////////////////////////////////////////////////
        /// 初始化排行榜管理器
        m_RankManager = new RankManager();

        ////////////////////////////////////////////////
        /// 初始化队伍管理器
        m_TeamManager = new TeamManager();

        //初始化新手指引管理器
        m_GuideManager = new GuideManager();

        //初始化聊天管理器
        m_ChatManager = new ChatManager();

        //初始化提示盒子管理器
        m_MessageTipManager = new MessageTipManager();

        //初始化事件管理器
        m_FuncEventManager = new FuncEventManager();

        //初始化游戏设置管理器
        m_GameSettingManager = new GameSettingManager();

        ////////////////////////////////////////////////////
        // 初始化节点
        PlayerDataPool = new PlayerData();
        m_OtherPlayerData = new OtherPlayerData();
        m_OtherPlayerData.CleanUp();
        m_OfflinePlayerData = new OfflinePlayerData();


        m_NPCSoundPlayedList = new List<int>();
        //初始化统计系统

       m_AnalyzeManager = new AnalyzeManager();

        //端午节活动
        m_CacheSceneEffectList = new List<DymaticSceneEffect>();
        m_racingManager = new XingYuRacingManager();
        // Uses Clear rather than new, so these collections must already exist; Awake creates them.
        m_DymaticEffectMonsterIds.Clear();
        m_DymaticEffectBossId = -1;
        DymaticEffectModels.Clear();

        IsZhuHunFirst = true;

        // Re-runs the same setup as InitManagerScript and InitAfterLoadPublicTxt, in a different
        // order and without Utils.InitCommonStr, against the managers just created above.
        AnalyzeManager.InitLogics();
        GuideManager.InitGuide();
        GameSettingManager.Init();
        m_ColorManager.InitColor();
        FuncPerManager.InitFuncPerManager();
        Singleton<FittingManager>.Instance.CleanUp();

        IsAutoCombat = false;
        // AutoSearch is created in InitGame, so Reset needs InitGame to have run first or this
        // line throws.
        AutoSearch.IsAutoSearching = false;
        IsUpdateBatteryStateNow = false;
        IsSwitchAccountByUserCenter = false;
        FirstVipInvestRedPoint = false;
        ResetRenderTexture(PlayerPreferenceData.SettingTexture);
        BuyLadderCountCommit = false;
        IsLadderMatch = false;
        IsSDKOnSwitchUserWhileLoading = false;
        TelvarelXiXianGouPanel = false;
        JalsaBexYiBaoPanel = false;
        // Static, so it is shared across instances and cleared only here.
        PeiShiOpRedPoint = false;

        TheDestinyManager = new DestinyManager();

        ShenWangDianManager = new ShenWangDianManager();

        ZhanJiaManager = new ZhanJiaManager();
        m_SevenStarData = new SevenStarData();
        SoulPowerManager = new SoulPowerManager();
        XianShiMiaoShaPanel = false;
    }
  
    public bool IsNewCharacter = false;

    /// <summary>
    /// 回到登陆页面
    /// </summary>
    public void BackToLogin()
    {
        // Setting this flag comes before NetworkSystem.Instance.Reset below, so the reset runs
        // with it already on.
        NetworkSystem.Instance.IsTrytoResetClient = true;

        Utils.StopSceneMusic();

        GameManager.gameManager.m_bChangeMeshData = true;
        GameManager.gameManager.IsFisrtEnterGame = true;

        // The network reset runs on both paths below, before the code decides whether a full
        // teardown is needed.
        NetworkSystem.Instance.Reset(true);

        // Outside the editor and PC logic, the channel SDK's logged-in flag is cleared so the next
        // login goes through it again.
        if (!EnvUtils.IsUnity_Editor() && !EnvUtils.IsPCLogic())
            ChanConnector.s_IsLogined = false;

        // 关闭血条特效
        CEventManager.Instance.FireEvent(EEventType.Event_CloseHpEffect);
        CEventManager.Instance.FireEvent(EEventType.Event_StopAcRedBagEffect);

        // When the login UI already exists, the client is taken to be at the login screen and no
        // teardown is done.
        if (UIManager.GetUIByUIInfo(UIInfo.UILoginInfo))
        {
            // The connection-failure window that asked for it goes; the login UI stays alone.
            UIManager.CloseUI(UIInfo.ConnectOffLink);
            // Switching accounts from the user centre consumes the flag here and starts a fresh
            // SDK login.
            if (IsSwitchAccountByUserCenter)
            {
                IsSwitchAccountByUserCenter = false;
                
                CEventManager.Instance.FireEvent(EEventType.Event_StartSDKLogin);
            }
        }
        else
        {            
            //  处理对象管理器
            Singleton<ObjManager>.Instance.OnBackToLogin();
            //  处理组件工厂
            ComponentFactory.Inst.RemoveAll();
            //  物品工厂不处理
            //  停止消息
            NetworkSystem.Instance.CanProcessMsg = false;
            // Message processing is stopped and the queue emptied before Reset, so no queued
            // packet is dispatched into the rebuilt managers.
            NetworkSystem.Instance.ClearQueuedMsg();

            // Reset comes after the object and component factories are emptied and before the UI
            // reset and the login scene load.
            Reset();
            //  UI管理器
            UIManager.Instance().Reset();
            //重置位置
            UnityInvoke.Instance.gameObject.transform.position = new Vector3(0.0f,0.0f,0.0f);

            // The tip manager is cleaned after the scene load is requested; ChanConnector is told
            // last that the return to login is complete.
            LoadingWindow.LoadScene(Games.GlobeDefine.GameDefine_Globe.SCENE_DEFINE.SCENE_LOGIN);
            m_MessageTipManager.CleanUp();

            ChanConnector.OnBackToLoginEnd();
        }
    }

    /// <summary>
    /// Maps the stored preference to a frame cap: 0 gives 30, 1 gives 60, 2 gives -1, which in
    /// Unity means the platform default. Any other value leaves the current cap unchanged.
    /// </summary>
    void SetFps()
    {
        switch (PlayerPreferenceData.SettingFps)
        {
            case 0:
                Application.targetFrameRate = 30;
                break;
            case 1:
                Application.targetFrameRate = 60;
                break;
            case 2:
                Application.targetFrameRate = -1;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// On low-end iOS devices it marks the flag and turns off the shadow projector.
    /// </summary>
    void Start()

    {
        if(EnvUtils.IsLowiOS())
        {
            IsLowIOS = true;
            ShowShadowProjector = false;
        }
    }


    /// <summary>
    /// Sends the client version, device model and device name once per GameManager instance. The
    /// flag is set only after SendMessage, and Reset does not clear it.
    /// </summary>
    public void SendBossHouTaiMessage()
    {
        if (IsSendHouTaiMessage == true)
            return;

        CG_SynchronizeInformation msg = new CG_SynchronizeInformation();
        msg.ClientVersion = GfxLogicBrige.Instance.GetClientVersion();
        msg.ModelInformation = SystemInfo.deviceModel;
        msg.DeviceInformation = SystemInfo.deviceName;
        NetworkSystem.Instance.SendMessage(msg);
        IsSendHouTaiMessage = true;
    }
    private bool IsSendHouTaiMessage = false;

    public void PreUpdate()
    {
     
    }

    //是否第一次弹出购买tip
    public static bool PeiShiOpRedPoint = false;

    /// <summary>
    /// Always false, so every gated step in the update methods depends only on its
    /// UnityPlayerInvoke flag. Returning true would run all of them regardless of those flags.
    /// </summary>
    bool IsForceUpdate()
    {
        return false;
    }
    /// <summary>
    /// Runs ObjUpdate first, so scene, network and object work for the frame is done before UI,
    /// timers, red points and the frame check.
    /// </summary>
    public void Update()
    {
        ObjUpdate();

        // Each BeginSample must be matched by EndSample even when its gate is false; that is why
        // the pairs wrap the conditions rather than the calls.
        Utils.BeginSample("UIManager.Update()");
        if((IsForceUpdate() || UnityPlayerInvoke.IsUIUpdate)&& _UIManager!=null )
            _UIManager.Update();
        Utils.EndSample();
        Utils.BeginSample("TimerManager.Inst.Update()");
        if (IsForceUpdate() || UnityPlayerInvoke.TimerCheck)
            TimerManager.Inst.Update();
        Utils.EndSample();
        Utils.BeginSample("m_UpAndRedPointManager.Update()");
        // Red points are updated only after tables are read, since IsFinishReadTables is the
        // static set elsewhere.
        if ((IsForceUpdate() || UnityPlayerInvoke.IsRedUpdate) && m_UpAndRedPointManager != null&&IsFinishReadTables)
            m_UpAndRedPointManager.Update();
        Utils.EndSample();
        Utils.BeginSample("m_frameCheck.Update()");
        if ((IsForceUpdate() || UnityPlayerInvoke.IsFrameCheck) && m_frameCheck != null)
            m_frameCheck.Update();
        Utils.EndSample();
    }
    public static bool IsShowMain = true;

    /// <summary>
    /// 对象更新
    /// </summary>
    public void ObjUpdate()
    {
        // The order matters: the active scene updates first, then network messages are ticked,
        // then objects and components react in the same frame.
        Utils.BeginSample("m_ActiveScene.Update()");
        if ((IsForceUpdate() || UnityPlayerInvoke.IsActiveScene)&& m_ActiveScene!=null)
            m_ActiveScene.Update();
        Utils.EndSample();
        Utils.BeginSample("CacheSceneEffectListUpdate");
        // Cached scene effects tick only while an active scene exists, though the list itself does
        // not depend on it.
        if ((IsForceUpdate() || UnityPlayerInvoke.CacheSEUPdate) && m_ActiveScene != null)
            CacheSceneEffectListUpdate();
        Utils.EndSample();
        Utils.BeginSample("NetworkSystem.Instance.Tick()");
        if (IsForceUpdate() || UnityPlayerInvoke.IsNetworkTick)
            NetworkSystem.Instance.Tick();
        Utils.EndSample();

        Utils.BeginSample("ObjFactory.Inst.ObjUpdate()");
        if (IsForceUpdate() || UnityPlayerInvoke.IsObjUpdate)
            ObjFactory.Inst.ObjUpdate();
        Utils.EndSample();

        Utils.BeginSample("ComponentsUpdate()");
        if (IsForceUpdate() || UnityPlayerInvoke.CmpUPdate)
            ComponentsUpdate();
        Utils.EndSample();

        Utils.BeginSample("EffectManager.Instance.Update()");
        if (IsForceUpdate() || UnityPlayerInvoke.IsEffectManager)
            EffectManager.Instance.Update();
        Utils.EndSample();

        Utils.BeginSample("PlayerDataPool.UpdateMiniMapAutoPathing()");
        if ((IsForceUpdate() || UnityPlayerInvoke.IsMapAutoPath) && PlayerDataPool != null)
            PlayerDataPool.UpdateMiniMapAutoPathing();
        Utils.EndSample();

        Utils.BeginSample("OnApplicationBackClick");
        if (IsForceUpdate() || UnityPlayerInvoke.AppBackCheck)
            OnApplicationBackClick();
        Utils.EndSample();
        Utils.BeginSample("m_WeatherManager.FixedUpdate()");
        if ((IsForceUpdate() || UnityPlayerInvoke.IsWeatherUpdate) && m_WeatherManager != null)
            m_WeatherManager.FixedUpdate();
        Utils.EndSample();
        Utils.BeginSample("m_MissionRobot.FixedUpdate()");
        if ((IsForceUpdate() || UnityPlayerInvoke.IsMissionUpdate) && m_MissionRobot != null)
            m_MissionRobot.FixedUpdate();
        Utils.EndSample();
        Utils.BeginSample("m_AutoSearch.Update()");
        if ((IsForceUpdate() || UnityPlayerInvoke.IsAutoPath) && m_AutoSearch != null)
            m_AutoSearch.Update();
        Utils.EndSample();
        Utils.BeginSample("_processInput.Update()");
        if (IsForceUpdate() || UnityPlayerInvoke.IsProcessInput && _processInput != null)
            _processInput.Update();
        Utils.EndSample();
        Utils.BeginSample("m_SoundManager.FixedUpdate()");
        if ((IsForceUpdate() || UnityPlayerInvoke.IsSoundUpdate) && m_SoundManager != null)
            m_SoundManager.FixedUpdate();
        Utils.EndSample();
        Utils.BeginSample("DelayOnItemDelete");
        // Debounces the item-deleted event: OnItemDelete sets a deadline 3 s ahead and each new
        // call pushes it back. Example: calls at 10.0 and 11.5 set the deadline to 14.5, and one
        // event fires on the first frame after that.
        if ((IsForceUpdate() || UnityPlayerInvoke.DelayOnItemDel) && m_fDelayOnItemDel > 0)
        {
            if (m_fDelayOnItemDel < Time.time)
            {
                // The deadline is cleared before the inner IsDelaItemDel check, so when that flag
                // is off this pending event is not retried on later frames.
                m_fDelayOnItemDel = -1;
                if (IsForceUpdate() || UnityPlayerInvoke.IsDelaItemDel)
                    DelayOnItemDelete();
            }
        }
        Utils.EndSample();
        Utils.BeginSample("DelayOnItemAdd");
        // Same 3-second debounce for item adds, without the inner flag check; the deadline is
        // reset to -1 before firing so the event fires once.
        if ((IsForceUpdate() || UnityPlayerInvoke.DelayOnItemAdd) && m_fDelayOnItemAdd > 0)
        { 
            if (m_fDelayOnItemAdd < Time.time)
            {
                m_fDelayOnItemAdd = -1;

                DelayOnItemAdd();
            }
        }
        Utils.EndSample();
        Utils.BeginSample("_MobaiCheck.Update()");
        // These checkers exist only after CreateKingCheckObj or CreateWuhunCheckObj, so their
        // ticks are skipped until then.
        if ((IsForceUpdate() || UnityPlayerInvoke.MoBaiCheck) && _MobaiCheck != null)
            _MobaiCheck.Update();
        Utils.EndSample();
        Utils.BeginSample("WuhunCheck.Update()");
        if ((IsForceUpdate() || UnityPlayerInvoke.IsWuhunCheck) && WuhunCheck != null)
            WuhunCheck.Update();
        Utils.EndSample();
    }

    /// <summary>
    /// The camera updates first, then object late updates, the active scene and the object pool.
    /// The skill red point, chat and card game updates after them run every frame with no flag or
    /// null check, so PlayerDataPool and ChatManager must exist.
    /// </summary>
    public void LateUpdate()
    {

        Utils.BeginSample("CameraLogic.Instance.DoLateUpdate()");
        if (IsForceUpdate() || UnityPlayerInvoke.IsCameraLateUpdate)
        CameraLogic.Instance.DoLateUpdate();
        Utils.EndSample();
        Utils.BeginSample("ObjManager.LateUpdateObj");
        if (IsForceUpdate() || UnityPlayerInvoke.ObjLateUpdate)
        Singleton<ObjManager>.Instance.LateUpdateObj();
        Utils.EndSample();
        Utils.BeginSample("m_ActiveScene.LateUpdate()");
        if ((IsForceUpdate() || UnityPlayerInvoke.ActSceneLateUpdate)&& m_ActiveScene != null)
            m_ActiveScene.LateUpdate();
        Utils.EndSample();

        Utils.BeginSample("GameObjPool.Update");
        if (IsForceUpdate() || UnityPlayerInvoke.IsPoolUpdate)
            Singleton<GameObjPool>.Instance.Update();
        Utils.EndSample();


        Utils.BeginSample("SkillRedPointManager.Update()");
        gameManager.PlayerDataPool.SkillRedPointManager.Update();
        Utils.EndSample();

        Utils.BeginSample("ChatManager.Update()");
        gameManager.ChatManager.Update();
        Utils.EndSample();

        Utils.BeginSample("CardGameData.Update()");
        gameManager.PlayerDataPool.CardGameData.Update();
        Utils.EndSample();
        
        DotUtil.Inst.Update();

        // With the new TiShen3 mode on, 3D camera mode is switched off on every late update, so it
        // cannot stay on.
        if (Utils.IsNewTiShen3()&& CameraLogic.Is3DMode )
        {
            CameraLogic.Set3DMode(false);
        }
    }

    /// <summary>
    /// Hands off to the object and component factories to release instances that are no longer in
    /// use.
    /// </summary>
    public void CheckAndCleanUnUseObj()
    {
        ObjFactory.ReleaseUnUseObj();

        ComponentFactory.ReleaseUnuseObj();
    }

    /// <summary>
    /// Walks by index and skips null slots, so a cleared entry does not stop the other effects.
    /// </summary>
    void CacheSceneEffectListUpdate()
    {
        if(m_CacheSceneEffectList != null)
        {
            for (int i = 0; i < m_CacheSceneEffectList.Count; i++)
            {
                DymaticSceneEffect mDymaticSceneEffect = m_CacheSceneEffectList[i];
                if (mDymaticSceneEffect != null)
                {
                    mDymaticSceneEffect.MyUpdate();
                }
            }
        }
        
    }

    /// <summary>
    /// Count is read on every pass, so a component appended during a ProcessUpdate call is also
    /// processed in this same pass.
    /// </summary>
    void ComponentsUpdate()
    {
        if(m_Components != null)
        {
            for (int i = 0; i < m_Components.Count; ++i)
            {
                ComponentBase Comp = m_Components[i];
                if (Comp != null)
                {
                    {
                        Comp.ProcessUpdate();
                    }
                }
            }
        }
        
    }

    /// <summary>
    /// Adding the same component twice is ignored. IsObj is set only when it is actually added to
    /// the list.
    /// </summary>
    public void AddComponentBase<T>(T comp) where T : ComponentBase
    {
        if (!m_Components.Contains(comp))
        {
            m_Components.Add(comp);
            comp.IsObj = true;
        }
    }

    /// <summary>
    /// Removing a component that is not in the list is a no-op.
    /// </summary>
    public void RemoveComponentBase<T>(T comp) where T : ComponentBase
    {
        m_Components.Remove(comp);
    }


    /// <summary>
    /// Clears the main player's data pool and damage boards, puts the camera scale back to its
    /// starting 1.4, and forgets which NPC sounds have played.
    /// </summary>
    public void PlayerStateChange()
    {
        gameManager.PlayerDataPool.CleanUp();
     
        DamageBoardManager.ClearDamageDictionary();

        m_CameraScale = 1.4f;
        ClearNPCSoundPlayedList();
    }

    /// <summary>
    /// 场景切换前调用
    /// </summary>
    public void BeforeChangeScene()
    {
        // The object manager is told about the scene change before the main player is flagged and
        // cleared, then group points, area items and damage boards are dropped.
        Singleton<ObjManager>.Instance.OnChaneScene();

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.GetInstance().MainPlayer;
        if (mainPlayer != null)
        {
            // The change-scene flag is set before Clear, so the player's own cleanup sees it.
            mainPlayer.m_IsChangeScene = true;
            mainPlayer.Clear();
        }
        gameManager.GroupPointsManager.ClearSceneGroupPoint();
        this.AreaItemManager.ClearAreaItem();
        DamageBoardManager.ClearDamageDictionary();
    }

    /// <summary>
    /// Second setup stage that needs a host GameObject: it adds the PowerSavingModel component to
    /// it and parents the NPC and other-player roots under it.
    /// </summary>
    public void InitGame(GameObject gameObject)
    {
        // Runs only while GlobeVar.s_FirstInitGame is true; this method does not clear that flag
        // itself.
        if (!GlobeVar.s_FirstInitGame)
            return;

        ///声音管理器
        m_SoundManager = new SoundManager();
        m_SoundManager.Awake();

        // Hands the bridge a delegate to the new sound manager's volume getter, so graphics-side
        // code can read volumes.
        GfxLogicBrige.Instance.GetSoundVolume = m_SoundManager.GetSoundVolume;

        m_AutoSearch = new AutoSearch();

        m_MissionRobot = new MissionRobot();
        m_MissionRobot.Start();


        // Once this component exists, the RunningScene setter begins applying each scene's
        // WaitMoment.
        m_PowerSavingModel = gameObject.AddComponent<PowerSavingModel>();

        m_frameCheck = new FrameCheck();
        m_frameCheck.Awake();

        // Networking is initialised after the sound, search, mission and frame-check helpers are
        // in place.
        NetworkSystem.Instance.Init();

        if (EnvUtils.IsUnity_Editor())
        {
            // In the editor, common-project log output goes to ClientLog and from there to
            // LogModule.DebugLog.
            LogForCommonProj.SetOutput(ClientLog);
        }

        GfxEventHandler.RegistEvent();

        // A failed load is logged and the root stays null; the other root is still attempted.
        NpcRootPrefab = ResourceManager.InstantiateResource("Prefab/Logic/NPCRoot", "npcrootprefab") as GameObject;

        if (NpcRootPrefab != null)
        {
            NpcRootPrefab.transform.parent = gameObject.transform;
            // Both roots sit at local (5000, 5000, 5000) under the host object.
            NpcRootPrefab.transform.localPosition = new Vector3(5000, 5000, 5000);
        }else
            LogModule.ErrorLog("NpcRootPrefab is null");

        OtherPlayerRootPrefab = ResourceManager.InstantiateResource("Prefab/Logic/OtherPlayerRoot", "otherplayerrootprefab") as GameObject;

        if (OtherPlayerRootPrefab != null)
        {
            OtherPlayerRootPrefab.transform.parent = gameObject.transform;
            OtherPlayerRootPrefab.transform.localPosition = new Vector3(5000, 5000, 5000);
        }else
            LogModule.ErrorLog("OtherPlayerRootPrefab is null");
    }

    public static GameObject NpcRootPrefab = null;
    public static GameObject OtherPlayerRootPrefab = null;
    /// <summary>
    /// Common strings, game settings, colours and analytics logic are set up together here; Reset
    /// repeats the last three but not InitCommonStr.
    /// </summary>
    public void InitManagerScript()
    {
        Utils.InitCommonStr();
        GameSettingManager.Init();
        m_ColorManager.InitColor();
        AnalyzeManager.InitLogics();
    }

    /// <summary>
    /// Guide and function-permission setup run separately from InitManagerScript; Reset runs both
    /// after rebuilding those managers.
    /// </summary>
    public void InitAfterLoadPublicTxt()
    {
        GuideManager.InitGuide();
        FuncPerManager.InitFuncPerManager();
    }


    /// <summary>
    /// 来至客户的日志
    /// </summary>
    /// <param name="strLog"></param>
    void ClientLog(string strLog)
    {
        LogModule.DebugLog(strLog);
    }

    public void OnApplicationQuit()
    {
        // Log files are deleted first; the resource data tables are flushed only when their
        // collection flags are on, and the resource path record is always flushed.
        LogToFile.DelAll();

        // 显示019 资源过程中数据记录
        if (Utils.IsCollectLostData())
        {
            ResourceManager.FlushLostDataTbToFile();
        }
        // 显示020 资源过程中数据记忆
        if (Utils.IsCollectDataTb())
        {
            ResourceManager.FlushCollectDataTypeTbToFile();
        }

        // 显示39记录 当前机型资源 相对路径-绝对路径的记录
        ResTool.FlushResToFile();
    }

    /// <summary>
    /// A scene with no table row counts as not a copy map.
    /// </summary>
    public bool CheckIsSceneCopyMap()
    {
        Tab_SceneClass data = DataInstance<Tab_SceneClass>.Instance.GetDataById(RunningScene);
        if (data == null)
            return false;

        //挑战斩仙台判断
        if (data.SceneID == 105 || data.SceneID == 106)
        {
            // Scenes 105 and 106 are excluded before the type test, so they return false whatever
            // their Type.
            return false;
        }
        else if (data.Type == 2 || data.Type == 4)
        {
            // Only scene Types 2 and 4 count as copy maps; every other type returns false.
            return true;
        }
        return false;
    }
    /// <summary>
    /// 判断挂机设置是否开启
    /// </summary>
    /// <param name="eType">各种类型挂机设置</param>
    /// <returns></returns>
    public bool IsGuaJiOpen(EGuaJiGameSetType eType)
    {
        // The auto-combat settings live in one mission-data integer used as a bit field; the
        // enum's integer value selects which bit GetBitFlag reads.
        int value = MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_AutocombatSet);
        return BitOperator.GetBitFlag(value, (int)eType);
    }


    #region 适配
    /// <summary>
    /// Native resolution captured once, on the first Android call, so later calls scale from the
    /// real screen size rather than from an already reduced one.
    /// </summary>
    int m_OriginalWidth = 0;
    int m_OriginalHeight = 0;

    /// <summary>
    /// 设置设计稿尺寸比例
    /// </summary>
    public void setDesignContentScale()
    {
        // Does nothing on other platforms.
        if (EnvUtils.IsUNITY_ANDROID())
        {
            if (m_OriginalHeight == 0)
            {
                m_OriginalWidth = Screen.currentResolution.width;
                m_OriginalHeight = Screen.currentResolution.height;
            }
            float f = 1;
            // VeryHigh 1.0, High 0.9, Medium 0.8, Low 0.7. Any other setting keeps f at 1.
            switch ((EGameQualitySetting)PlayerPreferenceData.GameFrameQuality)
            {
                case EGameQualitySetting.VeryHigh:
                    f = 1f;
                    break;
                case EGameQualitySetting.High:
                    f = 0.9f;
                    break;
                case EGameQualitySetting.Medium:
                    f = 0.8f;
                    break;
                case EGameQualitySetting.Low:
                    f = 0.7f;
                    break;
            }
            // Skips work when the requested factor equals the current one. Since m_fScale starts
            // at 1, a VeryHigh setting on the first call never calls SetResolution.
            if (m_fScale == f) return;
            //切换画质，会设置m_fscale、适配后原高
            //当原高 * 缩放倍数 低于设计稿720时就强制调整缩放比例
            //暂时规避：缩放倍数低的时候高度低于720的问题（芒果机 1280X800）
            if (f * m_OriginalHeight < MinHeight)
            {
                // Raises the factor so the height reaches 720. Example: on 1280x800 with Low, 0.7
                // * 800 = 560 < 720, so the scale becomes 720 / 800 = 0.9. It is capped at 1 for
                // screens shorter than 720.
                m_fScale = (float)(MinHeight) / m_OriginalHeight;
                if (m_fScale > 1) m_fScale = 1;
            }
            else
            {
                m_fScale = f;
            }
            // Continuing the example, 1280 * 0.9 = 1152 and 800 * 0.9 = 720, giving 1152x720 full
            // screen. Truncating to int can drop a fraction of a pixel.
            int width = (int)(m_OriginalWidth * m_fScale);
            int height = (int)(m_OriginalHeight * m_fScale);
            // Guards against a zero size, for example if the native resolution read back as zero.
            if (width > 0 && height > 0)
            {
                Screen.SetResolution(width, height, true);
            }

        }

    }
    #endregion

    /// <summary>
    /// Polls keys every frame from ObjUpdate. Debug shortcuts come first, then Escape, which on
    /// Android or in the editor runs a priority chain where each handled case returns, so one press
    /// does one thing.
    /// </summary>
    void OnApplicationBackClick()
    {
        // The '=' shortcut works only in the editor or for a custom account.
        if ((EnvUtils.IsUnity_Editor() || EnvUtils.IsCustomAccout()) && Input.GetKeyDown(KeyCode.Equals))
        {
            throwex = true;
        }

        // LeftShift+7 shows the UI frame overlay and logs whether the network is connected;
        // LeftShift+8 logs the asset bundle download info.
        if (Input.GetKey(KeyCode.LeftShift) && Input.GetKeyDown(KeyCode.Alpha7))
        {
            gameManager.ShowUIFrame();
            Debug.LogError(string.Format("Gamemanger Alpha7 {0}",NetworkSystem.Instance.IsConnected));
        }

        if (Input.GetKey(KeyCode.LeftShift) && Input.GetKeyDown(KeyCode.Alpha8))
        {
            string ddd = YGame.Inst.GetInDLABInfo();
            Debug.LogError("###YGAMEINDLINFO " + ddd);
        }


        if ((IsUNITY_ANDROID || IsUnity_Editor) && Input.GetKeyDown(KeyCode.Escape))
        {
            // Open tip UIs are closed first, unless the exit prompt flag is set.
            if (!IsShowExtGameTip && UIManager.CheckIsHasTipUI())
            {
                UIManager.CloseAllTipUI();
            }else if(gameManager.PlayerDataPool.IsChatRoomShot)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_CloseChatPanel_Shot);
                IsShowExtGameTip = false;
            }
            else
            {
                // The id of the topmost UI decides what Escape closes.
                int currentUiId = UIManager.Instance().m_CurUIId;
                //根据不同的情况做处理
                if(gameManager.RunningScene == 0)
                {
                    // With scene 0 running and UI 31 on top, Escape first closes the placard if it
                    // is showing, otherwise the server list if it is shown.
                    if(currentUiId == 31)
                    {
                        if (PlacardUI.inst != null && PlacardUI.inst.gameObject.activeSelf)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_ClosePlacard);
                            return;
                        }
                        if (LoginUI.IsShowSvrLst)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_CloseServerUI);
                            return;
                        }
                    }
                    // With UI 90 on top, Escape resets the network, shows the login UI again and
                    // clears the chosen hair and clothing ids to -1.
                    if(currentUiId == 90)
                    {
                        NetworkSystem.Instance.Reset(true);
                        UIManager.ShowUI(UIInfo.UILoginInfo);
                        gameManager.PlayerDataPool.AvatarData.EquipHairId = -1;
                        gameManager.PlayerDataPool.AvatarData.EquipClothId = -1;
                        return;
                    }
                    // With UI 468 on top, Escape closes its quality panel only when that panel is
                    // showing.
                    if(currentUiId == 468)
                    {
                        if(KneadFaceUILogic.IsShowingQualitySetPanel)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_CloseQualitySetPanel);
                            return;
                        }
                    }
                }

                // The chat settings panel is closed before any UI lookup, in every scene.
                if(MainChatUILogic.IsShowingChatingSetPanel)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_CloseChatingSetPanel);
                    return;
                }
                //关掉最上层的UI界面
                if (75 == currentUiId)
                {
                    // When UI 75 is on top, Escape does nothing but clear the exit prompt flag.
                    IsShowExtGameTip = false;
                    return;
                }
                // Any top UI other than 31 that is actually loaded gets closed. UI 31, or an id
                // with no loaded UI, falls through to the exit path.
                if (31 != currentUiId && null != UIManager.GetUIByUIInfo(currentUiId))
                {
                    UIManager.CloseUI(currentUiId);
                    IsShowExtGameTip = false;
                }
                else //完全打开的时候才能出退出提示
                {
                    // The confirm box is shown only in the editor. On a device the else branch
                    // quits straight away.
                    if (!IsShowExtGameTip && IsUnity_Editor)
                    {
                        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(99999996), //退出游戏
                            StrDictionary.GetClientDictionaryString(10446),//确认退出游戏吗？
                            delegate()
                            {
                                ExitGame();
                            }, delegate()
                            {
                                IsShowExtGameTip = false;
                            }
                        );

                        IsShowExtGameTip = false;

                    }
                    else
                    {
                        ExitGame();
                    }
                }
            }
        }
    }

    /// <summary>
    /// The QQ and 360 builds each call their platform's exit inside try/catch, so a throwing SDK is
    /// only logged and the network shutdown and Application.Quit still run. Every other build goes
    /// through ChanConnector instead.
    /// </summary>
    private void ExitGame()
    {
        if(EnvUtils.IsQQ())
        {
            try
            {
                QQGameWebSocket.Instance.ExitGame();
            }
            catch (Exception e)
            {
                 Debug.LogError(e.ToString());
            }
 
            NetworkSystem.Instance.Shutdown();
            Application.Quit();
        }
        else if (EnvUtils.Is360())
        {
            try
            {
                WanStartUp.Instance.ExitGame();
            }
            catch (Exception e)
            {
                Debug.LogError(e.ToString());
            }

            NetworkSystem.Instance.Shutdown();
            Application.Quit();
        }
        else
        {//正式退出游戏
            // Both branches send the same EVENT_EXIT dot and call ChanConnector.ExitGame; only the
            // comments tell them apart.
            if (gameManager.RunningScene == 0)
            {
                // 统计：玩家废弃登录的次数
                SdkEvent.Dot("EVENT_EXIT");
                ChanConnector.ExitGame();
            }
            else
            {
                // 统计：玩家逃避游戏的次数
                SdkEvent.Dot("EVENT_EXIT");
                ChanConnector.ExitGame();
            }
        }
    }

    /// <summary>
    /// On PC logic it runs ExitGame; on other platforms it asks the Android activity to run its
    /// quit method.
    /// </summary>
    public void QuitApp()
    {
        if (EnvUtils.IsPCLogic())
        {//PC 直接退
            ExitGame();
        }
        else
            AndroidFuction.CallUnityPlayerActivityMethod<string>("quit");
    }

    //应用程序被暂停的时候调用
    public void OnApplicationPause(bool paused)
    {
        // The network system hears about both pausing and resuming before the resolution is
        // touched.
        NetworkSystem.Instance.OnApplicationPause(paused);
        // On resume the resolution scale is applied again. It is a no-op when the quality factor
        // matches the stored scale, but a factor that was clamped, for example to 0.9 for Low,
        // differs from the setting and is recomputed each time.
        if (!paused)
        {
            setDesignContentScale();
        }
        
    }

    /// <summary>
    /// 判断是否处于副本CD中
    /// </summary>
    /// <param name="nCopySceneID">副本场景ID</param>
    /// <param name="bShowMessageBox">显示清除CD按钮</param>
    /// <returns></returns>
    public bool IsCopySceneCD(int nCopySceneID, bool bShowMessageBox = true)
    {
        // False when the scene has no limit row, when no cooldown mission-data id is set, or when
        // no last entry time has been recorded.
        bool bRet = false;
        Tab_CopySceneLimit tCopySceneLimitData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(nCopySceneID);
        if (tCopySceneLimitData != null)
        {
            //1获取当前系统时间
            DateTime time = ServerTimeHelper.GetCurDateTime();

            //2获取上一个副本时间
            if (tCopySceneLimitData.CoolDownTimeMDID == (int)EMissionDataId.EMDI_Invalid)
            {
                return false;
            }
            int _nLastCopySceneTime = gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tCopySceneLimitData.CoolDownTimeMDID);
            // Zero is read as never having entered, so no cooldown applies.
            if (_nLastCopySceneTime != 0)
            {
                int year = time.Year;
                // The last entry time is packed as MMDDhhmmss and the year is taken from the
                // current server date. Example: 315143000 gives month 3, day 15, 14:30:00; at
                // 14:40:00 the same day the gap is 600 s, which is still in cooldown if
                // CoolDownTime is 900.
                int month = _nLastCopySceneTime / 100000000;
                int day = (_nLastCopySceneTime % 100000000) / 1000000;
                int hour = (_nLastCopySceneTime % 1000000) / 10000;
                int minute = (_nLastCopySceneTime % 10000) / 100;
                int second = _nLastCopySceneTime % 100;
                DateTime _dtLastCopySceneTime = new DateTime(year, month, day, hour, minute, second);
                // Duration() makes the gap positive, so a packed time later than now still gives a
                // positive gap.
                TimeSpan timeSpan = time.Subtract(_dtLastCopySceneTime).Duration();
                if (timeSpan.TotalSeconds < tCopySceneLimitData.CoolDownTime)
                {
                    //在CD中屏蔽选项
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            else
            {
                //没有其他副本记录,无副本CD
                bRet = false;
            }

            //3是否允许消除CD
            if (bRet & bShowMessageBox)
            {
                // Only when the scene is in cooldown and the caller asked for it does this offer
                // to clear the cooldown for a fee.
                ClearCDBtnOnClick(nCopySceneID);
            }
        }

        return bRet;
    }
    
    /// <summary>
    /// The dictionary text is formatted with 50, the same bound-gold amount DoClearCD checks. The
    /// scene id travels as the box's parameter.
    /// </summary>
    void ClearCDBtnOnClick(int nCopySceneID)
    {
        string strTip = StrDictionary.GetClientDictionaryString(24008, 50);
        MessageBoxLogic.OpenOKCancelBox(strTip, null, DoClearCD, null, nCopySceneID);
    }

    /// <summary>
    /// Checks only that the player can pay 50 bound gold; the clear itself is requested from the
    /// server. Without enough money a tip is shown instead.
    /// </summary>
    void DoClearCD(object vParam)
    {
        if (gameManager.PlayerDataPool.Money.CanDelMoney(MONEYTYPE.MONEY_BINDGOLD, 50))
        {
            // The parameter comes back as an object and is parsed from its string form; a
            // non-numeric value throws.
            int nCopySceneID=int.Parse(vParam.ToString());
            CG_ClearCopySceneCD_Ask respond = new CG_ClearCopySceneCD_Ask();
            respond.CopySceneId = nCopySceneID;
            NetworkSystem.Instance.SendMessage(respond);
        }
        else
        {
            MessageTipManager.ShowTips((int)enumTipsCode.TipsCode_market10);
        }
    }

    #region 设置RenderTexture质量
    public delegate void InitDataFinishDelegate();

    /// <summary>
    /// Shared render target for the fake-object cameras and for UITextures that display them;
    /// ResetRenderTexture resizes it by quality.
    /// </summary>
    public RenderTexture FakeTexture;
    public Texture m_CacheFirstLightmap;
    public Texture m_CacheSecondLightmap;

    /// <summary>
    /// Picks the render texture size for a quality level, points the fake cameras at it, and when
    /// the texture was replaced, moves matching UITextures over to the new one.
    /// </summary>
    public void ResetRenderTexture(int nQuality)
    {
        //UI界面首次临界画质奔溃设置为低画质
        if (EnvUtils.IsUNITY_IOS())
        {
            if (!EnvUtils.IsUnity_Editor())
            {
                //1.2G内存变低，1.2G变增加改为1300的时候检测
                if (SystemInfo.systemMemorySize <= 1300)
                {
                    // iOS devices with 1300 MB or less are forced to Low whatever the setting.
                    nQuality = (int)(EGameQualitySetting.Low);
                }
            }
        }
        // Keeps the old texture so UITextures still pointing at it can be found after it is
        // replaced.
        RenderTexture lastTexture = FakeTexture;
        bool resetUITexture = false;
        // High and Medium use 1800x1800 and Low uses 1200x1200, each with a 16-bit depth buffer.
        // Other values, such as VeryHigh, leave the texture as it is.
        switch (nQuality)
        {
            case (int)(EGameQualitySetting.High):
            case (int)(EGameQualitySetting.Medium):
                // A first-time creation leaves resetUITexture false, since no UITexture can be
                // showing an older texture yet.
                if (FakeTexture == null)
                {
                    FakeTexture = new RenderTexture(1800, 1800, 16, RenderTextureFormat.ARGB32); //16:Depth bits
                }
                else if (FakeTexture.width != 1800)
                {
                    FakeTexture.Release();
                    UnityEngine.Object.Destroy(FakeTexture);
                    FakeTexture = new RenderTexture(1800, 1800, 16, RenderTextureFormat.ARGB32);
                    resetUITexture = true;
                }
                break;
            case (int)(EGameQualitySetting.Low):
                if (FakeTexture == null)
                {
                    lastTexture = FakeTexture;
                    UnityEngine.Object.Destroy(FakeTexture);
                    FakeTexture = new RenderTexture(1200, 1200, 16, RenderTextureFormat.ARGB32);
                }
                else if (FakeTexture.width != 1200)
                {
                    lastTexture = FakeTexture;
                    FakeTexture.Release();
                    UnityEngine.Object.Destroy(FakeTexture);
                    FakeTexture = new RenderTexture(1200, 1200, 16, RenderTextureFormat.ARGB32); //16:Depth bits
    	            resetUITexture = true;
                }
                break;
        }

        // The cameras are re-pointed on every call, so they follow the texture even when it was
        // not replaced.
        if (ActiveScene != null)
        {
            if (ActiveScene.FakeObjRoot != null)
            {
                Camera fakeRoomCamera = ActiveScene.FakeObjRoot.GetComponent<Camera>();
                if (fakeRoomCamera != null)
                {
                    fakeRoomCamera.targetTexture = FakeTexture;
                }
            }
            if (ActiveScene.TeamFakeObjRoot != null)
            {
                Camera teamFakeObjRoot = ActiveScene.TeamFakeObjRoot.GetComponent<Camera>();
                if (teamFakeObjRoot != null)
                {
                    teamFakeObjRoot.targetTexture = FakeTexture;
                }
            }
        }

        //如果是从肯定高清和肯定低清之间切换，就要对UI所有现在的UITexture进行替换掉。（场景替换在GameSettingManager）
        if (resetUITexture)
        {
            // Searches only under the first UIRoot. Matches are collected first and reassigned in
            // a second pass.
            List<UITexture> list = new List<UITexture>();
            UITexture[] uiTextures = UIRoot.list[0].transform.GetComponentsInChildren<UITexture>();
            for (int i = 0; i < uiTextures.Length; i++)
            {
                if (uiTextures[i].mainTexture == lastTexture)
                {
                    list.Add(uiTextures[i]);
                }
            }

            for (int j = 0; j < list.Count; j++)
            {
                list[j].mainTexture = FakeTexture;
            }
        }
    }

    #endregion

    /// <summary>
    /// 切换UI弹窗音效
    /// </summary>
    public static void ChangeUIPanelSoundEffect()
    {
        // Needs the SoundManager from InitGame; before that, gameManager.SoundManager is null.
        gameManager.SoundManager.PlaySoundEffect((int)ESound.ESound_OpenUIEff, 1.0f);
    }

    private CheckDistanceKingMoBai _MobaiCheck = null;
    public WuHunCheckDistance WuhunCheck = null;

    /// <summary>
    /// Creates the checker once and re-runs Init on each call; ObjUpdate ticks it once it exists.
    /// CreateWuhunCheckObj follows the same pattern.
    /// </summary>
    public void CreateKingCheckObj()
    {
        if (_MobaiCheck == null)
            _MobaiCheck = new CheckDistanceKingMoBai();
        _MobaiCheck.Init();
    }

    public void CreateWuhunCheckObj()
    {
        if (WuhunCheck == null)
            WuhunCheck = new WuHunCheckDistance();
        WuhunCheck.Init();
    }

    /// <summary>
    /// 膜拜效果
    /// </summary>
    public void KingMoBaiEffect(int nPlayerObj, int nKingObj, EKingMoBaiType eType)
    {
        // Plays nothing unless both characters and their role and model table rows are all found.
        Obj_Character charPlayer = Singleton<ObjManager>.Instance.FindObjCharacterInScene(nPlayerObj);
        Obj_Character charKing = Singleton<ObjManager>.Instance.FindObjCharacterInScene(nKingObj);
        if(charPlayer != null && charKing != null)
        {
            Tab_RoleBaseAttr PlayerBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(charPlayer.BaseAttr.RoleBaseID);
            Tab_RoleBaseAttr KingBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(charKing.BaseAttr.RoleBaseID);
            if(PlayerBaseAttr != null && KingBaseAttr != null)
            {
                Tab_CharModel CharPlayerModel = DataInstance<Tab_CharModel>.Instance.GetDataById(PlayerBaseAttr.CharModelID);
                Tab_CharModel CharKingModel = DataInstance<Tab_CharModel>.Instance.GetDataById(KingBaseAttr.CharModelID);
                if(CharPlayerModel != null && CharKingModel != null)
                {
                    Vector3 posPlayer = charPlayer.ObjTransform.position;
                    Vector3 posKing = charKing.ObjTransform.position;
                    // Starts at half the player's model height and ends at three fifths of the
                    // king's. Example: heights 2 and 5 give offsets of 1 and 3 above each
                    // position.
                    float fHeight = 0.0f;
                    fHeight = CharPlayerModel.ModelHeight * 0.5f;
                    Vector3 vStartPos = new Vector3(posPlayer.x, posPlayer.y + fHeight, posPlayer.z);
                    fHeight = CharKingModel.ModelHeight * 3 / 5;
                    Vector3 vEndPos = new Vector3(posKing.x, posKing.y + fHeight, posKing.z);
                    // The prefab loads asynchronously under UnityInvoke's object; the start and
                    // end points are captured now, so later movement of either character is not
                    // reflected.
                    m_ABManager.AddLoadTask(new PrefabLoadTask("Prefab/Effect/WSPlayer/WSPublic/MoBaiEffectItem", delegate(GameObject instGo, System.Object p1, System.Object p2, System.Object p3)
                    {
                        MoBaiEffectItem MobaiEffect = ComponentFactory.Inst.CheckAndCreateComponent<MoBaiEffectItem>(instGo);
                        MobaiEffect.InitEffect(vStartPos, vEndPos, nKingObj, (int)eType);
                    }, UnityInvoke.Instance.gameObject));
                }
            }
        }
    }
    #region 端午节活动
    /// <summary>
    /// Turns on every cached effect whose table id is in the list; several ids may match several
    /// effects.
    /// </summary>
    public void ShowSceneEffect(List<int> nEffectIds)
    {
        if(nEffectIds != null && nEffectIds.Count > 0)
        {
            for(int i = 0; i < nEffectIds.Count; i++)
            {
                int pId = nEffectIds[i];
                for(int j = 0; j < m_CacheSceneEffectList.Count; j++)
                {
                    DymaticSceneEffect mCacheSceneEffect = m_CacheSceneEffectList[j];
                    if(pId == mCacheSceneEffect.GetTabId())
                    {
                        //变为特效
                        mCacheSceneEffect.SetDefaultShow(true);
                        mCacheSceneEffect.ResetBossRoot(true);
                    }
                }
            }
        }
        // The list goes back to MyListPool here, so callers must not keep using it after the call.
        MyListPool<int>.Recycle(nEffectIds);
    }
    /// <summary>
    /// Calls RemoveEffect on each cached effect whose table id matches; the list is not returned to
    /// the pool here.
    /// </summary>
    public void RemoveSceneEffect(List<int> nEffectIds)
    {
        if (nEffectIds != null && nEffectIds.Count > 0)
        {
            for (int i = 0; i < nEffectIds.Count; i++)
            {
                int pId = nEffectIds[i];
                for (int j = 0; j < m_CacheSceneEffectList.Count; j++)
                {
                    DymaticSceneEffect mCacheSceneEffect = m_CacheSceneEffectList[j];
                    if (pId == mCacheSceneEffect.GetTabId())
                    {
                        //销毁
                        mCacheSceneEffect.RemoveEffect();
                    }
                }
            }
        }
    }
    /// <summary>
    /// Only the cached effect with table id 1000000 gets its safe-zone update.
    /// </summary>
    public void ShowChiJiSceneEffect()
    {
        for (int j = 0; j < m_CacheSceneEffectList.Count; j++)
        {
            DymaticSceneEffect mCacheSceneEffect = m_CacheSceneEffectList[j];
            if (1000000 == mCacheSceneEffect.GetTabId())
            {
                mCacheSceneEffect.UpdateChiJiEffectAnQuanQu();
            }
        }
    }
    #endregion
    /// <summary>
    /// 寻路失败提示
    /// </summary>
    public static void AutoFindWayFailedTip()
    {
        // Requires a main player; the tip is shown only inside a copy scene and other scene types
        // stay silent.
        bool isCopyMap = Singleton<ObjManager>.Instance.MainPlayer.GetCurrentSceneType() == GameDefine_Globe.SCENE_TYPE.SCENETYPE_COPYSCENE;

        if (isCopyMap)
        {
            MessageTipManager.ShowTips((int)enumTipsCode.tipsCode_findWay);
        }
    }

    public void SetProjectManager(ProjectorManager vManager)
    {
        m_ProjectorManager = vManager;
    }

    /// <summary>
    /// An unknown id does nothing; otherwise the row's Type and ParamList go to the camera effect
    /// manager, and HideCameraEffect hides by the same Type.
    /// </summary>
    public void ShowCameraEffect(int nId)
    {
        Tab_CameraEffect data = DataInstance<Tab_CameraEffect>.Instance.GetDataById(nId);
        if (data == null)
            return;
        m_CameraEffectManager.Show(data.Type, data.ParamList);
    }

    public void HideCameraEffect(int nId)
    {
        Tab_CameraEffect data = DataInstance<Tab_CameraEffect>.Instance.GetDataById(nId);
        if (data == null)
            return;
        m_CameraEffectManager.Hide(data.Type);
    }

    public void CheckUpdate(string nVersion)
    {
        if (string.IsNullOrEmpty(nVersion))
            return;
        System.String[] vec = (GfxLogicBrige.Instance.GameVersion).Split('.');
        int n = 3;
        if (n < vec.Length)
        {
            int newVersion = int.Parse(nVersion);
            int curVersion = int.Parse(vec[n]);
            if (newVersion > curVersion)
            {
                if (!FuncEventManager.IsContainsCurList((int)EnumFuncEvent.Update))
                {
                    FuncEventManager.AddCacheEventQueue((int)EnumFuncEvent.Update, null);
                }
            }
        }
    }

    /// <summary>
    /// 资源加载完成调用
    /// </summary>
    public void OnSceneLoadEnd()
    {
        // Scene group points and area items are built first, then damage boards are preloaded and
        // the weather started; scene effects load last.
        m_GroupPointsManager.InitSceneGroupPoints();
        m_AreaItemManager.InitSceneAreaItem();

        DamageBoardManager.PreloadDamageBoard();
        m_WeatherManager.Init();

        LoadSceneEffect();
    }

    /// <summary>
    /// The bridge is told only when the value changes, while the local flag is always assigned.
    /// </summary>
    public void SetAutocombat(bool bFlag)
    {
        if (bFlag != IsAutoCombat)
        {
            GfxLogicBrige.Instance.IsAutocombat = bFlag;
        }

        IsAutoCombat = bFlag;
    }

    /// <summary>
    /// Builds the sprite name from school and sex. Example: menPai 3 and sex 1 give
    /// touxiang_icon_3_01; SetHeadIconHui adds _hui for the grey version. A null sprite is ignored.
    /// </summary>
    public void SetHeadIcon(UISprite headIcon,int menPai,int sex)
    {
        if (headIcon != null)
        {
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("touxiang_icon_");
            sb.Append(menPai.ToString());
            sb.Append("_0");
            sb.Append(sex.ToString());
            string iconName = sb.ToString();
            MyStrBuilder.Recycle(sb);
            headIcon.spriteName = iconName;
        }
    }

    public void SetHeadIconHui(UISprite headIcon, int menPai, int sex)
    {
        if (headIcon != null)
        {
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("touxiang_icon_");
            sb.Append(menPai.ToString());
            sb.Append("_0");
            sb.Append(sex.ToString());
            sb.Append("_hui");
            string iconName = sb.ToString();
            MyStrBuilder.Recycle(sb);
            headIcon.spriteName = iconName;
        }
    }

    public void ReleaseTouch()
    {
        _processInput.ReleaseTouch();
    }

    /// <summary>
    /// Drops entries that are null or whose GameObject is gone, and hands each one to the factory
    /// for removal.
    /// </summary>
    public void CheckCombineSmrMgrList()
    {
        if (m_CombineSmrMgrList != null)
        {
            for (int iIndex = 0; iIndex < m_CombineSmrMgrList.Count; ++iIndex)
            {
                if (m_CombineSmrMgrList[iIndex] == null || m_CombineSmrMgrList[iIndex].gameObject == null)
                {
                    ComponentFactory.Inst.RemoveComponent(m_CombineSmrMgrList[iIndex]);
                    m_CombineSmrMgrList.RemoveAt(iIndex);
                    // Steps the index back after RemoveAt so the element that moved into this slot
                    // is checked too.
                    iIndex--;
                }
            }
        }
    }

    /// <summary>
    /// A null argument is ignored; a component whose GameObject is gone is removed from the factory
    /// and never added; anything else is added once after the list is pruned.
    /// </summary>
    public void AddCombineSmrMgrList(CombineSmrMgr csm)
    {
        if (csm == null)
            return;
        else if (csm.gameObject == null)
        {
            ComponentFactory.Inst.RemoveComponent(csm);
        }
        else
        {
            if (m_CombineSmrMgrList == null)
            {
                m_CombineSmrMgrList = new List<CombineSmrMgr>();
            }
            CheckCombineSmrMgrList();
            if (!m_CombineSmrMgrList.Contains(csm))
            {
                CheckCombineSmrMgrList();
                m_CombineSmrMgrList.Add(csm);
            }
        }
    }

    /// <summary>
    /// -1 means no delayed item event is pending; ObjUpdate puts a field back to -1 once its event
    /// fires.
    /// </summary>
    float m_fDelayOnItemDel = -1.0f;
    float m_fDelayOnItemAdd = -1.0f;
    /// <summary>
    /// Sets or pushes back the delete deadline to 3 seconds from now.
    /// </summary>
    public void OnItemDelete()
    {
        m_fDelayOnItemDel = Time.time + 3.0f;
    }

    public void DelayOnItemDelete()
    {
        //即刻红点、挂机魂探运动武魂
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }

    /// <summary>
    /// Sets or pushes back the add deadline to 3 seconds from now.
    /// </summary>
    public void OnItemAdd()
    {
        m_fDelayOnItemAdd = Time.time + 3.0f;
    }

    public void DelayOnItemAdd()
    {
        //即刻红点、挂机魂探运动武魂
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShouHuInfo);
        CEventManager.Instance.FireEvent(EEventType.Event_BlessingRoleRed);
    }

    /// <summary>
    /// 设置飘字高度
    /// </summary>
    /// <param name="bill"></param>
    public void BillSetAttr(BillBoard bill)
    {
        // The camera is set before the early returns, so the billboard gets it even when no height
        // can be worked out.
        if (gameManager.ActiveScene.MainCamera != null)
        {
            bill.MainCarmra = gameManager.ActiveScene.MainCamera;
        }

        // Without a main player or a bound object the height is left unchanged.
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer == null)
        {
            return;
        }

        //是否为空
        if (bill.m_BindObj == null)
        {
            return;
        }
        //主角
        if (bill.m_BindObj == mainPlayer.gameObject || bill.IsJumpBridge)
        {
            // The main player, or any billboard flagged for the jump bridge, adds mount and flight
            // name-board offsets to its base height.
            bill.fDeltaHeight = mainPlayer.DeltaHeight + mainPlayer.GetMountNameBoardHeight()+mainPlayer.GetFlyNameBoardHeight();
        }
        else
        {
            //NPC
            Obj_NPC obj_npc = ObjFactory.Inst.GetComponent<Obj_NPC>(bill.m_BindObj);
            // Object types are tried in a fixed order: NPC, other player, gather point, star soul,
            // maidian star soul, war pet, XingHun; the first match sets the height.
            if (obj_npc != null)
            {
                bill.fDeltaHeight = obj_npc.DeltaHeight;
            }
            else
            {
                //其他玩家
                Obj_OtherPlayer obj_otherPlayer = ObjFactory.Inst.GetComponent<Obj_OtherPlayer>(bill.m_BindObj);
                if (obj_otherPlayer != null)
                {
                    bill.fDeltaHeight = obj_otherPlayer.DeltaHeight + obj_otherPlayer.GetMountNameBoardHeight() + obj_otherPlayer.GetFlyNameBoardHeight();
                }
                else
                {
                    //采集点
                    Obj_GroupPoint obj_groupPoint = ObjFactory.Inst.GetComponent<Obj_GroupPoint>(bill.m_BindObj);
                    if (obj_groupPoint != null)
                    {
                        bill.fDeltaHeight = obj_groupPoint.GetDeltaHeight();
                    }
                    else
                    {
                        Obj_StarSoul obj_starSoul = ObjFactory.Inst.GetComponent<Obj_StarSoul>(bill.m_BindObj);
                        if (obj_starSoul != null)
                        {
                            bill.fDeltaHeight = obj_starSoul.GetDeltaHeight();
                        }
                        else
                        {
                            Obj_MaiDianStarSoul obj_maidianStarSoul = ObjFactory.Inst.GetComponent<Obj_MaiDianStarSoul>(bill.m_BindObj);
                            if (obj_maidianStarSoul != null)
                            {
                                bill.fDeltaHeight = obj_maidianStarSoul.GetDeltaHeight();
                            }
                            else
                            {
                                Obj_WarPet obj_warPet = ObjFactory.Inst.GetComponent<Obj_WarPet>(bill.m_BindObj);
                                if(obj_warPet != null)
                                {
                                    bill.fDeltaHeight = obj_warPet.GetDeltaHeight();
                                }
                                else
                                {
                                    // If none of the types match, fDeltaHeight keeps its previous
                                    // value.
                                    Obj_XingHun obj_xinghun = ObjFactory.Inst.GetComponent<Obj_XingHun>(bill.m_BindObj);
                                    if(obj_xinghun != null)
                                    {
                                        bill.fDeltaHeight = obj_xinghun.GetDeltaHeight(); 
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// 加载特效
    /// </summary>
    void LoadSceneEffect()
    {
        // Only scene 112 has an effect to load; it asks ShowSceneEffect for effect 800124, and
        // that method recycles the pooled list.
        int nSceneID = gameManager.RunningScene;
        switch(nSceneID)
        {
            case 112:
                {
                    List<int> nEffectIds = MyListPool<int>.Get();
                    nEffectIds.Add(800124);
                    ShowSceneEffect(nEffectIds);
                    break;
                }
            default:
                break;
        }
    }

    /// <summary>
    /// For scene 112 removes effects 800124, 800120, 800121 and 800122; other scenes do nothing.
    /// </summary>
    public void UnLoadSceneEffect()
    {
        int nSceneID = gameManager.RunningScene;
        switch (nSceneID)
        {
            case 112:
                {
                    List<int> nEffectIds = MyListPool<int>.Get();
                    nEffectIds.Add(800124);
                    nEffectIds.Add(800120);
                    nEffectIds.Add(800121);
                    nEffectIds.Add(800122);
                    RemoveSceneEffect(nEffectIds);
                    
                    break;
                }
            default:
                break;
        }
    }
    /// <summary>
    /// 开关UI灯光
    /// </summary>
    /// <param name="statues"></param>
    public static void SwitchUILight(bool statues)
    {
        // The light switch event fires first; the profile switch that follows may skip itself.
        GfxLogicBrige.GfxEventManager.FireEvent<bool>(GfxEventType.Gfx_SwitchLightToSceneOrModel, statues);
        SwitchProfile(statues);
    }

    /// <summary>
    /// 开启模型特效
    /// </summary>
    /// <param name="useNpcProfile"></param>
    public static void SwitchProfile(bool useNpcProfile)
    {
        // Does nothing before the singleton and its settings manager exist, and nothing while
        // scene 0 is running.
        if (GameManager.gameManager != null && GameManager.gameManager.GameSettingManager != null)
        {
            if (gameManager.RunningScene == 0) return;
            GfxLogicBrige.GfxEventManager.FireEvent<bool>(GfxEventType.Gfx_SwitchProcessProfile, useNpcProfile);
            GameManager.gameManager.GameSettingManager.UpdateBloomStatus();
        }
    }

    /// <summary>
    /// 加载地面点击特效
    /// </summary>
    public void LoadGroundOnCLick(GameObject ownerObj)
    {
        // The callback is installed only once, so the ownerObj from the first call is the parent
        // for the click effect; later calls change nothing.
        if (GuestureHandler.OnLoadCallBack == null)
        {
            GuestureHandler.OnLoadCallBack = delegate()
            {
                GameManager.gameManager.ABManager.AddLoadTask(new PrefabLoadTask("Prefab/Effect/WSPlayer/WSPublic/WS_efx_groundOnClick", delegate(GameObject instGo, System.Object p1, System.Object p2, System.Object p3)
                {
                    // The loaded effect is hidden at once and stored as the last click effect for
                    // the gesture handler to show.
                    if (instGo.activeSelf)
                    {
                        instGo.SetActive(false);
                    }
                    GuestureHandler.instance.clickEffect_last = instGo;
                }, ownerObj));
            };
        }            
    }

    public delegate void LoadRawDataFinishDelegate(byte[] bytes);

    /// <summary>
    /// Sends the goods id to the server as a purchase request and logs it.
    /// </summary>
    public void QQGamePay(int nGoodsId)
    {
        CG_RequestBuyGoods_Ask msg = new CG_RequestBuyGoods_Ask();
        msg.GoodsId = nGoodsId;
        NetworkSystem.Instance.SendMessage(msg);
        LogModule.DebugLog(string.Format("QQGamePay: {0}", nGoodsId));
    }

    /// <summary>
    /// Loads the frame prefab under the base UI root and resets its scale to one.
    /// </summary>
    public void ShowUIFrame()
    {
        ABManager.AddLoadTask(new PrefabLoadTask("UI/MainUIControl/Top/UIFrame", delegate(GameObject instGo, System.Object p1, System.Object p2, System.Object p3)
        {
            instGo.transform.parent = UIManager.Instance().BaseUIRoot;
            // Places it 40 units below the top edge. Example: an active height of 720 gives y =
            // 360 - 40 = 320.
            instGo.transform.localPosition = new Vector3(0, UIRoot.list[0].activeHeight * 0.5f - 40, 0);
            instGo.transform.localScale = Vector3.one;
            
        }, UIManager.Instance().BaseUIRoot.gameObject));
    }
}
