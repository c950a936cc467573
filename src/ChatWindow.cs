/*
 * Drives a chat panel: it switches among channels, shows each channel's messages in one of two
 * list views with paging and a scroll lock, and sends typed text, emoticons, item and equipment
 * links, map positions and shout messages to the server through CG_ChatSendMsg. Awake resolves
 * child objects and inspector lists, wires button callbacks, then runs OnEnable and Start.
 * OnEnable and OnDisable add and remove the same set of global event handlers. Each frame Update
 * pulls cached messages from ChatManager, tracks unread counts and input layout, steps a
 * push-to-talk speech state machine and plays queued voice clips. Input text and its links share
 * mUrlDataList, whose StartPos values every edit, emoticon rewrite and symbol strip must keep
 * aligned with the text.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using Shark;
using System.Runtime.InteropServices;
using Games.GlobeDefine;
using Games.Item;
using Common;
using System.Linq;
using Games.LogicObj;
using LitJson;

public class ChatWindow : ComponentBase
{
    #region member_data

    /// <summary>
    /// Start resets CurrentChannel and LastChannel to All. ChangeChannel ignores a request for the
    /// channel already current, so callers that need a forced reload set CurrentChannel to All
    /// first.
    /// </summary>
    public Shark.EChannalType CurrentChannel = EChannalType.EChannalType_All;
    public EChannalType LastChannel = EChannalType.EChannalType_All;
    /// <summary>
    /// NormalListView serves every channel except Sys and Group, which use SystemListView.
    /// ChangeChannel keeps only one of the two active.
    /// </summary>
    public ChatListView NormalListView = null;
    public ChatListView SystemListView = null;
    public ChatMissionTipUILogic ChatMissionPanel;
    GameObject WorldBtn = null;
    GameObject ShoutBtn = null;
    public GameObject GuildBtn = null;
    GameObject CurrentBtn = null;
    GameObject TeamBtn = null;
    GameObject FormTeamBtn = null;
    GameObject SystemBtn = null;
    GameObject PersonBtn = null;
    GameObject KuaFuBtn = null;
    GameObject ShenYuBtn = null;
    GameObject ShenYuCamp = null;
    GameObject GoToPositionBtn;
    GameObject GoToBtn;
    public UIScrollView ScrollView = null;
    GameObject PanelContainer = null;
    GameObject ChatUnreadNotice = null;
    public UILabel ChatUnreadLabel = null;
    public ChatEmotionPanel EmotionPanel = null;
    public TweenPosition EmotionPanelTween = null;
    GameObject NospeakingNote = null;
    GameObject InputContainer = null;
    public ChatUIInput NormalInput = null;
    public UIPanel NormalInputPanel = null;
    GameObject ShoutPanel = null;
    public ChatUIInput ShoutInput = null;
    public UILabel NormalInputLabel = null;
    public UILabel ShoutInputLabel = null;
    GameObject tips_fangZhaPian;
    GameObject NoGuildPanel = null;
    GameObject NoTeamPanel = null;
    GameObject GuildDinnerQuestion = null;
    public UILabel QuestionLabel = null;
    GameObject GuildDinnerAnswer = null;
    public UILabel AnswerLabel = null;
    GameObject AudioBtn = null;
    GameObject SpeechPanel = null;
    GameObject StartSpeech = null;
    GameObject EndSpeech = null;
    GameObject CancleSpeech = null;
    GameObject WaitReadSpeech = null;
    /// <summary>
    /// Shows the shout item and how many the backpack holds; RealUpdateShoutItemNum refreshes it.
    /// </summary>
    public UIItemCtrl m_ShoutNeedItemCtrl;

    public TweenPosition TweenShowUI = null;
    public TweenPosition TweenCloseUI = null;

    /// <summary>
    /// Awake sets TweenUp and TweenReset from the same TweenPosition component, so SetChatHeight
    /// and ResetChatHeight retarget one tween and the later call wins.
    /// </summary>
    public TweenPosition TweenUp = null;
    public TweenPosition TweenReset = null;

    GameObject GuildRedPoint = null;
    GameObject ShoutRedPoint = null;
    GameObject TeamRedPoint = null;

    GameObject chatLockBg1 = null;
    GameObject chatLockBg2 = null;
    public UISprite chatLockState = null;
    public UITweener chatLockTween = null;

    /// <summary>
    /// True while the panel is shown. Update does its message, unread and layout work only while
    /// this is set.
    /// </summary>
    private bool isUIOpen = false;
    /// <summary>
    /// While locked with bottom-pivoted content, UpdateChatMessage stops pulling new messages into
    /// the view, and SetTotalUnreadCount lets the unread notice stay visible.
    /// </summary>
    private bool isLockChat = false;

    //聊天
    [HideInInspector]
    public UIInput InputWindow = null;
    [HideInInspector]
    public UILabel InputLabel = null;
    /// <summary>
    /// Last pivot side chosen by ChangeInputLabelPos, so ChangePos runs only when the side flips.
    /// </summary>
    private bool m_IsPosRight = true;

    /// <summary>
    /// Length of the "[:" opener, which ChackMsgLength skips past.
    /// </summary>
    private const int EMOTIONLENGTH = 2;
    /// <summary>
    /// Previous input text, which OnInputFieldChange compares against to tell growth from deletion.
    /// </summary>
    private string mInputStr = "";
    /// <summary>
    /// Points at NormalUrlDataList or ShoutUrlDataList, whichever input is active. Links in the
    /// inactive list stay there until that input is used again.
    /// </summary>
    public List<UrlData> mUrlDataList = null;
    List<UrlData> NormalUrlDataList = null;
    List<UrlData> ShoutUrlDataList = null;
    /// <summary>
    /// Weighted length limit checked by ChackMsgLength.
    /// </summary>
    private const int MSGMAXLENGTH = 50;

    //消息
    private bool m_IsDragScrollView = false;
    /// <summary>
    /// Clip offset y at drag start. UpdateScrollView compares against it to tell which way the user
    /// dragged.
    /// </summary>
    private float m_ScrollViewOffset = 0.0f;
    private ChatListView ListView = null;

    //语音
    private bool m_IsPressSoundBtn = false;
    /// <summary>
    /// Number of extra history steps loaded beyond step 0. ResetChatMessage resets it and
    /// AddChatMessage raises it.
    /// </summary>
    private int ChatStep = 0;
    private SpeechState m_SpeechState;
    /// <summary>
    /// Upward drag, in touch position units, measured from the lowest point of the press, that
    /// switches a recording to Cancle.
    /// </summary>
    private float TouchDelay = 40;
    private float TouchPositionY = 0;
    /// <summary>
    /// Seconds that WaitRead may last before UpdateSpeechState cancels the speech.
    /// </summary>
    private float SpeechOutTime = 5;
    private bool IsDragSoundBtn = false;

    //设置audio唤醒时间
    private float MaxSpeechDuration = 10;



    /// <summary>
    /// Speech channel used when AudioBtnOnPress gets a touch. ChangeChannel and SetAudioChannal set
    /// it.
    /// </summary>
    public EChannalType SoundChannal = EChannalType.EChannalType_All;

    //引导文本存储
    Vector4 BaseVector = new Vector4(0, 0, 0, 0);
    /// <summary>
    /// Cached together with BaseVector in OnUIAdapt. While BaseVector is still all zeros,
    /// ResetScrollView leaves the view alone.
    /// </summary>
    Vector3 ScrollViewPos = new Vector3(0, 0, 0);
    bool isShowAudioBtn = true;
    /// <summary>
    /// OnGotoShopPanel sets this from the option box toggle. Once it is true, CanSendShoutMessage
    /// stops showing the buy prompt.
    /// </summary>
    bool buyShoutItemTipMark = false;

    /// <summary>
    /// Last whole second written into the question label, so UpdateGuildDinnerQuestion can skip a
    /// rebuild.
    /// </summary>
    int m_lastTotalSecond = -1;

    //坐标
    Vector3 m_PosBtnVe3 = new Vector3(30f, 112f, 0f);
    /// <summary>
    /// Shout button position while the position button is visible. m_CenterBtnVe3 is used while it
    /// is hidden, and m_PosBtnVe3 places the position button group.
    /// </summary>
    Vector3 m_ShoutBtnVe3 = new Vector3(90f, 112f, 0f);
    Vector3 m_CenterBtnVe3 = new Vector3(62f, 112f, 0f);

    //物品记数记录
    int m_BitNum;

    //命令行发言
    public bool isShout = false;

    //喊话UI
    GameObject m_ShoutBtnObj;
    /// <summary>
    /// Grid of channel buttons, repositioned after the ShenYu buttons are shown or hidden.
    /// </summary>
    UIGrid m_BtnGrid;

    /// <summary>
    /// Push-to-talk states: Start while under one second recorded, End after that, Cancle once the
    /// finger drags up, and WaitRead after a successful EndSpeech until the timeout. Invalid hides
    /// the speech panel.
    /// </summary>
    private enum SpeechState
    {
        Invalid = 0,
        Start = 1,
        End = 2,
        Cancle = 3,
        WaitRead = 4,
    }
    #endregion

    #region Property

    public bool IsUIOpen
    {
        get { return isUIOpen; }
    }

    /// <summary>
    /// May be null; the send paths return early when it is.
    /// </summary>
    private Obj_MainPlayer objMainPlayer
    {
        get
        {
            return Singleton<ObjManager>.Instance.MainPlayer;
        }
    }

    private ChatManager ChatManager
    {
        get
        {
            return GameManager.gameManager.ChatManager;
        }
    }
    #endregion

    public override void Awake()
    {
        //物品记数
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(5001);

        //按键初始化
        CurrentChannel = EChannalType.EChannalType_World;
        // Start later resets both channels to All before selecting the World button, so these
        // values hold only until then.
        LastChannel = EChannalType.EChannalType_All;
        SoundChannal = EChannalType.EChannalType_All;

        // Every path below must match the prefab hierarchy. Find returns null for a missing child,
        // and the .gameObject access then throws.
        this.CheckAndAddComp<AdaptiveChatWindow>(this.gameObject);
        WorldBtn = transform.Find("Btns/WorldBtn").gameObject;
        ShoutBtn = transform.Find("Btns/ShoutBtn").gameObject;
        GuildBtn = transform.Find("Btns/GuildBtn").gameObject;
        CurrentBtn = transform.Find("Btns/CurrentBtn").gameObject;
        TeamBtn = transform.Find("Btns/TeamBtn").gameObject;
        FormTeamBtn = transform.Find("Btns/FormTeamBtn").gameObject;
        SystemBtn = transform.Find("Btns/SystemBtn").gameObject;
        PersonBtn = transform.Find("Btns/PersonBtn").gameObject;
        KuaFuBtn = transform.Find("Btns/KuaFuBtn").gameObject;
        ShenYuBtn = transform.Find("Btns/ShenYuBtn").gameObject;
        ShenYuCamp = transform.Find("Btns/ShenYuCampBtn").gameObject;
        PanelContainer = transform.Find("Talk/Container").gameObject;
        ChatUnreadNotice = transform.Find("Talk/weidu").gameObject;
        NospeakingNote = transform.Find("Bottom/NospeakingNote").gameObject;
        InputContainer = transform.Find("Bottom/InputContainer").gameObject;
        NoGuildPanel = transform.Find("Talk/Panel/NoGuild").gameObject;
        NoTeamPanel = transform.Find("Talk/Panel/NoTeam").gameObject;
        GuildDinnerQuestion = transform.Find("Talk/Panel/GuildDinnerQuestion/Question").gameObject;
        GuildDinnerAnswer = transform.Find("Talk/Panel/GuildDinnerQuestion/Answer").gameObject;
        AudioBtn = transform.Find("Bottom/AudioBtn").gameObject;
        GuildRedPoint = transform.Find("Btns/GuildBtn/RedPoint").gameObject;
        ShoutRedPoint = transform.Find("Btns/ShoutBtn/RedPoint").gameObject;
        TeamRedPoint = transform.Find("Btns/TeamBtn/RedPoint").gameObject;
        GoToPositionBtn = transform.Find("Bottom/PositionBtn/PositionBtn").gameObject;
        GoToBtn = transform.Find("Bottom/PositionBtn").gameObject;
        chatLockBg1 = transform.Find("Bottom/LockBtn/lockBg1").gameObject;
        chatLockBg2 = transform.Find("Bottom/LockBtn/lockBg2").gameObject;

        // Indexes into m_lstGameObj and m_lstUIButton follow the order set on the prefab's
        // AttributeList. Reordering that list breaks every lookup below.
        AttributeList attrList = GetAttrList();
        List<GameObject> lstGameObj = attrList.m_lstGameObj;
        NormalListView = this.CheckAndAddComp<ChatListView>(lstGameObj[0]);
        NormalListView.isWorldListView = true;
        SystemListView = this.CheckAndAddComp<ChatListView>(lstGameObj[1]);
        ScrollView = lstGameObj[2].GetComponent<UIScrollView>();
        ChatUnreadLabel = lstGameObj[3].GetComponent<UILabel>();
        EmotionPanel = this.CheckAndAddComp<ChatEmotionPanel>(lstGameObj[4]);
        EmotionPanelTween = EmotionPanel.gameObject.GetComponent<TweenPosition>();
        NormalInput = lstGameObj[5].GetComponent<ChatUIInput>();
        NormalInputPanel = lstGameObj[6].GetComponent<UIPanel>();
        ShoutInput = lstGameObj[7].GetComponent<ChatUIInput>();
        NormalInputLabel = lstGameObj[8].GetComponent<UILabel>();
        ShoutInputLabel = lstGameObj[9].GetComponent<UILabel>();
        QuestionLabel = lstGameObj[12].GetComponent<UILabel>();
        AnswerLabel = lstGameObj[13].GetComponent<UILabel>();
        ChatMissionPanel = this.CheckAndAddComp<ChatMissionTipUILogic>(lstGameObj[14]);
        // The component at index 0 serves both TweenUp and TweenReset. Indices 1 and 2 are the
        // show and close tweens.
        TweenPosition[] tweenPositions = lstGameObj[15].GetComponents<TweenPosition>();
        TweenUp = tweenPositions[0];
        TweenReset = tweenPositions[0];
        TweenShowUI = tweenPositions[1];
        TweenCloseUI = tweenPositions[2];
        // A button close ends only when the close tween finishes. CloseChatUI clears isUIOpen
        // then, so Update keeps refreshing during the animation.
        TweenCloseUI.AddOnFinished(CloseChatUI);
        m_ShoutNeedItemCtrl = this.CheckAndAddComp<UIItemCtrl>(lstGameObj[22]);
        chatLockState = lstGameObj[23].GetComponent<UISprite>();
        chatLockTween = lstGameObj[24].GetComponent<TweenPosition>();
        m_BtnGrid = lstGameObj[26].GetComponent<UIGrid>();
        ShoutPanel = lstGameObj[32];
        tips_fangZhaPian = lstGameObj[33];
        SpeechPanel = lstGameObj[34];
        StartSpeech = lstGameObj[35];
        EndSpeech = lstGameObj[36];
        CancleSpeech = lstGameObj[37];
        WaitReadSpeech = lstGameObj[38];

        List<UIButton> uiButtonList = attrList.m_lstUIButton;
        //按键事件
        uiButtonList[0].onClick.Add(new EventDelegate(OnCloseChatUIBtnOnClick));

        // Each channel button passes its own object, and ExeChannelBtnClick picks the channel from
        // that object's name.
        uiButtonList[1].onClick.Add(new EventDelegate(OnChannelBtnClick, WorldBtn));
        uiButtonList[2].onClick.Add(new EventDelegate(OnChannelBtnClick, ShoutBtn));
        uiButtonList[3].onClick.Add(new EventDelegate(OnChannelBtnClick, GuildBtn));
        uiButtonList[4].onClick.Add(new EventDelegate(OnChannelBtnClick, CurrentBtn));
        uiButtonList[5].onClick.Add(new EventDelegate(OnChannelBtnClick, TeamBtn));
        uiButtonList[6].onClick.Add(new EventDelegate(OnChannelBtnClick, FormTeamBtn));
        uiButtonList[7].onClick.Add(new EventDelegate(OnChannelBtnClick, PersonBtn));
        uiButtonList[8].onClick.Add(new EventDelegate(OnChannelBtnClick, SystemBtn));
        uiButtonList[9].onClick.Add(new EventDelegate(OnChannelBtnClick, KuaFuBtn));
        uiButtonList[21].onClick.Add(new EventDelegate(OnChannelBtnClick, ShenYuBtn));
        uiButtonList[22].onClick.Add(new EventDelegate(OnChannelBtnClick, ShenYuCamp));

        uiButtonList[10].onClick.Add(new EventDelegate(OnUnReadMsgBtnClick));
        uiButtonList[11].onClick.Add(new EventDelegate(OnEnterGuildBtnCllick));
        uiButtonList[12].onClick.Add(new EventDelegate(OnJoinTeamBtnCllick));
        uiButtonList[13].onClick.Add(new EventDelegate(OnUnReadMsgBtnClick));


        //发送按钮
        uiButtonList[14].onClick.Add(new EventDelegate(OpenEmtionClickByNormal));
        uiButtonList[15].onClick.Add(new EventDelegate(OnSendMsgBtnClick));

        NormalInput.onChange.Add(new EventDelegate(OnInputFieldChange));
        ShoutInput.onChange.Add(new EventDelegate(OnInputFieldChange));

        //语音按键事件
        UIEventTrigger trigger = lstGameObj[39].GetComponent<UIEventTrigger>();
        // Pressing starts recording, dragging upward can cancel it, and releasing ends it; the
        // speech handlers below keep m_SpeechState in step.
        trigger.onPress.Add(new EventDelegate(AudioTouchBtnOnPress));
        trigger.onRelease.Add(new EventDelegate(AudioBtnRelease));
        trigger.onDragStart.Add(new EventDelegate(OnDragStart));
        trigger.onDragEnd.Add(new EventDelegate(OnDragEnd));
        trigger.onDrag.Add(new EventDelegate(OnDrag));

        //lockBtn
        lstGameObj[40].GetComponent<ProUIButton>().onClick.Add(new EventDelegate(OnLockChatBtnClick));

        //定位按钮
        uiButtonList[16].onClick.Add(new EventDelegate(PositionBtnOnClick));

        //喊话
        uiButtonList[17].onClick.Add(new EventDelegate(ShoutBtnOnClick));
        //关闭喊话
        uiButtonList[18].onClick.Add(new EventDelegate(ShoutBtnOnClose));
        //打开表情
        uiButtonList[19].onClick.Add(new EventDelegate(OpenEmtionClickByShout));
        //发送按钮
        uiButtonList[20].onClick.Add(new EventDelegate(OnSendShoutMsg));

        // Kept so ExeChannelBtnClick can move the shout button when the position button appears or
        // hides.
        m_ShoutBtnObj = uiButtonList[17].gameObject;

        //初始化表情界面
        EmotionPanel.Init(this);

        // OnEnable and Start read the references resolved above, so they must run after them.
        OnEnable();
        Start();

        //创建帧逻辑时间
        this.CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Calls OnDisable to remove every handler that OnEnable registered.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
        this.isUIOpen = false;
    }

    private void Start()
    {
        // Caches the scroll view's clip region and position before any channel switch needs them
        // in ResetScrollView.
        OnUIAdapt();
        SetSpeechState(SpeechState.Invalid);
        IsDragSoundBtn = false;
        // Set to All so that the ExeChannelBtnClick(WorldBtn) call below passes ChangeChannel's
        // same-channel check and loads the World list.
        CurrentChannel = EChannalType.EChannalType_All;
        LastChannel = EChannalType.EChannalType_All;
        NormalUrlDataList = new List<UrlData>();
        ShoutUrlDataList = new List<UrlData>();
        // The normal input starts active. SetShoutInput swaps this reference together with
        // InputWindow and InputLabel.
        mUrlDataList = NormalUrlDataList;

        // Drag start records the offset that UpdateScrollView compares against while
        // m_IsDragScrollView is set.
        ScrollView.onDragStarted = OnScrollViewDragStart;
        ScrollView.onDragFinished = OnScrollViewDragFinished;

        InputWindow = NormalInput;
        InputLabel = NormalInputLabel;
        // The lock background swap waits until the lock tween finishes.
        chatLockTween.SetOnFinished(UpdateLockChatState);

        

        if (NospeakingNote != null)
        {
            UILabel nospeakingNote = NospeakingNote.GetComponent<UILabel>();
            if (nospeakingNote != null)
            {
                nospeakingNote.text = StrDictionary.GetClientDictionaryString(2213);
            }
        }

        ExeChannelBtnClick(WorldBtn);
        ResetShenYuBtn();
        ResetTheShenYuBtn();
    }

    public override void OnEnable()
    {
        // Schedules a shout item refresh one second ahead instead of reading the backpack now.
        UpdateShoutItemNum();

        //添加事件
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowRedPointOnBlood, UpdateShoutItemNum);
        CEventManager.Instance.RegisterEvent<long, string>(EEventType.Event_ChatShowEquip, OnEquipTipsDisplay);
        CEventManager.Instance.RegisterEvent<int, string>(EEventType.Event_ChatShowItem, OnItemTipsDisplay);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChatSetSpeechState, SetSpeechStateInvalid);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChatJoinGuild, OnJoinGuild);
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshGuildDinnerQuestion, OnRefreshGuildDinnerQuestion);
        CEventManager.Instance.RegisterEvent<string>(EEventType.Event_AnswerGuildDinnerQuestion, AnswerGuildDinnerQuestion);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateChatTeam, OnTeamChange);
        CEventManager.Instance.RegisterEvent<EChannalType>(EEventType.Event_OpenChat, OnOpenChatWindow);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OpenChatMissionPanel, OpenMissionPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnUIAdapt, OnUIAdapt);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateChatRedPoint, ResetRedPoint);
        // ResetRedPoint also handles this event, so firing it from ExeChannelBtnClick refreshes
        // both the red points and the shout item count.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateChatRedPoint, UpdateShoutItemNum);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CleanChat, OnCleanChat);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainPlayerLevel, UpdateLevelLabel);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ChatWindowControl, HideShoutPanel);
        // Registered on the Gfx event bus rather than on CEventManager; OnDisable removes it from
        // the same bus.
        GfxLogicBrige.GfxEventManager.RegisterEvent<float, bool>(GfxEventType.Gfx_ResetChatWindow, SetChatHeight);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseChatWindow, OnCloseChatUIOnClick);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseChatPanel_Shot, ShoutBtnOnClose);

    }

    public override void OnDisable()
    {
        //去掉事件
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowRedPointOnBlood, UpdateShoutItemNum);
        CEventManager.Instance.UnRegisterEvent<long, string>(EEventType.Event_ChatShowEquip, OnEquipTipsDisplay);
        CEventManager.Instance.UnRegisterEvent<int, string>(EEventType.Event_ChatShowItem, OnItemTipsDisplay);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChatSetSpeechState, SetSpeechStateInvalid);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChatJoinGuild, OnJoinGuild);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshGuildDinnerQuestion, OnRefreshGuildDinnerQuestion);
        CEventManager.Instance.UnRegisterEvent<string>(EEventType.Event_AnswerGuildDinnerQuestion, AnswerGuildDinnerQuestion);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateChatTeam, OnTeamChange);
        CEventManager.Instance.UnRegisterEvent<EChannalType>(EEventType.Event_OpenChat, OnOpenChatWindow);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OpenChatMissionPanel, OpenMissionPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnUIAdapt, OnUIAdapt);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateChatRedPoint, ResetRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateChatRedPoint, UpdateShoutItemNum);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CleanChat, OnCleanChat);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainPlayerLevel, UpdateLevelLabel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ChatWindowControl, HideShoutPanel);
        GfxLogicBrige.GfxEventManager.UnRegisterEvent<float, bool>(GfxEventType.Gfx_ResetChatWindow, SetChatHeight);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseChatWindow, OnCloseChatUIOnClick);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseChatPanel_Shot, ShoutBtnOnClose);
    }

    public override void Update()
    {
        // Nothing runs during loading, including speech timeouts and queued voice playback.
        if(LoadingWindow.IsLoading == true)
        {
            return;
        }
        else
        {
            // 更新滚动的ScrollView
            if (this.isUIOpen == true)
            {
                UpdateScrollView();
                UpdateChatMessage();
                UpdateUnreadMsg();
                ChangeInputLabelPos();
                UpdateGuildDinnerQuestion();
            }
            else if (isShout == true)
            {
                // With the panel closed but the shout input open, the shout label still needs its
                // pivot kept in step with its width.
                ChangeInputLabelPos();
            }

            //AudioSource处理
            UpdateAutoPlaySound();
            // Speech handling and voice playback run even while the panel is closed.
            UpdateSpeechState();

            // A nextUpdateTime above zero means a shout item refresh is pending. It fires on the
            // first frame after that time.
            if (nextUpdateTime > 0f && Time.time > nextUpdateTime)
                RealUpdateShoutItemNum();
        }
    }

    /// <summary>
    /// Plays the click sound, then does the same work as ExeChannelBtnClick. Start calls
    /// ExeChannelBtnClick directly, so no sound plays at startup.
    /// </summary>
    public void OnChannelBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.Button, 1);
        ExeChannelBtnClick(go);
    }

    /// <summary>
    /// Chooses the channel by the clicked object's name, so these string names must match the
    /// prefab objects. ShenYuCamp's object, for example, is named ShenYuCampBtn.
    /// </summary>
    public void ExeChannelBtnClick(GameObject go)
    {
        if (go == null)
            return;

        // Each switch first restores a writable input, hides the guild and team banners and
        // restores the scroll view. The branches below then turn back on whatever their channel
        // needs.
        SetCanInput(true);
        if (NoGuildPanel.activeSelf == true) NoGuildPanel.SetActive(false);
        if (GuildDinnerQuestion.activeSelf == true) GuildDinnerQuestion.SetActive(false);
        if (GuildDinnerAnswer.activeSelf == true) GuildDinnerAnswer.SetActive(false);
        if (NoTeamPanel.activeSelf == true) NoTeamPanel.SetActive(false);
        ResetScrollView();
        isShowAudioBtn = true;
        if (!tips_fangZhaPian.activeSelf) tips_fangZhaPian.SetActive(true);

        if (go.name == "WorldBtn")
        {
            ChangeChannel(EChannalType.EChannalType_World);
        }
        else if (go.name == "GuildBtn")
        {
            long guildId = GameManager.gameManager.PlayerDataPool.GuildId;
            // A positive GuildId shows the guild dinner question. Otherwise the no-guild banner is
            // shown and the scroll view shrinks under it.
            if (guildId > 0L)
            {
                SetGuildDinnerQuestionLabel();
            }
            else
            {
                if (NoGuildPanel.activeSelf == false) NoGuildPanel.SetActive(true);
                OnNoPanelActive();
            }
            ChangeChannel(EChannalType.EChannalType_Guild);
        }
        else if (go.name == "CurrentBtn")
        {
            ChangeChannel(EChannalType.EChannalType_Current);
        }
        else if (go.name == "TeamBtn")
        {
            // A TeamId below zero means the player has no team.
            NoTeamPanel.SetActive((GameManager.gameManager.TeamManager.TeamId < 0));
            if (GameManager.gameManager.TeamManager.TeamId < 0)
            {
                OnNoPanelActive();
            }
            ChangeChannel(EChannalType.EChannalType_Team);
        }
        else if (go.name == "FormTeamBtn")
        {
            // ZuDui, Group and Sys are read-only here. The input is replaced by the no-speaking
            // note, and both the audio button and tips_fangZhaPian are hidden.
            ChangeChannel(EChannalType.EChannalType_ZuDui);
            SetCanInput(false);
            isShowAudioBtn = false;
            if (tips_fangZhaPian.activeSelf) tips_fangZhaPian.SetActive(false);
        }
        else if (go.name == "PersonBtn")
        {
            ChangeChannel(EChannalType.EChannalType_Group);
            SetCanInput(false);
            isShowAudioBtn = false;
            if (tips_fangZhaPian.activeSelf) tips_fangZhaPian.SetActive(false);
        }
        else if (go.name == "SystemBtn")
        {
            ChangeChannel(EChannalType.EChannalType_Sys);
            SetCanInput(false);
            isShowAudioBtn = false;
            if (tips_fangZhaPian.activeSelf) tips_fangZhaPian.SetActive(false);
        }
        else if (go.name == "KuaFuBtn")
        {
            // KuaFu and both ShenYu channels keep text input but drop the audio button.
            ChangeChannel(EChannalType.EChannalType_KuaFu);
            isShowAudioBtn = false;
        }
        else if (go.name == "ShenYuBtn")
        {
            ChangeChannel(EChannalType.EChannalType_ShenYu);
            isShowAudioBtn = false;
        }
        else if (go.name == "ShenYuCampBtn")
        {
            ChangeChannel(EChannalType.EChannalType_ShenYu_BingYing);
            isShowAudioBtn = false;
        }

        // The audio button also needs EnvUtils.ShowVoiceBtn to allow it.
        AudioBtn.gameObject.SetActive(isShowAudioBtn && EnvUtils.ShowVoiceBtn());
        ResetBtnColor(go);

        // With the audio button shown, the input is 274 wide with a 214-wide clip and the label
        // sits at -88. Without it, the input grows to 334, the clip to 274, and the label moves to
        // -118. ChangePos uses the same offsets, 88 and 118.
        if (isShowAudioBtn)
        {
            NormalInput.gameObject.GetComponent<UISprite>().width = 274;
            NormalInput.gameObject.transform.localPosition = new Vector3(185, 1, 0);
            NormalInputPanel.baseClipRegion = new Vector4(0, 0, 214, 48);
            NormalInputPanel.gameObject.transform.localPosition = new Vector3(108, 0, 0);
            NormalInputLabel.transform.localPosition = new Vector3(-88, 0, 0);
        }
        else
        {
            NormalInput.gameObject.GetComponent<UISprite>().width = 334;
            NormalInput.gameObject.transform.localPosition = new Vector3(124, 1, 0);
            NormalInputPanel.baseClipRegion = new Vector4(0, 0, 274, 48);
            NormalInputPanel.gameObject.transform.localPosition = new Vector3(138, 0, 0);
            NormalInputLabel.transform.localPosition = new Vector3(-118f, 0, 0);
        }

        // The position button is offered only in Current, Team and Guild. The activeSelf checks
        // mean the buttons move only when its visibility changes.
        if (CurrentChannel == EChannalType.EChannalType_Current || CurrentChannel == EChannalType.EChannalType_Team || CurrentChannel == EChannalType.EChannalType_Guild)
        {
            if (!GoToPositionBtn.activeSelf)
            {
                GoToPositionBtn.SetActive(true);
                GoToBtn.transform.localPosition = m_PosBtnVe3;
                m_ShoutBtnObj.transform.localPosition = m_ShoutBtnVe3;
            }
        }
        else
        {
            if (GoToPositionBtn.activeSelf)
            {
                GoToPositionBtn.SetActive(false);
                m_ShoutBtnObj.transform.localPosition = m_CenterBtnVe3;
            }
        }

        // Lets ResetRedPoint clear the red point of the channel just entered.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateChatRedPoint);
    }



    /// <summary>
    /// Opens at once: isUIOpen is set while the show tween plays, and the list is rebuilt from step
    /// 0. A second call while open does nothing.
    /// </summary>
    public void OnShowChatUIBtnOnClick()
    {
        if (isUIOpen == true)
            return;

        TweenShowUI.ResetToBeginning();
        TweenShowUI.PlayForward();

        isUIOpen = true;
        SetSpeechState(SpeechState.Invalid);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowSectionRewardEffect, false);
        ResetChatMessage();
    }

    /// <summary>
    /// Animated close. isUIOpen stays true until TweenCloseUI finishes and calls CloseChatUI.
    /// </summary>
    public void OnCloseChatUIBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.Button, 1);
        if (isUIOpen == false)
            return;

        TweenCloseUI.ResetToBeginning();
        TweenCloseUI.PlayForward();
        SetSpeechState(SpeechState.Invalid);
    }

    /// <summary>
    /// Closes without animation by jumping to the close tween's end position. Event_CloseChatWindow
    /// triggers it.
    /// </summary>
    public void OnCloseChatUIOnClick()
    {
        if (isUIOpen == false)
            return;

        transform.localPosition = TweenCloseUI.to;
        isUIOpen = false;
        CEventManager.Instance.FireEvent(EEventType.Event_ShowSectionRewardEffect, true);
        SetSpeechState(SpeechState.Invalid);
    }

    /// <summary>
    /// Toggles the lock. UpdateScrollView also calls this to lock or unlock based on drag
    /// direction, so the click sound plays then too.
    /// </summary>
    public void OnLockChatBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.Click_Close_Button_Small, 1);
        SetLockChat(!this.isLockChat);
    }

    /// <summary>
    /// Clicking the unread notice unlocks the chat, which makes SetTotalUnreadCount hide the notice
    /// on the next frame.
    /// </summary>
    public void OnUnReadMsgBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.Click_Close_Button_Small, 1);
        SetLockChat(false);
    }

    /// <summary>
    /// Returns at once in another world. When the function bit is off, it shows the locked tip from
    /// Tab_FunctionBase. Otherwise a GuildId of -1 opens guild creation, and any other id requests
    /// that guild's data.
    /// </summary>
    public void OnEnterGuildBtnCllick()
    {
        if (Utils.IsInOtherWorld())
        {
            return;
        }
        byte[] functionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        int bitPos = (int)FunctionControlType.FunctionControlType_JuQing;
        if (!BitOperator.GetBitFlag(functionOpen, bitPos))
        {
            Tab_FunctionBase tabFunction = DataInstance<Tab_FunctionBase>.Instance.GetDataById(bitPos);
            if (tabFunction == null) { return; }
            MessageTipManager.ShowTips(tabFunction.LockedTipsID);

        }
        else
        {
            if (GameManager.gameManager.PlayerDataPool.GuildId == -1)
            {
                UIManager.ShowUI(UIInfo.GuildCreateNew); 
                return;
            }
            GameManager.gameManager.GuildManager.GetCurGuildDataMsg(GameManager.gameManager.PlayerDataPool.GuildId, (int)EPanelPage.EPage_Guild);
        }
    }

    /// <summary>
    /// Opens the team UI on the page given by TeamRootUILogic.ShowPlatformUI.
    /// </summary>
    public void OnJoinTeamBtnCllick()
    {
        UIManager.ShowUI(UIInfo.TeamRootUILogic, TeamRootUILogic.ShowPlatformUI);
     
    }

    /// <summary>
    /// Clears the highlight on every channel button except ShoutBtn, then highlights go.
    /// </summary>
    private void ResetBtnColor(GameObject go)
    {
        SetHighLight(WorldBtn, false);
        SetHighLight(GuildBtn, false);
        SetHighLight(CurrentBtn, false);
        SetHighLight(TeamBtn, false);
        SetHighLight(FormTeamBtn, false);
        SetHighLight(SystemBtn, false);
        SetHighLight(PersonBtn, false);
        SetHighLight(KuaFuBtn, false);
        SetHighLight(ShenYuBtn, false);
        SetHighLight(ShenYuCamp, false);
        SetHighLight(go, true);
    }

    /// <summary>
    /// Each button needs children named highLight and normal; exactly one of the two is shown.
    /// </summary>
    private void SetHighLight(GameObject go, bool active)
    {
        go.transform.Find("highLight").gameObject.SetActive(active);
        go.transform.Find("normal").gameObject.SetActive(!active);
    }

    /// <summary>
    /// Returns at once when channel is already current, so nothing reloads. Otherwise it records
    /// the previous channel, points SoundChannal at the new one, shows the matching list view,
    /// reloads step 0 and unlocks the chat.
    /// </summary>
    public void ChangeChannel(EChannalType channel)
    {
        if (CurrentChannel == channel)
            return;

        this.LastChannel = this.CurrentChannel;
        this.CurrentChannel = channel;
        this.SoundChannal = channel;

        if (NormalListView.gameObject.activeSelf)
            NormalListView.gameObject.SetActive(false);

        if (SystemListView.gameObject.activeSelf)
            SystemListView.gameObject.SetActive(false);

        switch (channel)
        {
            // Sys and Group messages go to SystemListView; every other channel uses
            // NormalListView.
            case EChannalType.EChannalType_Sys:
            case EChannalType.EChannalType_Group:
                this.ListView = this.SystemListView;
                break;
            default:
                this.ListView = this.NormalListView;
                break;
        }

        if (this.ListView.gameObject.activeSelf == false)
            this.ListView.gameObject.SetActive(true);

        ResetChatMessage();

        SetLockChat(false);
    }

    /// <summary>
    /// Runs each frame while the panel is open. It leaves the view alone when locked with
    /// bottom-pivoted content, when the channel has no cached messages, or when UpdateChatCache
    /// reports no change. Otherwise it rebuilds from step 0, which also drops any extra steps
    /// loaded by dragging.
    /// </summary>
    public void UpdateChatMessage()
    {
        if (isLockChat && ScrollView.contentPivot == UIWidget.Pivot.Bottom)
        {
            return;
        }

        int count = this.ChatManager.GetCacheChatInfoCount(CurrentChannel);
        if (count <= 0)
        {
            return;
        }

        bool isUpdate = this.ChatManager.UpdateChatCache(CurrentChannel);
        if (isUpdate == false)
        {
            return;
        }

        ResetChatMessage();
    }

    /// <summary>
    /// The cached count is what the unread notice shows. SetTotalUnreadCount hides the notice again
    /// whenever the chat is unlocked.
    /// </summary>
    public void UpdateUnreadMsg()
    {
        int count = this.ChatManager.GetCacheChatInfoCount(CurrentChannel);
        SetTotalUnreadCount(count);
    }

    /// <summary>
    /// Acts only between drag start and drag finish. It first loads one more history step when
    /// IsDragToBottom allows it. It then compares the clip offset with its value at drag start to
    /// lock or unlock the chat, and the tests are mirrored for lists that do not insert at the
    /// back.
    /// </summary>
    public void UpdateScrollView()
    {
        // 同步拖拽时选择继续锁定聊天
        if (m_IsDragScrollView == false)
            return;

        Vector3 constraint;
        if (IsDragToBottom() == true)
        {
            float offset = AddChatMessage();
        }

        constraint = ScrollView.panel.CalculateConstrainOffset(ScrollView.bounds.min, ScrollView.bounds.max);
        if (CanUnLockChatMessage(constraint) == true)
        {
            if (isLockChat == true)
            {
                OnLockChatBtnClick(); // 解锁
            }
        }
        else if (CanLockChatMessage(constraint) == true)
        {
            if (isLockChat == false)
            {
                OnLockChatBtnClick(); // 锁定
            }
        }
    }

    /// <summary>
    /// For a BACK-inserting list, this unlocks when constraint.y is at or above zero and the clip
    /// offset has risen since drag start. For the other insert side, both tests flip. When neither
    /// this nor CanLockChatMessage holds, the lock state stays as it is.
    /// </summary>
    private bool CanUnLockChatMessage(Vector3 constraint)
    {
        bool isCanLock = false;

        if (ListView != null && ListView.Insert == ChatListView.InsertPosition.BACK)
        {
            if((constraint.y >= 0) && (m_ScrollViewOffset < ScrollView.panel.clipOffset.y))
            {
                isCanLock = true;
            }
        }
        else
        {
            if ((constraint.y < 0) && (m_ScrollViewOffset > ScrollView.panel.clipOffset.y))
            {
                isCanLock = true;
            }
        }

        return isCanLock;
    }

    /// <summary>
    /// Mirror of CanUnLockChatMessage. For a BACK list, it locks when constraint.y is below zero
    /// and the clip offset has fallen since drag start; for the other side, the signs flip.
    /// </summary>
    private bool CanLockChatMessage(Vector3 constraint)
    {
        bool isCanLock = false;

        if (ListView != null && ListView.Insert == ChatListView.InsertPosition.BACK)
        {
            if ((constraint.y < 0) && (m_ScrollViewOffset > ScrollView.panel.clipOffset.y))
            {
                isCanLock = true;
            }
        }
        else
        {
            if ((constraint.y > 0) && (m_ScrollViewOffset < ScrollView.panel.clipOffset.y))
            {
                isCanLock = true;
            }
        }

        return isCanLock;
    }
    
    /// <summary>
    /// Needs two things: content overrunning the panel (constraint.y above zero) and more messages
    /// than the steps loaded so far hold at 20 each. With ChatStep 0, a channel of 25 messages
    /// passes because 25 &gt; 20, and a channel of 20 does not.
    /// </summary>
    private bool IsDragToBottom()
    {
        bool canDragStep = true;

        Bounds bound = ScrollView.bounds;
        Vector3 constraint = ScrollView.panel.CalculateConstrainOffset(bound.min, bound.max);
        if (constraint.y <= 0)
        {
            canDragStep = false;
        }

        int totalcount = this.ChatManager.GetChatInfoCount(CurrentChannel);
        if (totalcount <= (this.ChatStep + 1) * 20)
        {
            canDragStep = false;
        }

        return canDragStep;
    }

    //////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// 刷新聊天消息
    /// </summary>
    private void ResetChatMessage()
    {
        // Rebuilds from the first step. The list view is reset with the channel's max count and an
        // offset of 20, or 30 for SystemListView, before data is added. An empty channel therefore
        // still ends with a cleared view, but it skips ResetPosition.
        this.ChatStep = 0;
        List<ChatInfo> lstChatInfo = this.ChatManager.GetChatInfoListByStep(CurrentChannel, this.ChatStep);
        int limit = this.ChatManager.GetChatInfoMaxCount(CurrentChannel);
        int offset = this.ListView != this.SystemListView ? 20 : 30;
        this.ListView.ResetView(limit, offset);

        if (lstChatInfo == null || lstChatInfo.Count <= 0)
            return;

        ListView.AddList(lstChatInfo);

        ResetPosition();
    }

    /// <summary>
    /// Loads the next history step. When that step is empty, ChatStep is stepped back so the next
    /// drag asks for the same step again. Older messages go to the end opposite new ones: for
    /// Insert values 0 and 1, Mathf.Abs(Insert - 1) turns 0 into 1 and 1 into 0. Returns 0 when
    /// nothing was added.
    /// </summary>
    private float AddChatMessage()
    {
        this.ChatStep = this.ChatStep + 1;
        List<ChatInfo> lstChatInfo = this.ChatManager.GetChatInfoListByStep(CurrentChannel, this.ChatStep);
        if (lstChatInfo == null || lstChatInfo.Count <= 0)
        {
            ChatStep = ChatStep - 1;
            return 0;
        }
        return ListView.AddStepList(lstChatInfo, (ChatListView.InsertPosition)Mathf.Abs((int)ListView.Insert - 1));
    }

    public void OnSendMsgBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.Click_Close_Button_Small, 1);
        if (this.objMainPlayer == null)
            return;
        
        // ChatManager decides per channel whether sending is allowed right now.
        if (this.ChatManager.CanSendChatMessage(CurrentChannel) == false)
        {
            return;
        }

        if (InputWindow == null || string.IsNullOrEmpty(InputWindow.value))
        {
            return; 
        }

        // Current channel messages are not sent while in another world.
        if (CurrentChannel == EChannalType.EChannalType_Current)
        {
            if (Utils.IsInOtherWorld())
            {
                return;
            }
        }


        string orignStr = InputWindow.value;
        string newStr = orignStr;

        // ChackMsgLength rewrites emoticon names in newStr to table indexes and moves link
        // positions to match. On failure, a tip is shown and nothing is sent.
        if (ChackMsgLength(orignStr, ref newStr) == false)
        {
            MessageTipManager.ShowTips(2220);
            return;
        }

        // Stripping NGUI symbols can shorten the text, so ResetUrlStartPositon walks both strings
        // and pulls link positions back again.
        string showStr = NGUIText.StripSymbols(newStr);
        ResetUrlStartPositon(showStr, newStr);

        // In the guild channel, the stripped text is also checked as a dinner question answer. The
        // chat message is sent either way.
        if (CurrentChannel == EChannalType.EChannalType_Guild)
        {
            AnswerGuildDinnerQuestion(showStr);
        }

        CG_ChatSendMsg msg = new CG_ChatSendMsg();
        msg.Message = showStr;
        msg.MsgType = (int)CurrentChannel;
        msg.UrlData.AddRange(mUrlDataList);
        Shark.NetworkSystem.Instance.SendMessage(msg);

        // The local echo keeps the original text, with emoticon names, stripped of symbols. It
        // carries the same links as the sent message and goes into the send history.
        ChatInfo info = ChatTool.AllocChat();
        info.Init(CurrentChannel, NGUIText.StripSymbols(orignStr), msg.UrlData, (long)objMainPlayer.ServerID,
            objMainPlayer.BaseAttr.RoleName, GameManager.gameManager.PlayerDataPool.VipLvl, objMainPlayer.MenPai,
            objMainPlayer.BaseAttr.Level, true, false, -1, -1, -1, null, -1, -1, -1, false, -1, GameManager.gameManager.PlayerDataPool.QQGameData.QQDataWanKaInfo);
        this.ChatManager.AddSendHistoryMessage(info);
        // Links and text are cleared together so the next message starts with no stale positions.
        mUrlDataList.Clear();
        InputWindow.value = string.Empty;
        
        // Reports a chat event through the SDK after each send.
        JsonData jd = ChanConnector.GetJsonData();
        jd["event_type"] = "EventChat";
        SdkEvent.Dot(jd);

    }

    public void PositionBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.Click_Close_Button_Small, 1);
        if (this.ChatManager.CanSendChatMessage(CurrentChannel) == false)
        {
            return;
        }
        Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        if (null == player)
        {
            return;
        }

        // Sharing a position is blocked while flying without being able to land, or while in a
        // prison scene.
        if ((player.IsFlying && !player.IsCanLand) || Utils.IsPrisonScene())
        {
            MessageTipManager.ShowTips(2003265);
            return;
        }

        // When a VIP table row exists, its value for the player's VIP level replaces the 70000
        // default, and the cooldown is checked only in that case. GetCdTimeLeft is divided by
        // 1000, so 4500 left shows as 4 seconds, while 999 gives 0 and passes.
        int cd = 70000; // 默认70s
        Tab_VIPLimit viplimit = DataInstance<Tab_VIPLimit>.Instance.GetDataById((int)JipingLimitType.E_JIPING_LIMIT_TaskPosition);
        if (viplimit != null)
        {
            cd = viplimit.VIPList[GameManager.gameManager.PlayerDataPool.VipLvl];
            int leftime = ((GameManager.gameManager.PlayerDataPool.CoolDownData.GetCdTimeLeft(cd))/1000);
            if (leftime > 0)
            {
                MessageTipManager.ShowTips(2003266, leftime);
                return;
            }
        }

        // Scenes of Type 2 and the scene ids listed below do not allow position sharing.
        Tab_SceneClass data = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
        if (data == null)
            return;

        if (data.Type == 2 || data.SceneID == 97 || data.SceneID == 100 || data.SceneID == 101 || data.SceneID == 116)
        {
            MessageTipManager.ShowTips(2003267);
            return;
        }

        // Instance ids are shown one-based: CurSceneInstId 0 is appended to the scene name as 1.
        string posParamStr = StrDictionary.GetClientDictionaryString(1123, data.Name + (GameManager.gameManager.PlayerDataPool.CurSceneInstId + 1));
        // Any links already typed into the active input are discarded, because this message
        // carries a single scene link instead.
        mUrlDataList.Clear();
        UrlData urlData = new UrlData();
        urlData.ShowStr = StrDictionary.GetClientDictionaryString(1124, data.Name + (GameManager.gameManager.PlayerDataPool.CurSceneInstId + 1));
        // The link starts at fixed position 4 in the message text. Its params are the scene class,
        // the instance, then the player's x and z world coordinates as strings.
        urlData.StartPos = 4;
        urlData.UrlType = (int)EChatUrlType.EChatUrlType_SceneInst; // 场景实例;
        urlData.Params.Add(GameManager.gameManager.PlayerDataPool.CurSceneClassId.ToString());
        urlData.Params.Add(GameManager.gameManager.PlayerDataPool.CurSceneInstId.ToString());
        urlData.Params.Add(player.ObjTransform.position.x.ToString());
        urlData.Params.Add(player.ObjTransform.position.z.ToString());
        mUrlDataList.Add(urlData);

        CG_ChatSendMsg msg = new CG_ChatSendMsg();
        msg.Message = posParamStr;
        msg.MsgType = (int)CurrentChannel;
        msg.UrlData.AddRange(mUrlDataList);
        Shark.NetworkSystem.Instance.SendMessage(msg);
        // Text in the input is left unchanged; only its link list is emptied.
        mUrlDataList.Clear();
    }

    /// <summary>
    /// Does nothing when the panel is already shown. deltaY is the emotion background's height plus
    /// its local y. The chat is raised by that amount without screen scaling (bCharge false), and
    /// the panel slides from -deltaY to zero.
    /// </summary>
    public void OpenEmtionClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.Button, 1);
        if (EmotionPanel == null)
            return;

        if (EmotionPanel.gameObject.activeSelf == true)
            return;

        EmotionPanel.SetRootObjActive(true);
        float deltaY = (EmotionPanel.EmotionBg.height + EmotionPanel.EmotionBg.transform.localPosition.y);
        SetChatHeight(deltaY, false);

        Vector3 pos = EmotionPanelTween.transform.localPosition;
        pos.y = -deltaY;

        EmotionPanelTween.from = pos;
        EmotionPanelTween.to = Vector3.zero;
        EmotionPanelTween.ResetToBeginning();
        EmotionPanelTween.PlayForward();
    }

    /// <summary>
    /// The shout input gets the emoticon scroll view at order 101; the normal input uses -1.
    /// </summary>
    public void OpenEmtionClickByShout()
    {
        OpenEmtionClick();
        EmotionPanel.SetScrollViewOrder(101);
    }

    public void OpenEmtionClickByNormal()
    {
        OpenEmtionClick();
        EmotionPanel.SetScrollViewOrder(-1);
    }

    /// <summary>
    /// 文本改变事件，处理删除超文本时的操作
    /// </summary>
    public void OnInputFieldChange()
    {
        // inputStr is read before line breaks are removed, so the comparisons below use the text
        // as typed.
        string inputStr = InputWindow.value;

        //处理回车键问题
        if (InputWindow.value.Contains("\n"))
        {
            // Pressing Enter would otherwise leave a newline inside the message.
            InputWindow.value = InputWindow.value.Replace("\n", "");
        }

        // There are three cases. Unchanged text does nothing. Text that still contains the old
        // text counts as growth and only updates mInputStr, leaving link positions as they are.
        // Anything else is a deletion or edit, checked against each link below.
        if (inputStr.Equals(mInputStr))
        {
            //改变的文本长度没变（黏贴）
        }
        else if (inputStr.Contains(mInputStr))
        {
            //增加文本（新增，黏贴）
            mInputStr = inputStr;
        }
        else
        {
            //删减文本（整体删除，部分删除）

            if (string.IsNullOrEmpty(inputStr))
            {
                // Clearing the input drops every link.
                mInputStr = inputStr;
                mUrlDataList.Clear();
            }
            else
            {
                // Walks the links in order and steps i back after each removal so no entry is
                // skipped.
                for (int i = 0; i < mUrlDataList.Count; ++i)
                {
                    // Example: with old text "abc[Sword]" and a link at 3, deleting "a" changes
                    // the prefix before the link, so the link moves to 3 - (10 - 9) = 2.
                    UrlData data = mUrlDataList[i];

                    // The text is now shorter than the link's start, so the link is gone.
                    if (inputStr.Length < data.StartPos)
                    {
                        //全局删除该片段或者链接前删除输入字符
                        mUrlDataList.RemoveAt(i);
                        i--;
                    }
                    else if (inputStr.Substring(0, data.StartPos).Equals(mInputStr.Substring(0, data.StartPos)))
                    {
                        // The text before the link is unchanged, so the edit is at or after its
                        // start. The link survives only if its whole ShowStr is still in place.
                        if (data.StartPos + data.ShowStr.Length > inputStr.Length)
                        {
                            //删除该片段(或者该片段修改后的)
                            mUrlDataList.RemoveAt(i);
                            i--;
                        }
                        else
                        {
                            if (!(inputStr.Substring(data.StartPos, data.ShowStr.Length).Equals(data.ShowStr)))
                            {
                                //修改该片段内容
                                mUrlDataList.RemoveAt(i);
                                i--;
                            }
                        }
                    }
                    else
                    {
                        //更新编辑位置信息
                        data.StartPos -= (mInputStr.Length - inputStr.Length);
                    }
                }

                // Saved for the next comparison.
                mInputStr = inputStr;
            }

        }
    }

    /// <summary>
    /// Records the clip offset at drag start for the direction tests in UpdateScrollView.
    /// </summary>
    private void OnScrollViewDragStart()
    {
        m_IsDragScrollView = true;
        m_ScrollViewOffset = ScrollView.panel.clipOffset.y;
    }

    private void OnScrollViewDragFinished()
    {
        m_IsDragScrollView = false;
    }

    /// <summary>
    /// A positive count shows the notice with the count. The notice is then hidden again unless the
    /// chat is locked, so in effect it stays visible only while locked. A count of zero never hides
    /// it by itself.
    /// </summary>
    private void SetTotalUnreadCount(int count)
    {
        if (ChatUnreadNotice == null)
            return;

        if (ChatUnreadLabel == null)
            return;

        if (count > 0) // 有信息
        {
            if (ChatUnreadNotice.activeSelf == false) ChatUnreadNotice.SetActive(true);
            ChatUnreadLabel.text = StrDictionary.GetClientDictionaryString(2219, count);
        }

        // 锁定时显示未读消息，解锁时隐藏
        if (isLockChat == false)
        {
            if (ChatUnreadNotice.activeSelf == true) ChatUnreadNotice.SetActive(false);
        }
    }

    /// <summary>
    /// Finish callback of TweenCloseUI, registered in Awake.
    /// </summary>
    public void CloseChatUI()
    {
        isUIOpen = false;
        CEventManager.Instance.FireEvent(EEventType.Event_ShowSectionRewardEffect, true);
    }

    /// <summary>
    /// 设置是否锁定聊天信息
    /// </summary>
    private void SetLockChat(bool nLock)
    {
        // Locking plays the lock tween backward and unlocking plays it forward. When the tween
        // finishes, UpdateLockChatState swaps the two backgrounds.
        isLockChat = nLock;

        if (isLockChat)
            chatLockTween.PlayReverse();
        else
            chatLockTween.PlayForward();
    }

    private void UpdateLockChatState()
    {
        chatLockBg1.SetActive(isLockChat);
        chatLockBg2.SetActive(!isLockChat);
    }

    /// <summary>
    /// Once the typed text is at least as wide as the field (204, or 266 for KuaFu, or 342 for the
    /// shout input), the label pivots right so its end stays in view; shorter text pivots left.
    /// Example: in World a 210-wide label switches to right, and shrinking to 200 switches it back.
    /// </summary>
    private void ChangeInputLabelPos()
    {
        int labelWidth = 204;
        if (CurrentChannel == EChannalType.EChannalType_KuaFu)
            labelWidth = 266;

        if( InputLabel == ShoutInputLabel)
            labelWidth = 342;

        if (InputLabel.width >= labelWidth)
        {
            if (!m_IsPosRight)
            {
                m_IsPosRight = true;
                ChangePos(m_IsPosRight);
            }
        }
        else
        {
            if (m_IsPosRight)
            {
                m_IsPosRight = false;
                ChangePos(m_IsPosRight);
            }
        }
    }

    /// <summary>
    /// Places the label at +addPos with a right pivot or -addPos with a left pivot. addPos is 88,
    /// or 118 for KuaFu, or 156 for the shout input.
    /// </summary>
    private void ChangePos(bool right)
    {
        int addPos = 88;
        if (CurrentChannel == EChannalType.EChannalType_KuaFu)
            addPos = 118;
        if (InputLabel == ShoutInputLabel)
            addPos = 156;

        if (right)
        {
            InputLabel.pivot = UIWidget.Pivot.Right;
            InputLabel.transform.localPosition = new Vector3(addPos, 0, 0);
        }
        else
        {
            InputLabel.pivot = UIWidget.Pivot.Left;
            InputLabel.transform.localPosition = new Vector3(-addPos, 0, 0);
        }
    }
    
    /// <summary>
    /// Counts message length with each recognised emoticon "[:name]" weighing 3 characters.
    /// Rewrites newStr so each recognised emoticon becomes "[:index]", where index is its position
    /// in the expression table, and shifts link start positions by the change in length. Returns
    /// false when the weighted length is over MSGMAXLENGTH (50), with the link positions put back.
    /// Example: "hi[:smile]" with "smile" found in the table becomes "hi[:k]", and its length
    /// counts as 2 + 3 = 5.
    /// </summary>
    private bool ChackMsgLength(string msg, ref string newStr)
    {
        bool flagLength = true;
        int msgLength = 0;
        int emotionCount = 0;
        Stack<int> emotionStack = new Stack<int>();

        List<Tab_ChatExpression> tabChatEmotionList = DataInstance<Tab_ChatExpression>.Instance.ListData;
        // Link positions are saved so they can be restored if the message turns out too long.
        List<int> oldStartPos = new List<int>();
        for (int i = 0; i < mUrlDataList.Count; i++)
        {
            oldStartPos.Add(mUrlDataList[i].StartPos);
        }

        // tempStr loses matched emoticons for counting, tempStr1 is consumed to find openers, and
        // tempStr2 is cut back from the right while pairing closers.
        string tempStr = msg;
        string tempStr1 = msg;
        string tempStr2 = msg;
        int posIndex = 0;
        // Pushes the index in msg of every "[:" opener, so the top of the stack is the rightmost
        // one. For "a[:x]b[:y]" it pushes 1 and then 6.
        while (true)
        {
            if (tempStr1.Contains("[:"))
            {
                int nIndex = tempStr1.IndexOf("[:");
                posIndex += nIndex;
                emotionStack.Push(posIndex);
                tempStr1 = tempStr1.Substring(nIndex + EMOTIONLENGTH);
                posIndex += EMOTIONLENGTH;
            }
            else
            {
                break;
            }
        }

        // Pairs the rightmost "]" with the rightmost unmatched opener, working leftward. Removals
        // from tempStr therefore never shift positions still to be used.
        while (true)
        {
            if (tempStr2.Contains("]"))
            {
                if (emotionStack.Count == 0)
                {
                    break;
                }

                int tempIndex = tempStr2.LastIndexOf("]");
                int tempIndex1 = emotionStack.Peek();
                // A closer before opener + 3 leaves no room for a name, as in "[:]". That opener
                // is dropped, and the same closer is tried with the next opener to the left.
                if (tempIndex < tempIndex1 + 3)
                {
                    emotionStack.Pop();
                    continue;
                }

                string emotionName = tempStr2.Substring(tempIndex1 + EMOTIONLENGTH, tempIndex - tempIndex1 - EMOTIONLENGTH);
                string emotionStr = tempStr2.Substring(tempIndex1, tempIndex - tempIndex1 + 1);

                bool isFound = false;
                int emotionId = -1;
                // The emoticon id is the row's index in Tab_ChatExpression.ListData, not a table
                // id.
                for (int i = 0; i < tabChatEmotionList.Count; i++)
                {
                    if (emotionName.Equals(tabChatEmotionList[i].Name))
                    {
                        isFound = true;
                        emotionId = i;
                        break;
                    }
                }

                if (isFound)
                {
                    tempStr = tempStr.Remove(tempIndex1, tempIndex - tempIndex1 + 1);

                    int tempIndex2 = -1;
                    // Replaces every copy of this emoticon text in newStr with "[:index]" and
                    // shifts the links after each spot by the length change. Repeats of the same
                    // emoticon are all rewritten the first time it is matched.
                    while (true)
                    {
                        tempIndex2 = newStr.IndexOf(emotionStr);
                        if (tempIndex2 < 0)
                        {
                            break;
                        }

                        int orig = newStr.Length;
                        newStr = newStr.Remove(tempIndex2, emotionStr.Length);

                        StringBuilder emotionStrBuild = MyStrBuilder.Get();
                        emotionStrBuild.Append("[:");
                        emotionStrBuild.Append(emotionId);
                        emotionStrBuild.Append("]");
                        string emotionStrResult = emotionStrBuild.ToString();
                        MyStrBuilder.Recycle(emotionStrBuild);
                        newStr = newStr.Insert(tempIndex2, emotionStrResult);

                        ChatTool.ResetUrlDataStartPosition(mUrlDataList, 0, tempIndex2, newStr.Length - orig);
                    }

                    tempStr2 = tempStr2.Remove(tempIndex);
                    emotionStack.Pop();

                    emotionCount++;
                }
                else
                {
                    // An unknown name removes only the closer from tempStr2. The opener stays on
                    // the stack to be tried with the next "]" to the left, and the text still
                    // counts at full length.
                    tempStr2 = tempStr2.Remove(tempIndex);
                }
            }
            else
            {
                break;
            }
        }

        // Each matched emoticon counts as 2, added to the text left after removing it.
        // "hi[:smile]" with smile in the table gives 2 + 2 = 4, which is compared with
        // MSGMAXLENGTH 50.
        msgLength = (tempStr.Length + 2 * emotionCount);
        if (msgLength > MSGMAXLENGTH)
        {
            flagLength = false;
            // Only link positions are restored. Both callers discard newStr and return when this
            // fails.
            for (int i = 0; i < mUrlDataList.Count && i < oldStartPos.Count; i++)
            {
                mUrlDataList[i].StartPos = oldStartPos[i];
            }
        }
        return flagLength;
    }

    /// <summary>
    /// 重置输入过滤后链接信息
    /// </summary>
    /// <param name="nStr"></param>
    /// <param name="nOldStr"></param>
    private void ResetUrlStartPositon(string nStr, string nOldStr)
    {
        // Both callers pass the NGUIText.StripSymbols result as nStr, so it is never longer than
        // nOldStr. At each mismatch one character is removed from nOldStr, every link starting
        // after i moves back one, and i is retried. Example: "ab[-]cd" strips to "abcd", so three
        // removals at index 2 move a link at 5 to 2.
        for (int i = 0; i < nStr.Length; i++)
        {
            if (!nStr[i].Equals(nOldStr[i]))
            {
                nOldStr = nOldStr.Remove(i, 1);

                for (int j = 0; j < mUrlDataList.Count; j++)
                {
                    if (i < mUrlDataList[j].StartPos)
                    {
                        mUrlDataList[j].StartPos = mUrlDataList[j].StartPos - 1;
                    }
                }
                i--;
            }
        }
    }

    /// <summary>
    /// 重置界面
    /// </summary>
    private void ResetPosition()
    {
        // Content taller than the clip height w is pivoted to the bottom so the newest lines show;
        // shorter content is pivoted to the top. UpdateChatMessage treats the bottom pivot,
        // together with the lock, as the signal not to refresh.
        float myheight = this.ListView.GetHeight();
        if (myheight >= ScrollView.panel.baseClipRegion.w)
        {
            ScrollView.contentPivot = UIWidget.Pivot.Bottom;
        }
        else
        {
            ScrollView.contentPivot = UIWidget.Pivot.Top;
        }

        ScrollView.ResetPosition();
    }

    /// <summary>
    /// 设置是否可以输入和发送
    /// </summary>
    /// <param name="isCanSend"></param>
    private void SetCanInput(bool isCanSend)
    {
        // The no-speaking note and the input container are always shown in opposite states.
        if (NospeakingNote != null)
        {
            NospeakingNote.SetActive(!isCanSend);
        }

        if (InputContainer != null)
        {
            InputContainer.SetActive(isCanSend);
        }
    }

    /// <summary>
    /// Clearing isUIOpen makes OnShowChatUIBtnOnClick replay the show tween and reload, even if the
    /// panel is already open. Switching to World does not change which input is active, so the link
    /// goes into that input's text and link list.
    /// </summary>
    private void OnEquipTipsDisplay(long lGuid, string strName)
    {
        //打开聊天界面
        this.isUIOpen = false;
        OnChannelBtnClick(this.WorldBtn);
        OnShowChatUIBtnOnClick();
        

        // CanAddUrlData can refuse the link, and then the input is left alone.
        if (!ChatTool.CanAddUrlData(mUrlDataList, strName, (int)EChatUrlType.EChatUrlType_Equip, lGuid + ""))
        {
            return;
        }

        UrlData urlData = null;
        // With three or more links, the third is replaced instead of adding another. Its text is
        // cut out, ResetUrlData refills the entry, and the new ShowStr is inserted at its
        // StartPos.
        if (mUrlDataList.Count >= 3)
        {
            urlData = mUrlDataList[2];
        }

        if (urlData == null)
        {
            // A new link starts at the current end of the input, and its ShowStr is appended.
            urlData = ChatTool.CreateUrlData(strName, InputWindow.value.Length, EChatUrlType.EChatUrlType_Equip, lGuid + "");
            mUrlDataList.Add(urlData);
            InputWindow.value += urlData.ShowStr;
        }
        else
        {
            string orignMsg = InputWindow.value;
            orignMsg = orignMsg.Remove(urlData.StartPos, urlData.ShowStr.Length);
            urlData = ChatTool.ResetUrlData(urlData, strName, InputWindow.value.Length, EChatUrlType.EChatUrlType_Equip, lGuid + "");
            orignMsg = orignMsg.Insert(urlData.StartPos, urlData.ShowStr);
            InputWindow.value = orignMsg;
        }
    }

    /// <summary>
    /// Follows the same flow as OnEquipTipsDisplay, but without clearing isUIOpen, so an already
    /// open panel is not reloaded. Items of class EItemClass_Scoial get the social item link type;
    /// all others keep type 0.
    /// </summary>
    private void OnItemTipsDisplay(int nItemId, string strName)
    {
        OnChannelBtnClick(this.WorldBtn);
        OnShowChatUIBtnOnClick();

        EChatUrlType eType = (EChatUrlType)0;
        bool IsScoial = Games.Item.ItemTool.GetItemClass(nItemId) == EItemClass.EItemClass_Scoial;
        if (IsScoial)
        {
            eType = EChatUrlType.EChatUrlType_ScoialItem;
        }


        if (!ChatTool.CanAddUrlData(mUrlDataList, strName, (int)eType, nItemId + ""))
        {
            return;
        }

        UrlData urlData = null;
        if (mUrlDataList.Count >= 3)
        {
            urlData = mUrlDataList[2];
        }

        if (urlData == null)
        {
            urlData = ChatTool.CreateUrlData(strName, InputWindow.value.Length, eType, nItemId + "");
            mUrlDataList.Add(urlData);
            InputWindow.value += urlData.ShowStr;
        }
        else
        {
            string orignMsg = InputWindow.value;
            orignMsg = orignMsg.Remove(urlData.StartPos, urlData.ShowStr.Length);
            urlData = ChatTool.ResetUrlData(urlData, strName, InputWindow.value.Length, eType, nItemId + "");
            orignMsg = orignMsg.Insert(urlData.StartPos, urlData.ShowStr);
            InputWindow.value = orignMsg;
        }
    }

    //语音设置
    public void SetAudioChannal(EChannalType channal)
    {
        SoundChannal = channal;
    }

    /// <summary>
    /// Passes null, so AudioBtnOnPress records for CurrentChannel and reads UICamera.currentTouch.
    /// </summary>
    public void AudioTouchBtnOnPress()
    {
        AudioBtnOnPress(null);
    }

    /// <summary>
    /// 语音按键按下
    /// </summary>
    public void AudioBtnOnPress(UICamera.MouseOrTouch touch)
    {
        if (Utils.IsInOtherWorld())
        {
            return;
        }

        // A null touch means the press came from the button, so the current channel is used. A
        // supplied touch uses SoundChannal instead.
        EChannalType channle = (touch == null) ? this.CurrentChannel : this.SoundChannal;

        if (touch == null)
        {
            touch = UICamera.currentTouch;
        }

        // While a finished clip waits in WaitRead, new presses are ignored.
        if (this.m_SpeechState == SpeechState.WaitRead) // 等待播放语音
        {
            return;
        }

        if (this.objMainPlayer == null)
        {
            return;
        }

        // Resets to Invalid before the send check, so a refused press still leaves the speech
        // panel hidden.
        SetSpeechStateInvalid();

        if (this.ChatManager.CanSendChatMessage(channle) == false)
        {
            return;
        }

        // Music and sound effects pause while recording; AudioBtnRelease resumes the sound
        // effects.
        GameManager.gameManager.SoundManager.BGMPause();
        GameManager.gameManager.SoundManager.SoundEffectPause();

        m_IsPressSoundBtn = true;
        SetSpeechState(SpeechState.Start);
        ChatManager.BeginSpeech(channle);

        // Starting Y for the upward-drag cancel check in OnDrag.
        TouchPositionY = touch.pos.y;

        // MaxSpeechDuration keeps its last value when the channel has no Tab_ChatLimit row.
        Tab_ChatLimit data = DataInstance<Tab_ChatLimit>.Instance.GetDataById((int)channle);
        if (data != null)
        {
            MaxSpeechDuration = data.MaxSpeechDuration;
        }
    }

    /// <summary>
    /// 语音按键松开
    /// </summary>
    public void AudioBtnRelease()
    {
        // Sound effects resume on every release, even one that returns early below.
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.Button, 1);
        GameManager.gameManager.SoundManager.SoundEffectGosOn();

        if (m_IsPressSoundBtn == false)
            return;

        // UpdateSpeechState also calls this at the length limit. Releasing in Cancle discards the
        // recording. A failed EndSpeech shows a tip and resets. Success stamps WaitStartTime and
        // moves to WaitRead.
        if (m_SpeechState == SpeechState.Invalid || m_SpeechState == SpeechState.WaitRead)
        {
            return;
        }

        m_IsPressSoundBtn = false;
        if (m_SpeechState == SpeechState.Cancle)
        {
            ChatManager.CancleSpeech();
            SetSpeechStateInvalid();
            MessageTipManager.ShowTips(2221);
            return;
        }

        if (ChatManager.EndSpeech() == false)
        {
            SetSpeechStateInvalid();
            MessageTipManager.ShowTips(2212);
            return;
        }

        ChatManager.WaitStartTime = Time.time;
        SetSpeechState(SpeechState.WaitRead);
    }

    /// <summary>
    /// Moves Start to End once more than one second is recorded. It auto-releases End past
    /// MaxSpeechDuration and drops WaitRead after SpeechOutTime seconds. With a 10 second limit, at
    /// 10.1 seconds AudioBtnRelease runs as if the finger had lifted.
    /// </summary>
    private void UpdateSpeechState()
    {
        if (m_SpeechState == SpeechState.Invalid)
        {
            return;
        }

        if (m_SpeechState == SpeechState.Start && ChatManager.GetSpeechTime() > 1)
        {
            SetSpeechState(SpeechState.End);
        }

        if (m_SpeechState == SpeechState.End)
        {
            if (ChatManager.GetSpeechTime() > MaxSpeechDuration)
            {
                AudioBtnRelease();
            }
        }

        if (m_SpeechState == SpeechState.WaitRead)
        {
            if (Time.time - ChatManager.WaitStartTime > SpeechOutTime)
            {
                SetSpeechStateInvalid();
                ChatManager.CancleSpeech();
            }
        }
    }

    /// <summary>
    /// Plays the next queued clip only when no download or playback is in progress. A peeked guid
    /// of 0 means the queue is empty.
    /// </summary>
    public void UpdateAutoPlaySound()
    {
        if (ChatManager.IsDownSoundData)
            return;

        if (ChatManager.IsPlayingSound())
        {
            return;
        }

        ulong peekguid = ChatManager.PeekSoundQueue();
        if (peekguid <= 0)
        {
            return;
        }

        PlaySound(peekguid);
    }

    /// <summary>
    /// Event_PlayChatSound fires only when playback actually started.
    /// </summary>
    public void PlaySound(ulong guid)
    {
        if (ChatManager.playPcmAudioWithData(guid))
            CEventManager.Instance.FireEvent<ulong>(EEventType.Event_PlayChatSound, guid);
    }

    /// <summary>
    /// 触发开始拖拽事件
    /// </summary>
    public void OnDragStart()
    {
        // Resets the cancel baseline to the point where the drag begins.
        IsDragSoundBtn = true;
        TouchPositionY = UICamera.currentTouch.pos.y;
    }

    /// <summary>
    /// 触发拖拽事件
    /// </summary>
    public void OnDrag()
    {
        if (!IsDragSoundBtn)
        {
            return;
        }

        if (m_SpeechState == SpeechState.Invalid || m_SpeechState == SpeechState.WaitRead)
        {
            return;
        }

        if (m_SpeechState == SpeechState.Cancle)
        {
            return;
        }

        // TouchPositionY follows the lowest Y reached, so moving up more than TouchDelay (40) from
        // that point cancels. With a lowest point of 300, a current Y of 341 switches to Cancle.
        // Once in Cancle, dragging back down does not restore the recording.
        if (TouchPositionY > UICamera.currentTouch.pos.y)
        {
            TouchPositionY = UICamera.currentTouch.pos.y;
        }

        if (UICamera.currentTouch.pos.y > TouchPositionY + TouchDelay)
        {
            SetSpeechState(SpeechState.Cancle);
        }
    }

    /// <summary>
    /// 触发结束拖拽
    /// </summary>
    public void OnDragEnd()
    {
        IsDragSoundBtn = false;
    }

    /// <summary>
    /// Also the handler for Event_ChatSetSpeechState, and it clears both the drag and press flags.
    /// </summary>
    public void SetSpeechStateInvalid()
    {
        SetSpeechState(SpeechState.Invalid);
        IsDragSoundBtn = false;
        m_IsPressSoundBtn = false;
    }

    /// <summary>
    /// Setting the current state again does nothing. Otherwise the panel is shown with every child
    /// hidden, and then the child for the new state is shown. Invalid hides the whole panel.
    /// </summary>
    private void SetSpeechState(SpeechState state)
    {
        if (m_SpeechState == state)
        {
            return;
        }

        this.m_SpeechState = state;
        if (!SpeechPanel.activeSelf) SpeechPanel.SetActive(true);
        if (StartSpeech.activeSelf) StartSpeech.SetActive(false);
        if (EndSpeech.activeSelf) EndSpeech.SetActive(false);
        if (CancleSpeech.activeSelf) CancleSpeech.SetActive(false);
        if (WaitReadSpeech.activeSelf) WaitReadSpeech.SetActive(false);

        switch (state)
        {
            case SpeechState.Start:
                StartSpeech.SetActive(true);
                break;
            case SpeechState.End:
                EndSpeech.SetActive(true);
                break;
            case SpeechState.Cancle:
                CancleSpeech.SetActive(true);
                break;
            case SpeechState.WaitRead:
                WaitReadSpeech.SetActive(true);
                break;
            case SpeechState.Invalid:
                {
                    SpeechPanel.SetActive(false);
                }
                break;
        }
    }
    #region OnFireEvent

    /// <summary>
    /// The banner changes only while the guild channel is showing. The scroll view is restored,
    /// shrunk again for either the banner or the dinner question, and then repositioned.
    /// </summary>
    private void OnJoinGuild()
    {
        if (CurrentChannel == EChannalType.EChannalType_Guild)
        {
            NoGuildPanel.SetActive((GameManager.gameManager.PlayerDataPool.GuildId < 0));
        }

        ResetScrollView();

        if (NoGuildPanel.activeSelf)
        {
            OnNoPanelActive();
        }
        else
        {
            SetGuildDinnerQuestionLabel();
        }

        ResetPosition();
    }

    /// <summary>
    /// Same pattern for teams. The no-team banner is updated only in the team channel, and the view
    /// shrinks under it only while it is visible.
    /// </summary>
    private void OnTeamChange()
    {
        if (CurrentChannel == EChannalType.EChannalType_Team)
        {
            NoTeamPanel.SetActive((GameManager.gameManager.TeamManager.TeamId < 0));
        }
        ResetScrollView();
        if (NoTeamPanel.activeSelf)
        {
            OnNoPanelActive();
        }
        ResetPosition();
    }

    /// <summary>
    /// Closes pop-up UIs, then opens the panel on the button for type. EChannalType_ShotClient
    /// opens the shout input instead and leaves the channel as it is. Channels are reset to All so
    /// ChangeChannel reloads even when type is already current. An unlisted type leaves selectType
    /// null; ExeChannelBtnClick then returns at its null check and CurrentChannel stays All.
    /// </summary>
    private void OnOpenChatWindow(EChannalType type)
    {
        UIManager.Instance().CloseAllPopUI();

        GameObject selectType = null;
        switch (type)
        {
            case EChannalType.EChannalType_World:  // 世界频道
                selectType = WorldBtn;
                break;
            case EChannalType.EChannalType_ShotClient:// 滚动喊话
                ShoutBtnOnClick();
                return;
            case EChannalType.EChannalType_Guild: // 行会频道
                selectType = GuildBtn;
                break;
            case EChannalType.EChannalType_Current: // 当前频道
                selectType = CurrentBtn;
                break;
            case EChannalType.EChannalType_Team:  // 队伍频道
                selectType = TeamBtn;
                break;
            case EChannalType.EChannalType_ZuDui:
                selectType = FormTeamBtn;
                break;
            case EChannalType.EChannalType_Sys:  // 提醒频道
                selectType = SystemBtn;
                break;
            case EChannalType.EChannalType_Group:// 人物频道
                selectType = PersonBtn;
                break;
            case EChannalType.EChannalType_KuaFu:
                selectType = KuaFuBtn;
                break;
            case EChannalType.EChannalType_ShenYu:
                selectType = ShenYuBtn;
                break;
            case EChannalType.EChannalType_ShenYu_BingYing:
                selectType = ShenYuCamp;
                break;

        }

        CurrentChannel = EChannalType.EChannalType_All;
        LastChannel = EChannalType.EChannalType_All;
        OnShowChatUIBtnOnClick();
        OnChannelBtnClick(selectType);
    }

    // 打开显示任务任务状态面板
    public void OpenMissionPanel( int nMissionId ) 
    {
        if (this.ChatMissionPanel != null)
            ChatMissionPanel.ShowChatMissionPanel(nMissionId);
    }

    // 大小变化后需要
    public void SetChatHeight(float height, bool bCharge = true)
    {
        // 放大100%后，高度为默认高度
        if( bCharge )
        {
            // bCharge true converts screen pixels to UI units. With activeHeight 720 on a
            // 1080-pixel screen, 300 becomes 300 * 720 / 1080 = 200.
            UIRoot root = UIRoot.list[0];
            height = ( height * root.activeHeight / Screen.height );
        }

        // Only y changes. The tween starts from the current position, so a move already in
        // progress continues from where it is.
        Vector3 pos = transform.localPosition;
        pos.y = height;
        TweenUp.to = pos;
        TweenUp.from = this.transform.localPosition;
  
        TweenUp.ResetToBeginning();
        TweenUp.PlayForward();
    }

    public void ResetChatHeight()
    {
        // Tweens back to y 0 using the same component that TweenUp uses.
        Vector3 pos = transform.localPosition;
        pos.y = 0;
        TweenReset.to = pos;
        TweenReset.from = this.transform.localPosition;

        TweenReset.ResetToBeginning();
        TweenReset.PlayForward();
    }

    /// <summary>
    /// UI适配时调用
    /// </summary>
    public void OnUIAdapt()
    {
        // Caches the unshrunk clip region and position, which ResetScrollView restores and
        // OnNoPanelActive shrinks from. Both banners are placed at local y w/2 - 2 in the scroll
        // view, converted to world space.
        BaseVector = ScrollView.panel.baseClipRegion;
        ScrollViewPos = ScrollView.transform.localPosition;
        Vector3 vec3 = ScrollView.transform.TransformPoint(new Vector3(0, BaseVector.w / 2 - 2, 0));
        NoTeamPanel.transform.position = vec3;
        NoGuildPanel.transform.position = vec3;
    }

    /// <summary>
    /// Runs each frame while the panel is open and the question banner is shown.
    /// GuildDinnerQuestionTime holds DateTime ticks. The remaining seconds go into dictionary
    /// string 10270, or string 10269 once no time is left.
    /// </summary>
    public void UpdateGuildDinnerQuestion()
    {
        if (GuildDinnerQuestion.activeSelf)
        {
            if (GameManager.gameManager.PlayerDataPool.GuildDinnerQuestionTime > 0)
            {
                DateTime temp = new DateTime(GameManager.gameManager.PlayerDataPool.GuildDinnerQuestionTime);
                TimeSpan time = temp - ServerTimeHelper.GetCurDateTime();

                int id = GameManager.gameManager.PlayerDataPool.GuildDinnerQuestionId;
                Tab_MissionPuzzle tabData = DataInstance<Tab_MissionPuzzle>.Instance.GetDataById(id);
                if (tabData != null)
                {
                    if ((int)time.TotalSeconds > 0)
                    {
                        // Rebuilds the label only when the whole second changes. m_lastTotalSecond
                        // is updated only in the branch where GuildDinnerQuestionState is false.
                        if (m_lastTotalSecond != (int)time.TotalSeconds)
                        {
                            StringBuilder timeBuild = MyStrBuilder.Get();
                            timeBuild.Append("[00c200]");
                            timeBuild.Append((int)time.TotalSeconds);
                            timeBuild.Append("[-]");
                            string totalTimeStr = timeBuild.ToString();
                            MyStrBuilder.Recycle(timeBuild);

                            if(GameManager.gameManager.PlayerDataPool.GuildDinnerQuestionState)
                            {
                                StringBuilder build = MyStrBuilder.Get();
                                build.Append("[1c2832]");
                                build.Append(tabData.PuzzleID);
                                build.Append("\n");
                                build.Append(StrDictionary.GetClientDictionaryString(10270, totalTimeStr));
                                build.Append("[-]");
                                string question = build.ToString();
                                MyStrBuilder.Recycle(build);
                                QuestionLabel.text = question;
                            }
                            else
                            {
                                StringBuilder build = MyStrBuilder.Get();
                                build.Append("[1c2832]");
                                build.Append(tabData.PuzzleID);
                                build.Append("\n");
                                build.Append(StrDictionary.GetClientDictionaryString(10270, totalTimeStr));
                                build.Append("[-]");
                                string question = build.ToString();
                                MyStrBuilder.Recycle(build);
                                QuestionLabel.text = question;
                                this.m_lastTotalSecond = (int)time.TotalSeconds;
                            }
                        }
                    }
                    else
                    {
                        StringBuilder build = MyStrBuilder.Get();
                        build.Append("[1c2832]");
                        build.Append(tabData.PuzzleID);
                        build.Append("\n");
                        build.Append(StrDictionary.GetClientDictionaryString(10269));
                        build.Append("[-]");
                        string question = build.ToString();
                        MyStrBuilder.Recycle(build);
                        QuestionLabel.text = question;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Restores the full clip region before reapplying the question and answer shrink, so repeated
    /// refreshes do not stack.
    /// </summary>
    private void OnRefreshGuildDinnerQuestion()
    {
        if (BaseVector != new Vector4(0, 0, 0, 0))
        {
            ScrollView.panel.baseClipRegion = BaseVector;
        }

        if (GuildDinnerQuestion.activeSelf == true) GuildDinnerQuestion.SetActive(false);
        if (GuildDinnerAnswer.activeSelf == true) GuildDinnerAnswer.SetActive(false);
        if (CurrentChannel == EChannalType.EChannalType_Guild)
        {
            long guildId = (long)GameManager.gameManager.PlayerDataPool.GuildId;
            if (guildId > 0)
            {
                SetGuildDinnerQuestionLabel();
            }
            ChangeChannel(EChannalType.EChannalType_Guild);
        }
    }

    /// <summary>
    /// Sends the question id when the text exactly matches an entry in the puzzle's RightList. It
    /// only does so while in a guild, with a question set, and with fewer than
    /// GUILDDINNER_NUM_RIGHT right answers recorded. The comparison is exact string equality, so
    /// case and spaces matter.
    /// </summary>
    public void AnswerGuildDinnerQuestion(string msg)
    {
        long guildId = (long)GameManager.gameManager.PlayerDataPool.GuildId;
        int id = GameManager.gameManager.PlayerDataPool.GuildDinnerQuestionId;
        string name = GameManager.gameManager.PlayerDataPool.GuildDinnerAnswerPlayerName;
        int num = GameManager.gameManager.PlayerDataPool.GuildDinnerAnswerPlayerNum;
        if (guildId > 0 && id > 0 && num < (int)GuildDefine.GUILDDINNER_NUM_RIGHT)
        {
            Tab_MissionPuzzle tabData = DataInstance<Tab_MissionPuzzle>.Instance.GetDataById(id);
            if (tabData != null)
            {
                List<string> rightList = tabData.RightList;
                if (rightList.Contains(msg))
                {
                    CG_AnswerGuildDinnerQuestion ngsData = new CG_AnswerGuildDinnerQuestion();
                    ngsData.QuestionId = id;
                    NetworkSystem.Instance.SendMessage(ngsData);
                }
            }
        }
    }

    /// <summary>
    /// Shrinks the current clip region rather than the cached one, so callers restore it first. The
    /// question banner takes its height from the top: y drops by half the height and w by all of
    /// it. Example: a 60-high banner turns y 0, w 400 into y -30, w 340.
    /// </summary>
    public void SetGuildDinnerQuestionLabel()
    {
        int id = GameManager.gameManager.PlayerDataPool.GuildDinnerQuestionId;
        Tab_MissionPuzzle tabData = DataInstance<Tab_MissionPuzzle>.Instance.GetDataById(id);
        if(tabData != null)
        {
            Vector4 temp = ScrollView.panel.baseClipRegion;
            ScrollView.panel.baseClipRegion = new Vector4(temp.x, temp.y - GuildDinnerQuestion.GetComponent<UISprite>().height / 2, temp.z, temp.w - GuildDinnerQuestion.GetComponent<UISprite>().height);

            if (GuildDinnerQuestion.activeSelf == false) GuildDinnerQuestion.SetActive(true);

            if (GameManager.gameManager.PlayerDataPool.GuildDinnerQuestionState)
            {
                if (GameManager.gameManager.PlayerDataPool.GuildDinnerQuestionTime > 0)
                {
                    DateTime timeTemp = new DateTime(GameManager.gameManager.PlayerDataPool.GuildDinnerQuestionTime);
                    TimeSpan time = timeTemp - ServerTimeHelper.GetCurDateTime();
                    StringBuilder timeBuild = MyStrBuilder.Get();
                    timeBuild.Append("[00c200]");
                    timeBuild.Append((int)time.TotalSeconds);
                    timeBuild.Append("[-]");
                    string totalTimeStr = timeBuild.ToString();
                    MyStrBuilder.Recycle(timeBuild);

                    timeBuild = MyStrBuilder.Get();
                    timeBuild.Append("[1c2832]");
                    timeBuild.Append(tabData.PuzzleID);
                    timeBuild.Append("\n");
                    timeBuild.Append(StrDictionary.GetClientDictionaryString(10270, totalTimeStr));
                    timeBuild.Append("[-]");
                    string question = timeBuild.ToString();
                    MyStrBuilder.Recycle(timeBuild);
                    QuestionLabel.text = question;
                }
                else
                {
                    StringBuilder build = MyStrBuilder.Get();
                    build.Append("[1c2832]");
                    build.Append(tabData.PuzzleID);
                    build.Append("\n");
                    build.Append(StrDictionary.GetClientDictionaryString(10269));
                    build.Append("[-]");
                    string question = build.ToString();
                    MyStrBuilder.Recycle(build);
                    QuestionLabel.text = question;
                }
            }

            string name = GameManager.gameManager.PlayerDataPool.GuildDinnerAnswerPlayerName;
            // A non-null answer name also takes the answer banner's height, this time from the
            // bottom, by raising y by half of it.
            if (name != null)
            {
                temp = ScrollView.panel.baseClipRegion;
                ScrollView.panel.baseClipRegion = new Vector4(temp.x, temp.y + GuildDinnerAnswer.GetComponent<UISprite>().height / 2, temp.z, temp.w - GuildDinnerAnswer.GetComponent<UISprite>().height);

                if (GuildDinnerAnswer.activeSelf == false) GuildDinnerAnswer.SetActive(true);

                AnswerLabel.text = StrDictionary.GetClientDictionaryString(10263, name);
            }

            // Pulls the content back inside the smaller clip area.
            ScrollView.RestrictWithinBounds(true);
        }
    }

    /// <summary>
    /// The red point of the channel being viewed is always cleared. Guild shows a red point when
    /// any guild message is cached. Team shows one only when a cached team message has a positive
    /// Guid and a name, so entries without a sender do not light it.
    /// </summary>
    public void ResetRedPoint()
    {
        if (CurrentChannel == EChannalType.EChannalType_Guild)
        {
            if (GuildRedPoint.activeSelf) GuildRedPoint.SetActive(false);
        }
        else
        {
            GuildRedPoint.SetActive(this.ChatManager.GetCacheChatInfoCount(EChannalType.EChannalType_Guild) > 0);
        }

        if (CurrentChannel == EChannalType.EChannalType_Team)
        {
            if (TeamRedPoint.activeSelf) TeamRedPoint.SetActive(false);
        }
        else
        {
            bool isShow = false;
            List<ChatInfo> chatInfoCacheLst = this.ChatManager.GetChatInfoCacheLst(EChannalType.EChannalType_Team);
            if (chatInfoCacheLst != null)
            {
                for (int i = 0; i < chatInfoCacheLst.Count; i++)
                {
                    ChatInfo data = chatInfoCacheLst[i];
                    if (data.Guid > 0L && !string.IsNullOrEmpty(data.Name))
                    {
                        isShow = true;
                        break;
                    }
                }
            }
            if (TeamRedPoint.activeSelf != isShow) TeamRedPoint.SetActive(isShow);
        }
    }

    /// <summary>
    /// 清屏调用
    /// </summary>
    private void OnCleanChat()
    {
        // Sys, Group and ZuDui keep their lists. Other channels reload by resetting CurrentChannel
        // to All, so ChangeChannel does not return early.
        if (CurrentChannel == EChannalType.EChannalType_Sys || CurrentChannel == EChannalType.EChannalType_Group || CurrentChannel == EChannalType.EChannalType_ZuDui)
        {
            return;
        }

        EChannalType channel = CurrentChannel;
        CurrentChannel = EChannalType.EChannalType_All;
        LastChannel = EChannalType.EChannalType_All;
        this.ChangeChannel(channel);
    }

    /// <summary>
    /// Does nothing until OnUIAdapt has cached the region. After that it restores the clip offset,
    /// the clip region and the position.
    /// </summary>
    private void ResetScrollView()
    {
        if (BaseVector != new Vector4(0, 0, 0, 0))
        {
            ScrollView.panel.clipOffset = Vector2.zero;
            ScrollView.panel.baseClipRegion = BaseVector;
            ScrollView.transform.localPosition = ScrollViewPos;
        }
    }

    /// <summary>
    /// Cuts 90 from the cached clip height and moves the view down 45, so the top edge drops by 90
    /// while the bottom stays put. Because it starts from cached values, repeated calls give the
    /// same result.
    /// </summary>
    private void OnNoPanelActive()
    {
        Vector4 temp = BaseVector - new Vector4(0, 0, 0, 90);
        ScrollView.panel.baseClipRegion = temp;
        Vector3 pos = ScrollViewPos - new Vector3(0, 45, 0);
        ScrollView.transform.localPosition = pos;
    }

    /// <summary>
    /// Shows the KuaFu button when ChatManager reports that this channel's messages can be
    /// received.
    /// </summary>
    private void ResetShenYuBtn()
    {
        KuaFuBtn.SetActive( this.ChatManager.CanReceiveChannalMsg((int)EChannalType.EChannalType_KuaFu) );

    }

    /// <summary>
    /// The grid keeps gaps for hidden buttons until Reposition runs.
    /// </summary>
    private void ResetTheShenYuBtn()
    {
        ShenYuBtn.SetActive(this.ChatManager.CanReceiveShenYuMsg((int)EChannalType.EChannalType_ShenYu));
        ShenYuCamp.SetActive(this.ChatManager.CanReceiveShenYuMsg((int)EChannalType.EChannalType_ShenYu_BingYing));
        m_BtnGrid.Reposition();
    }

    /// <summary>
    /// Shows the position button group once the player reaches GAME_LOCATION_LEVEL, then rechecks
    /// the KuaFu and ShenYu buttons.
    /// </summary>
    private void UpdateLevelLabel()
    {
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= (int)SpecialGameNeedLevelDefine.GAME_LOCATION_LEVEL)
        {
            if (!GoToBtn.activeSelf)
            {
                GoToBtn.SetActive(true);
                GoToBtn.transform.localPosition = m_PosBtnVe3;
            }
        }

        ResetShenYuBtn();
        ResetTheShenYuBtn();
    }

    /// <summary>
    /// 打开滚动喊话界面
    /// </summary>
    public void ShoutBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.Button, 1);
        // Makes the shout input, its label and its link list the active ones.
        SetShoutInput(true);
        UpdateShoutItemNum();
    }

    /// <summary>
    /// Throttles the shout item refresh. UpdateShoutItemNum schedules RealUpdateShoutItemNum one
    /// second later and ignores further calls until it runs. Calls at 10.0 and 10.4 give one
    /// refresh on the first frame after 11.0, and RealUpdateShoutItemNum sets the value back to -1.
    /// </summary>
    private float nextUpdateTime = 0f;
    private void UpdateShoutItemNum()
    {
        if (nextUpdateTime > 0f)
            return;

        nextUpdateTime = Time.time + 1f;
    }

    private void RealUpdateShoutItemNum()
    {
        nextUpdateTime = -1f;

        // The ItemLimit of the shout limit row names the item. The control always asks for one and
        // shows the backpack count.
        Tab_ChatLimit cl = DataInstance<Tab_ChatLimit>.Instance.GetDataById((int)ChatMsgType.ChatMsgType_Shout);
        if (cl == null) return;

        CItem csi = new CItem();
        csi.ItemId = cl.ItemLimit;
        csi.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cl.ItemLimit);

        m_ShoutNeedItemCtrl.SetNeedCount(1);
        m_ShoutNeedItemCtrl.ChangeItem(csi, m_BitNum);
        m_ShoutNeedItemCtrl.SetBtnOnClickNoneBtn();
    }

    /// <summary>
    /// 关闭滚动喊话界面
    /// </summary>
    public void ShoutBtnOnClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.BookClose, 1);
        SetShoutInput(false);
    }

    /// <summary>
    /// 设置输入框
    /// </summary>
    /// <param name="isShout"></param>
    private void SetShoutInput(bool isShout)
    {
        // Each input keeps its own link list, so links typed into the normal input stay put while
        // the shout input is in use.
        if (isShout)
        {
            if( ShoutInput ) UIAnimationUtil.AddPopUIAnimation(2, ShoutPanel, false );
            mUrlDataList = ShoutUrlDataList;
            InputWindow = ShoutInput;
            InputLabel = ShoutInputLabel;
        }
        else
        {
            if (ShoutInput) ShoutPanel.SetActive(false);
            mUrlDataList = NormalUrlDataList;
            InputWindow = NormalInput;
            InputLabel = NormalInputLabel;
        }
        m_IsPosRight = !m_IsPosRight;
        this.isShout = isShout;
        GameManager.gameManager.PlayerDataPool.IsChatRoomShot = isShout;
    }

    /// <summary>
    /// Same steps as OnSendMsgBtnClick, but always sent as EChannalType_ShotClient. It adds an
    /// empty-input tip and the shout item check, skips the guild answer check and the SDK event,
    /// and closes the shout input after sending.
    /// </summary>
    public void OnSendShoutMsg()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.Click_Close_Button_Small, 1);
        if (objMainPlayer == null)
            return;

        if (InputWindow == null || string.IsNullOrEmpty(InputWindow.value))
        {
            MessageTipManager.ShowTips(3213);
            return;
        }

        if (CanSendShoutMessage() == false)
        {
            return;
        }

        string orignStr = InputWindow.value;
        string newStr = orignStr;

        if (ChackMsgLength(orignStr, ref newStr) == false)
        {
            MessageTipManager.ShowTips(2220);
            return;
        }

        string showStr = NGUIText.StripSymbols(newStr);
        
        ResetUrlStartPositon(showStr, newStr);

        CG_ChatSendMsg msg = new CG_ChatSendMsg();
        msg.Message = showStr;
        msg.MsgType = (int)EChannalType.EChannalType_ShotClient;
        msg.UrlData.AddRange(mUrlDataList);
        Shark.NetworkSystem.Instance.SendMessage(msg);

        ChatInfo info = ChatTool.AllocChat();
        info.Init(EChannalType.EChannalType_ShotClient, NGUIText.StripSymbols(orignStr), msg.UrlData, (long)objMainPlayer.ServerID, objMainPlayer.BaseAttr.RoleName, GameManager.gameManager.PlayerDataPool.VipLvl, objMainPlayer.MenPai, objMainPlayer.BaseAttr.Level, true, false, -1, -1, -1, null, -1, -1, -1, false, -1, GameManager.gameManager.PlayerDataPool.QQGameData.QQDataWanKaInfo);
        this.ChatManager.AddSendHistoryMessage(info);
        mUrlDataList.Clear();
        InputWindow.value = string.Empty;
        ShoutBtnOnClose();
    }

    /// <summary>
    /// Only Success or a missing shout item can pass. A missing item opens a buy prompt, closes the
    /// emoticon panel, lowers the chat and blocks the send. Once buyShoutItemTipMark is true, the
    /// prompt is skipped and this returns true.
    /// </summary>
    public bool CanSendShoutMessage()
    {
        EChatSendResult result = ChatManager.CanSendChatMessageType(EChannalType.EChannalType_ShotClient);
        if (result == EChatSendResult.EChatSendResult_NotItemLimit)
        {
            if (!this.buyShoutItemTipMark)
            {
                string context = StrDictionary.GetClientDictionaryString(2206);
                string toggleLabel = StrDictionary.GetClientDictionaryString(2237);
                MessageBoxLogic.OpenOptionOkCancelBox(context, null, OnGotoShopPanel, null, toggleLabel, NGUIText.Alignment.Left);
                GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.Button, 1);
                if (EmotionPanel.gameObject.activeSelf)
                {
                    EmotionPanel.gameObject.SetActive(false);
                }
                ResetChatHeight();
                return false;
            }
        }
        else if (result == EChatSendResult.EChatSendResult_Success)
        {
        }
        else
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 跳转到itembuy界面
    /// </summary>
    /// <param name="opt"></param>
    public void OnGotoShopPanel(object opt)
    {
        Tab_ChatLimit tabLimit = DataInstance<Tab_ChatLimit>.Instance.GetDataById((int)ChatMsgType.ChatMsgType_Shout);
        if (tabLimit == null)
        {
            return;
        }
        Tab_CommonItem tabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(tabLimit.ItemLimit);
        if (tabItem == null)
        {
            return;
        }

        // opt carries the prompt's toggle. If it is left unticked, the shop opens on the shout
        // item; if ticked, no shop opens and later prompts are skipped.
        this.buyShoutItemTipMark = Convert.ToBoolean(opt);
        if (!this.buyShoutItemTipMark)
        {
            ShopHelper.OpenShopBuyItemById(tabLimit.ItemLimit);
        }
    }

    /// <summary>
    /// Handler for Event_ChatWindowControl. It closes the emoticon panel, drops the window to y 0
    /// at once, and shows the shout panel only when state is true and the shout input is active.
    /// </summary>
    private void HideShoutPanel(bool state)
    {
        if (EmotionPanel.gameObject.activeSelf)
            EmotionPanel.gameObject.SetActive(false);
        Vector3 pos = transform.localPosition;
        pos.y = 0f;
        transform.localPosition = pos;

        ShoutPanel.SetActive(state && isShout);
    }

    #endregion
}
