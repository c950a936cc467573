/*
 * Drives the in-match HUD for the activity stored in KuaFuActivityData, with a panel only for
 * activity id 1: chicken and eagle counts, an energy-mushroom countdown, a fight-chicken progress
 * bar, the match countdown, a start tip and a guard (spectate) view. Awake binds widgets from the
 * attribute list, reads the fight-chicken duration from vehicle row 101 and subscribes six
 * CEventManager handlers, which OnDestroy removes again. Event handlers and
 * GC_ChickenLittlePlayingSync messages only store end times and flags; Update turns these into
 * labels, and only while the UI is marked open. Opening and closing the UI toggle hide masks and
 * player avatars and effects, and the guard handlers move the camera between watched players until
 * ExitScene returns it to the main player and notifies the server.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common;
using DG.Tweening;
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using UnityEngine;
using Object = UnityEngine.Object;

public class KuaFuActivityUILogic : ComponentBase
{
    /// <summary>
    /// Every widget reference below is filled by InitAttr by fixed index from the attribute list,
    /// so they stay null until Awake has run.
    /// </summary>
    private GameObject m_countDownPanel = null;
    private GameObject m_chickenLittleLeftPanel = null;
    private GameObject m_guardPanel;

    private GameObject m_backBtnGo;

    private UILabel m_countDown = null;
    private UILabel m_chickenScore;
    private UILabel m_eagleScore;
    private UILabel m_energyMushroomTime;
    private UILabel m_fightingChickenState;
    private UILabel m_playDesc;
    private UILabel m_curGuardPlayerName;
    private UILabel m_gameStartTip;
    
    private GameObject m_fightChickenTimeShow;
    private UISprite m_fightChickenProgressBar;
    
    /// <summary>
    /// Time.time at which Update next refreshes the match countdown; 0 makes the first open frame
    /// refresh at once, after which it advances in 0.5 s steps.
    /// </summary>
    private float m_FixedTime = 0f;
    private bool m_bIsOpen = false; // 主界面是否处于打开状态
    /// <summary>
    /// Guids of the players that guard mode can watch; GuardModel replaces the list and the
    /// left/right buttons walk it.
    /// </summary>
    private List<long> m_playerGuardList = new List<long>();
    /// <summary>
    /// Seconds component of the mushroom countdown last written, so the label is rebuilt only when
    /// that component changes rather than every frame.
    /// </summary>
    private int m_lastSecond;
    /// <summary>
    /// True while the energy-mushroom countdown toward m_endTime runs; Update clears it once no
    /// positive time remains, and a present mushroom clears it too.
    /// </summary>
    private bool m_isStartTime = false;

    /// <summary>
    /// Starts at -1, which differs from any non-negative seconds value, so the first check of a
    /// running fight-chicken timer refreshes the bar.
    /// </summary>
    private int m_lastFightChickenSecond = -1;

    
    private Obj_MainPlayer vMainPlayer
    {
        get
        {
            return ObjManager.Instance.MainPlayer;
        }
    }
    
    /// <summary>
    /// Set when GuardModel receives a guard list; ExitScene uses it to decide whether the camera
    /// must be handed back to the main player.
    /// </summary>
    private bool m_isGuarding = false;

    private int m_curSelectPlayerIndex = 0;
    
    private KuaFuActivityData PlayerKuaFuActivityData
    {
        get { return GameManager.gameManager.PlayerDataPool.KuaFuActivityData; }
    }
    
    /// <summary>
    /// Mirrors the last value passed to SetStarSoulAndShouHuActive, so OnUIClose only lifts hide
    /// masks that this class turned on.
    /// </summary>
    private bool isSetHideMask = false;
    
    private bool m_isInFightChickenTiming = false;
    /// <summary>
    /// Duration of the fight-chicken state from vehicle row 101's ExistTime; the bar divides
    /// remaining TotalSeconds by it, so it must be in seconds for the fill to span 0 to 1.
    /// </summary>
    private int m_fightChickenExistTotalTime = 0;
    private DateTime m_endTime;
    private DateTime fightChickenEndTime;
    
    /// <summary>
    /// Once-per-opening flag: OnUIOpen clears it, and the first UpdatePanel afterwards applies the
    /// hide masks and sets it.
    /// </summary>
    private bool isInitStarSoulAndEffect = false;
    
    /// <summary>
    /// InitAttr must run first because InitPanel writes to the labels and panels it binds; the
    /// vehicle duration is only read later by Update.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        
        Tab_Vehicle beginVehicleData = DataInstance<Tab_Vehicle>.Instance.GetDataById(101);
        if (beginVehicleData != null)
        {
            m_fightChickenExistTotalTime = beginVehicleData.ExistTime;
        }
        
        HandleOnEnable();
        InitPanel();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    
    /// <summary>
    /// Called only from Awake; OnDestroy unregisters exactly the same six handlers with the same
    /// generic types.
    /// </summary>
    private void HandleOnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_InitKuaFuActivityPanel, UpdatePanel);
        CEventManager.Instance.RegisterEvent<GC_ChickenLittlePlayingSync>(EEventType.Event_UpdateKuaFuPoint, UpdateLeft);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenKuaFuUI, OnUIOpen);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseKuaFuUI, OnUIClose);
        
        CEventManager.Instance.RegisterEvent<List<long>>(EEventType.Event_GetChickenLittleGuardData, GuardModel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChickenLittleGameOver, OnGameOver);
    }
    
    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_InitKuaFuActivityPanel, UpdatePanel);
        CEventManager.Instance.UnRegisterEvent<GC_ChickenLittlePlayingSync>(EEventType.Event_UpdateKuaFuPoint, UpdateLeft);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenKuaFuUI, OnUIOpen);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseKuaFuUI, OnUIClose);
        
        CEventManager.Instance.UnRegisterEvent<List<long>>(EEventType.Event_GetChickenLittleGuardData, GuardModel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChickenLittleGameOver, OnGameOver);
    }
    
    /// <summary>
    /// Binds by position: six game objects, eight labels and four buttons, so the configured list
    /// order is a contract and reordering it silently swaps widgets.
    /// </summary>
    private void InitAttr()
    {
        AttributeList attrList = GetAttrList();
        m_countDownPanel = attrList.m_lstGameObj[0];
        m_chickenLittleLeftPanel = attrList.m_lstGameObj[1];
        m_guardPanel = attrList.m_lstGameObj[2];
        m_backBtnGo = attrList.m_lstGameObj[3];
        m_fightChickenTimeShow = attrList.m_lstGameObj[4];
        m_fightChickenProgressBar = attrList.m_lstGameObj[5].GetComponent<UISprite>();
        
        List<UILabel> lstUILabel = attrList.m_lstLabel;
        m_chickenScore = lstUILabel[0];
        m_eagleScore = lstUILabel[1];
        m_energyMushroomTime = lstUILabel[2];
        m_fightingChickenState = lstUILabel[3];
        m_playDesc = lstUILabel[4];
        m_countDown = lstUILabel[5];
        m_curGuardPlayerName = lstUILabel[6];
        m_gameStartTip = lstUILabel[7];

        List<UIButton> btnList = attrList.m_lstUIButton;
        btnList[0].onClick.Add(new EventDelegate(OnClickDescBtn));
        btnList[1].onClick.Add(new EventDelegate(OnClcikChangeLeftPlayerView));
        btnList[2].onClick.Add(new EventDelegate(OnClcikChangeRightPlayerView));
        btnList[3].onClick.Add(new EventDelegate(OnExitBtnClick));

        m_bIsOpen = false; // 主界面初始化为未打开状态
    }

    /// <summary>
    /// While open, three jobs run per frame: a half-second match-countdown refresh, the
    /// fight-chicken bar and the mushroom countdown; the mushroom part returns early when idle, so
    /// it has to stay last.
    /// </summary>
    public override void Update()
    {
        if (!m_bIsOpen)
        { // 界面如果未打开，则不需要刷新
            return;
        }

        if (Time.time >= m_FixedTime)
        {
            TheFixeUpdate();
            m_FixedTime = Time.time + 0.5f;
        }

        if (m_isInFightChickenTiming)
        {
            // Remaining time is recomputed every frame from server time, but the bar changes only
            // when the seconds component changes. Example: total 30, 12.4 s left gives fillAmount
            // 0.413.
            TimeSpan timeSpan = fightChickenEndTime - ServerTimeHelper.GetCurDateTime();
            if (m_lastFightChickenSecond != timeSpan.Seconds)
            {
                if (timeSpan.TotalSeconds > 0.0)
                {
                    m_fightChickenProgressBar.fillAmount = (float)timeSpan.TotalSeconds / m_fightChickenExistTotalTime;
                }
                else
                {
                    // At or past the end the timer stops and the bar hides;
                    // UpdateLeftChickenLittle only accepts a new fight-chicken end while this flag
                    // is false.
                    m_isInFightChickenTiming = false;
                    UIChecker.SetActive(m_fightChickenTimeShow, false);
                }

                m_lastFightChickenSecond = timeSpan.Seconds;
            }
        }

        
        if (!m_isStartTime)
        {
            return;
        }
        
        // Minutes and Seconds are TimeSpan components, not totals: 125 s left gives Minutes 2 and
        // Seconds 5, shown as "02" and "05" through dictionary string 30004003.
        TimeSpan ts = m_endTime - ServerTimeHelper.GetCurDateTime();
        if (m_lastSecond != ts.Seconds)
        {
            if (ts.Minutes > 0)
            {
                // Each pooled builder is returned with Recycle right after ToString, and a fresh
                // one is taken for the seconds part.
                StringBuilder sb = MyStrBuilder.Get();
                if (ts.Minutes < 10)
                {
                    sb.Append("0");
                }
                sb.Append(ts.Minutes);
                string minutes = sb.ToString();
                MyStrBuilder.Recycle(sb);
                sb = MyStrBuilder.Get();
                if (ts.Seconds < 10)
                {
                    sb.Append("0");
                }
                sb.Append(ts.Seconds);
                string seconds = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_energyMushroomTime.text = StrDictionary.GetClientDictionaryString(30004003, minutes, seconds);
            }
            else
            {
                // Under a minute the minutes slot is the literal "00"; when no positive seconds
                // remain the countdown stops and the label keeps its last text.
                if (ts.Seconds > 0)
                {
                    StringBuilder sb = MyStrBuilder.Get();
                    if (ts.Seconds < 10)
                    {
                        sb.Append("0");
                    }
                    sb.Append(ts.Seconds);
                    string seconds = sb.ToString();
                    MyStrBuilder.Recycle(sb);
                    m_energyMushroomTime.text = StrDictionary.GetClientDictionaryString(30004003, "00", seconds);
                }
                else
                {
                    m_isStartTime = false;
                }
            }

            m_lastSecond = ts.Seconds;
        }

    }

    /// <summary>
    /// Half-second hook from Update; it refreshes only the match countdown.
    /// </summary>
    private void TheFixeUpdate()
    {
        UpdateTimeLabel();
    }
    
    /// <summary>
    /// Only marks the UI open and re-arms the once-per-opening hide-mask step; the widgets are
    /// refilled when Event_InitKuaFuActivityPanel reaches UpdatePanel.
    /// </summary>
    private void OnUIOpen()
    {
        m_bIsOpen = true; // 主界面处于打开状态
        
        isInitStarSoulAndEffect = false;
    }

    /// <summary>
    /// Stops Update work, lifts the hide masks if this class set them and resets a positive guard
    /// target guid in the data pool to -1; the camera target is not changed here.
    /// </summary>
    private void OnUIClose()
    {
        m_bIsOpen = false;

        if (isSetHideMask)
        {
            SetStarSoulAndShouHuActive(false);
        }

        if (m_isGuarding)
        {
            m_isGuarding = false;
        }

        if (GameManager.gameManager.PlayerDataPool.ChickenLittleCurGuardTargetGuid > 0)
        {
            GameManager.gameManager.PlayerDataPool.ChickenLittleCurGuardTargetGuid = -1;
        }
    }

    
    /// <summary>
    /// Runs from Awake and again from every UpdatePanel, reading KuaFuActivityData each time, so it
    /// reflects whatever the data pool holds at that moment.
    /// </summary>
    private void InitPanel()
    {
        SetActivityScorePanel();
        
        InitLeft();

        InitTopRight();
    }

    
    /// <summary>
    /// Order matters: panels are rebuilt from data first, hide masks are applied at most once per
    /// opening, then the three-second start tip is shown.
    /// </summary>
    private void UpdatePanel()
    {
        InitPanel();
        if (!isInitStarSoulAndEffect)
        {
            SetStarSoulAndShouHuActive(true);
        }
        InitCenter();
    }

    
    /// <summary>
    /// isActive true turns the WarPet, StarSoul and ShouHu hide masks on and strips activity
    /// avatars and effects from listed objects; false turns the masks off and puts them back.
    /// </summary>
    private void SetStarSoulAndShouHuActive(bool isActive)
    {
        if (isActive)
        {
            isInitStarSoulAndEffect = true;
        }
        
        isSetHideMask = isActive;
        ObjManager.Instance.SetHideMask(GameDefine_Globe.HideMask.WarPet, isActive);
        ObjManager.Instance.SetHideMask(GameDefine_Globe.HideMask.StarSoul, isActive);
        ObjManager.Instance.SetHideMask(GameDefine_Globe.HideMask.ShouHu, isActive);
        // Each id in ChickenLittleObjIdList is matched against the main player's ServerID first;
        // every other id is looked up as a character in the scene.
        if (GameManager.gameManager.PlayerDataPool.ChickenLittleObjIdList != null)
        {
            List<int> playerIdList = GameManager.gameManager.PlayerDataPool.ChickenLittleObjIdList;
            ObjManager objManager = ObjManager.GetInstance();
            Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
            for (int i = 0; i < playerIdList.Count; i++)
            {
                if (mainPlayer.ServerID == playerIdList[i])
                {
                    // Integer division: ChangeJobId 23 gives 23 / 10 - 1 = 1.
                    int aniIndex = GameManager.gameManager.PlayerDataPool.ChangeJobId / 10 - 1;
                    // Hide runs in both directions and Show only on restore, so restoring always
                    // passes through a hide first; the same pattern repeats for the GuiZeLingYu
                    // and LongHun suits, both through the GZLY effect calls.
                    mainPlayer.HideActivityAvatar(GameManager.gameManager.PlayerDataPool.ActivityAvatarData.CurActiveActivityAvatarId, aniIndex);
                    if (!isActive)
                    {
                        mainPlayer.ShowAvtivityAvatar(GameManager.gameManager.PlayerDataPool.ActivityAvatarData.CurActiveActivityAvatarId, aniIndex);
                    }
                    mainPlayer.HideGZLYEffect(GameManager.gameManager.PlayerDataPool.GuiZeLingYuData.CurSuitId);
                    if (!isActive)
                    {
                        mainPlayer.ShowGZLYEffect(GameManager.gameManager.PlayerDataPool.GuiZeLingYuData.CurSuitId);
                    }
                    mainPlayer.HideGZLYEffect(GameManager.gameManager.PlayerDataPool.LongHunData.CurSuitId);
                    if (!isActive)
                    {
                        mainPlayer.ShowGZLYEffect(GameManager.gameManager.PlayerDataPool.LongHunData.CurSuitId);
                    }
                }
                else
                {
                    // Ids not found in the scene are skipped, so such a player keeps whatever
                    // avatar and effects it already shows.
                    Obj_Character playerCharacter = objManager.FindObjCharacterInScene(playerIdList[i]);
                    if (playerCharacter != null)
                    {
                        Obj_OtherPlayer otherPlayer = playerCharacter as Obj_OtherPlayer;
                        // Example: ChangeJobLevel 20 plus MenPai 3 gives 23 / 10 - 1 = 1.
                        int aniIndex = (otherPlayer.BaseAttr.ChangeJobLevel + otherPlayer.MenPai) / 10 - 1;
                        otherPlayer.HideActivityAvatar(otherPlayer.BaseAttr.ActicityAvatarId, aniIndex);
                        if (!isActive)
                        {
                            otherPlayer.ShowAvtivityAvatar(otherPlayer.BaseAttr.ActicityAvatarId, aniIndex);
                        }
                        otherPlayer.HideGZLYEffect(otherPlayer.BaseAttr.GZLYEffectId);
                        if (!isActive)
                        {
                            otherPlayer.ShowGZLYEffect(otherPlayer.BaseAttr.GZLYEffectId);
                        }
                        otherPlayer.HideGZLYEffect(otherPlayer.BaseAttr.LongHunEffectId);
                        if (!isActive)
                        {
                            otherPlayer.ShowGZLYEffect(otherPlayer.BaseAttr.LongHunEffectId);
                        }
                    }
                }
                
            }
        }
        
    }

    
    /// <summary>
    /// Hides all left panels, then shows the one matching KuaFuActivityId; only id 1 has a panel,
    /// so any other id leaves the left side empty.
    /// </summary>
    private void SetActivityScorePanel()
    {
        if (PlayerKuaFuActivityData == null)
        {
            return;
        }
        
        CloseAllLeftPanel();
        if (PlayerKuaFuActivityData.KuaFuActivityId == 1)
        {
            m_chickenLittleLeftPanel.SetActive(true);
        }
    }

    private void CloseAllLeftPanel()
    {
        m_chickenLittleLeftPanel.SetActive(false);
    }
    /// <summary>
    /// Runs the start-tip coroutine through ComponentBase; each call starts its own three-second
    /// run.
    /// </summary>
    public void InitCenter()
    {
        AddAndProcessCoroutine(CloseUI());
    }

    /// <summary>
    /// Chicken and BattleChicken share string 152052, Eagle gets 152051, and any other identity
    /// keeps the previous text; WaitForSeconds counts scaled game time.
    /// </summary>
    public IEnumerator CloseUI()
    {
        if (PlayerKuaFuActivityData.CurPlayerIdentity == (int)ChickenLittlePlayerIdentity.Chicken ||
            PlayerKuaFuActivityData.CurPlayerIdentity == (int)ChickenLittlePlayerIdentity.BattleChicken)
        {
            m_gameStartTip.text = StrDictionary.GetClientDictionaryString(152052);
        }
        else if (PlayerKuaFuActivityData.CurPlayerIdentity == (int)ChickenLittlePlayerIdentity.Eagle)
        {
            m_gameStartTip.text = StrDictionary.GetClientDictionaryString(152051);
        }
        
        m_gameStartTip.gameObject.SetActive(true);
        yield return new WaitForSeconds(3);
        m_gameStartTip.gameObject.SetActive(false);
    }
    
    private void InitLeft()
    {
        if (PlayerKuaFuActivityData == null)
        {
            return;
        }
        
        if (PlayerKuaFuActivityData.KuaFuActivityId == 1)
        {
            InitLeftChickenLittle();
        }
    }

    /// <summary>
    /// Resets the left panel to match-start values: counts from Tab_ActivityChickenBase row 1,
    /// fight-chicken bar and guard UI hidden; live values then arrive through
    /// UpdateLeftChickenLittle.
    /// </summary>
    private void InitLeftChickenLittle()
    {
        m_fightChickenTimeShow.SetActive(false);
        Tab_ActivityChickenBase tabActivityChickenBase =
            DataInstance<Tab_ActivityChickenBase>.Instance.GetDataById(1);
        m_chickenScore.text = tabActivityChickenBase.ChickenNum.ToString();
        m_eagleScore.text = tabActivityChickenBase.EagleNum.ToString();
        // A positive start time arms the mushroom countdown; the factor 10000 converts
        // milliseconds to the 100 ns ticks the DateTime constructor takes.
        if (PlayerKuaFuActivityData.StartEnergyMushroomTime > 0)
        {
            m_endTime = new DateTime(PlayerKuaFuActivityData.StartEnergyMushroomTime * 10000);
            m_isStartTime = true;
        }
        
        // [34BA45] is an NGUI colour tag; UpdateLeftChickenLittle uses it with string 152033 for
        // the non-battle state and [F93F4C] with 152032 for the battle state.
        m_fightingChickenState.text = "[34BA45]" +  StrDictionary.GetClientDictionaryString(152033) ;
        if (PlayerKuaFuActivityData.CurPlayerIdentity == (int)ChickenLittlePlayerIdentity.Chicken ||
            PlayerKuaFuActivityData.CurPlayerIdentity == (int)ChickenLittlePlayerIdentity.BattleChicken)
        {
            m_playDesc.text = StrDictionary.GetClientDictionaryString(152035);
        }
        else if (PlayerKuaFuActivityData.CurPlayerIdentity == (int)ChickenLittlePlayerIdentity.Eagle)
        {
            m_playDesc.text = StrDictionary.GetClientDictionaryString(152034);
        }
        m_countDown.text = UITool.GetLeftTimeMinAndSec(PlayerKuaFuActivityData.EndTime);
        m_guardPanel.SetActive(false);
        m_backBtnGo.SetActive(false);
    }

    /// <summary>
    /// Handler for Event_UpdateKuaFuPoint; syncs are ignored without activity data and only applied
    /// for activity id 1.
    /// </summary>
    private void UpdateLeft(GC_ChickenLittlePlayingSync msg)
    {
        if (PlayerKuaFuActivityData == null)
        {
            return;
        }
        
        if (PlayerKuaFuActivityData.KuaFuActivityId == 1)
        {
            UpdateLeftChickenLittle(msg);
        }
    }
    
    /// <summary>
    /// Only fields whose Specified flag is set are applied, so a sync carrying a subset leaves the
    /// other labels unchanged.
    /// </summary>
    private void UpdateLeftChickenLittle(GC_ChickenLittlePlayingSync msg)
    {
        if (msg.ChickenNumSpecified)
        {
            m_chickenScore.text = msg.ChickenNum.ToString();
        }

        if (msg.EagleNumSpecified)
        {
            m_eagleScore.text = msg.EagleNum.ToString();
        }

        // With the mushroom present the countdown stops and the label shows string 152032;
        // otherwise a non-negative time restarts the countdown with a new end.
        if (msg.IsEnergyMushroomSpecified)
        {
            if (msg.IsEnergyMushroom)
            {
                m_isStartTime = false;
                StringBuilder sb = MyStrBuilder.Get();
                sb.Append("[34BA45]");
                sb.Append(StrDictionary.GetClientDictionaryString(152032));
                string content = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_energyMushroomTime.text = content;
            }
            else
            {
                if (msg.EnergyMushroomTime >= 0)
                {
                    m_endTime = new DateTime(msg.EnergyMushroomTime * 10000);
                    m_isStartTime = true;
                }
            }
        }

        if (msg.IsBattleChickenSpecified)
        {
            StringBuilder sb = MyStrBuilder.Get();
            if (msg.IsBattleChicken)
            {
                sb.Append("[F93F4C]");
                sb.Append(StrDictionary.GetClientDictionaryString(152032));
            }
            else
            {
                sb.Append("[34BA45]");
                sb.Append(StrDictionary.GetClientDictionaryString(152033));
            }
            
            string content = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_fightingChickenState.text = content;
        }

        // A new fight-chicken end is accepted only while no timer runs, so values arriving during
        // a running timer are dropped until Update ends it; an end not later than CurServerTime,
        // or already past after conversion, hides the bar.
        if (msg.EnergyChickenTimeSpecified)
        {
            if (!m_isInFightChickenTiming)
            {
                if (msg.EnergyChickenTime > ServerTimeHelper.CurServerTime)
                {
                    fightChickenEndTime = new DateTime(msg.EnergyChickenTime * 10000);
                    if ((fightChickenEndTime - ServerTimeHelper.GetCurDateTime()).TotalSeconds > 0.0)
                    {
                        m_fightChickenTimeShow.SetActive(true);
                        m_isInFightChickenTiming = true;
                    }
                    else
                    {
                        m_isInFightChickenTiming = false;
                        m_fightChickenTimeShow.SetActive(false);
                    }
                }
                else
                {
                    m_isInFightChickenTiming = false;
                    m_fightChickenTimeShow.SetActive(false);
                }
            }
        }
    }

    private void InitTopRight()
    {
        UpdateTimeLabel();
    }

    // 更新倒计时全部转化为秒级(GetLeftTimeMinAndSec格式)
    private void UpdateTimeLabel()
    {
        // A negative EndTime hides the whole countdown panel; otherwise the label gets UITool's
        // minute-second text, rewritten every half second while open.
        long endTime = PlayerKuaFuActivityData.EndTime;
        if (endTime < 0)
        {
            UIChecker.SetActive(m_countDownPanel, false);
            return;
        }
        else
        {
            UIChecker.SetActive(m_countDownPanel, true);
        }
        
        string strDistCurEvent = UITool.GetLeftTimeMinAndSec(PlayerKuaFuActivityData.EndTime);
        UIManager.SetLabel(m_countDown, strDistCurEvent);
    }

    /// <summary>
    /// Handler for Event_GetChickenLittleGuardData; entering guard mode always restarts at the
    /// first guid.
    /// </summary>
    private void GuardModel(List<long> playerGuidList)
    {
        m_isGuarding = true;
        m_playerGuardList.Clear();
        // Clear runs on the previous list before the reference is replaced, so the class then
        // holds the caller's list instance itself.
        m_playerGuardList = playerGuidList;
        m_curSelectPlayerIndex = 0;
        // Element 0 is read without a count check, so senders must supply at least one guid; if
        // that player is not in the scene, m_isGuarding stays set but no panel or camera change
        // happens.
        Obj_OtherPlayer player = ObjManager.Instance.FindOtherPlayerInScene(m_playerGuardList[0]);
        if (player != null)
        {
            m_curGuardPlayerName.text = player.BaseAttr.RoleName;
            m_guardPanel.SetActive(true);
            m_backBtnGo.SetActive(true);
            // IsSetOtherTarget is raised only here; the left/right handlers just retarget, and
            // ExitScene lowers it again.
            CameraLogic.Instance.IsSetOtherTarget = true;
            CameraLogic.Instance.SetTarget(player.ObjTransform);
            CameraLogic.Instance.ResetCameraPosition(player.ObjTransform.position);
            GameManager.gameManager.PlayerDataPool.ChickenLittleCurGuardTargetGuid = m_playerGuardList[0];
        }
    }

    /// <summary>
    /// Hides the guard widgets but keeps m_isGuarding, the camera target and the stored guid, so
    /// ExitScene can still restore the camera afterwards.
    /// </summary>
    private void OnGameOver()
    {
        if (m_isGuarding)
        {
            m_guardPanel.SetActive(false);
            m_backBtnGo.SetActive(false);
        }
    }

    private void OnClickDescBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        
        if (UIManager.GetUIByUIInfo(UIInfo.ChickenLittleHowToPlayUI) == null)
        {
            UIManager.ShowUI(UIInfo.ChickenLittleHowToPlayUI);
        }
    }

    private void OnClcikChangeLeftPlayerView()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        
        // With one or no guid there is nothing to cycle, so only the click sound plays.
        if (m_playerGuardList.Count <= 1)
        {
            return;
        }

        // Steps backwards with wrap-around: with three guids, index 0 goes to 2.
        if (m_curSelectPlayerIndex == 0)
        {
            m_curSelectPlayerIndex = m_playerGuardList.Count - 1;
        }
        else
        {
            m_curSelectPlayerIndex--;
        }

        // A guid whose player is not in the scene still moves the index, but the name, camera and
        // stored guid stay on the previous player.
        Obj_OtherPlayer player = ObjManager.Instance.FindOtherPlayerInScene(m_playerGuardList[m_curSelectPlayerIndex]);
        if (player != null)
        {
            m_curGuardPlayerName.text = player.BaseAttr.RoleName;
            CameraLogic.Instance.SetTarget(player.ObjTransform);
            CameraLogic.Instance.ResetCameraPosition(player.ObjTransform.position);
            GameManager.gameManager.PlayerDataPool.ChickenLittleCurGuardTargetGuid = m_playerGuardList[m_curSelectPlayerIndex];
        }
    }

    private void OnClcikChangeRightPlayerView()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        
        if (m_playerGuardList.Count <= 1)
        {
            return;
        }
        
        // Mirror of the left button: index 2 of three wraps to 0.
        if (m_curSelectPlayerIndex == m_playerGuardList.Count - 1)
        {
            m_curSelectPlayerIndex = 0;
        }
        else
        {
            m_curSelectPlayerIndex++;
        }

        Obj_OtherPlayer player = ObjManager.Instance.FindOtherPlayerInScene(m_playerGuardList[m_curSelectPlayerIndex]);
        if (player != null)
        {
            m_curGuardPlayerName.text = player.BaseAttr.RoleName;
            CameraLogic.Instance.SetTarget(player.ObjTransform);
            CameraLogic.Instance.ResetCameraPosition(player.ObjTransform.position);
            GameManager.gameManager.PlayerDataPool.ChickenLittleCurGuardTargetGuid = m_playerGuardList[m_curSelectPlayerIndex];
        }
    }
    
    /// <summary>
    /// 退出按钮
    /// </summary>
    public 
    void OnExitBtnClick()
    {
        // Clicks are ignored during loading and when no Tab_SceneClass row exists for the current
        // scene class id; the row is only checked, not used.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        if (LoadingWindow.IsLoading)
        {
            return;
        }
        
        Tab_SceneClass scOpen = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
        if (scOpen == null)
        {
            return;
        }
        ExitScene();
    }
    
    /// <summary>
    /// 客户端退出关卡
    /// </summary>
    public void ExitScene()
    {
        // Moves are cancelled and, in guard mode, the camera and guard state are returned to the
        // main player on the client before CG_OptOnCSEnd is sent with OptRequest 0.
        if (vMainPlayer != null)
        {
            vMainPlayer.CancelAllMoveOpt();
        }

        if (m_isGuarding)
        {
            CameraLogic.Instance.IsSetOtherTarget = false;
            CameraLogic.Instance.SetTarget(vMainPlayer.ObjTransform);
            CameraLogic.Instance.ResetCameraPosition(vMainPlayer.ObjTransform.position);
            GameManager.gameManager.PlayerDataPool.ChickenLittleCurGuardTargetGuid = -1;
            m_isGuarding = false;
            m_guardPanel.SetActive(false);
            m_backBtnGo.SetActive(false);
        }

        CG_OptOnCSEnd request = new CG_OptOnCSEnd();
        request.OptRequest = 0;
        NetworkSystem.Instance.SendMessage(request);
    }
    
}
