/*
 * Drives the in-match HUD for the cross-server ChiJi mode. OnEnable hides every panel, starts
 * three repeating timers with a 1.0 interval (RuMo timer, stage countdown and tip display) and
 * registers handlers for the match events. The handlers either set shared counters that the timer
 * callbacks then count down each tick, or rebuild the team panel from
 * PlayerDataPool.ChiJiPlayerList. CountDown and CountDown_2 share m_StartSprite and are kept in
 * step through CountDownIndex and vStrId. When the close event arrives, the HUD hides itself and
 * opens the result UI, passing the match results through an event.
 */
using System.Collections;
using System.Text;
using UnityEngine;

public class KuaFuChiJiMainUI : ComponentBase
{
    /// <summary>
    /// Seconds left in the start countdown that CountDown shows. StartDown sets it, and reaching 0
    /// hides m_StartSprite and stops that timer.
    /// </summary>
    private int CountDownTime = 0;
    private int DaoJiShiTime = 0;
    /// <summary>
    /// Seconds left in the RuMo phase. UpdateRuMoInfo sets it to 89 and UpdateRuMoTime lowers it by
    /// one per tick. At -1 or below the display is no longer updated.
    /// </summary>
    private int RuMoTime = 0;
    /// <summary>
    /// The next five fields are looked up once, on first use, from inside m_RuMoTimeLabel, and
    /// cached.
    /// </summary>
    private UILabel infoLabel = null;
    private UIWidget spriteWidget = null;
    private GameObject infoGo = null;
    private UILabel Label_2 = null;
    private UIProgressBar progress = null;
    private const int nAllTime = 90;
     #region Inspector

    /// <summary>
    /// Filled by InitInspector from the attribute list in a fixed index order, so the prefab's list
    /// order must match the indices used there.
    /// </summary>
    private GameObject m_MainUI;
    private GameObject m_SpriteList;
    private GameObject m_LabelList;
    private GameObject m_StartSprite;
    private UILabel    m_KillNum;
    private GameObject m_RankPanel;
    private GameObject m_MapPanel;

    private GameObject m_RuMoTimeLabel;
    private Transform  m_RuMoTimeLabelTr;

    private GameObject m_PuTongPlayerInfo;

    /// <summary>
    /// Binds the fields to the attribute-list entries at indices 0–8, adds the three button
    /// handlers and finds the Animator through m_MainUI's parent at DaoJiShi/Sprite. OnEnable calls
    /// it on every activation. If that path or component is missing, Update throws on every frame.
    /// </summary>
    private void InitInspector()
    {
        var listComponent = GetAttrList();
        var cacheList     = listComponent.m_lstGameObj;
        this.m_MainUI     = cacheList[0];
        this.m_SpriteList = cacheList[1];
        this.m_LabelList  = cacheList[2];

        this.m_StartSprite = cacheList[3];

        this.m_KillNum   = cacheList[4].GetComponent<UILabel>();
        this.m_RankPanel = cacheList[5];
        this.m_MapPanel  = cacheList[6];

        this.m_RuMoTimeLabel   = cacheList[7];
        this.m_PuTongPlayerInfo = cacheList[8];

        this.m_RuMoTimeLabelTr = this.m_RuMoTimeLabel.transform;

        m_StartSprite.gameObject.SetActive(false);

        m_MainUI.gameObject.SetActive(false);

        var cacheButtonList = listComponent.m_lstUIButton;
        cacheButtonList[0].onClick.Add(new EventDelegate(this.OnClickShowMap));
        cacheButtonList[1].onClick.Add(new EventDelegate(this.OnClickHelp));
        cacheButtonList[2].onClick.Add(new EventDelegate(this.OnClickOpenRankUI));

        // DaoJiShi is a sibling of m_MainUI, not a child, which is why the lookup starts from the
        // parent.
        animator =m_MainUI.transform.parent.Find("DaoJiShi").Find("Sprite").GetComponent<Animator>();
    }

    #endregion

    #region Unity Action

    /// <summary>
    /// OnEnable does all setup; UIManager runs it when it shows the window, right after Awake, so
    /// the first activation behaves like later ones.
    /// </summary>
    public override void Awake()
    {
        this.CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Resets the counters, rebinds the inspector fields and hides the main panel, start sprite,
    /// countdown block and both player-info panels until events arrive. It then starts the three
    /// per-second timers and registers the event handlers.
    /// </summary>
    public override void OnEnable()
    {
        CountDownTime = 0;
        CountDownIndex = 0;
        InitInspector();
        this.bFlag = true;
        
        m_MainUI.SetActive(false);

        m_StartSprite.SetActive(false);
        this.m_MainUI.transform.parent.Find("DaoJiShi").gameObject.SetActive(false);

        m_RuMoTimeLabel.SetActive(false);
        m_PuTongPlayerInfo.SetActive(false);

        this.timer_UpdateRuMoTime =
            this.CreateAndAddTimer(0f, 1.0f, -1, false, UpdateRuMoTime);

        this.timer_DaoJiShiUpdate =
            this.CreateAndAddTimer(0f, 1.0f, -1, false, DaoJiShiUpdate);

        this.timer_CountDown_2 =
            this.CreateAndAddTimer(0f, 1.0f, -1, false, CountDown_2);
        
        // Arms the bubble: ShowQiPao shows it for nShowQiPaoTime ticks, and DaoJiShiUpdate shows
        // its stage-2 hint only while bShowQiPao is true.
        this.bShowQiPao = true;
        this.nShowQiPaoTime = 5;

        m_MainUI.transform.Find("Label_3Info/Label").GetComponent<UILabel>().text =
            StrDictionary.GetClientDictionaryString(1663311);
        // Sizes the background sprite to the label's width plus 30, so the sprite always wraps the
        // localized text.
        m_MainUI.transform.Find("Label_3Info/Sprite").GetComponent<UIWidget>().width =
            m_MainUI.transform.Find("Label_3Info/Label").GetComponent<UILabel>().width + 30;

        m_RuMoTimeLabelTr.Find("RuMoPlayerDic").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1663209);
        m_RuMoTimeLabelTr.Find("ValueBg/ValueLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1663208);
        m_RuMoTimeLabelTr.Find("TongYongLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1663306);

        m_PuTongPlayerInfo.transform.Find("PuTongPlayerDic").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1663305);
        m_PuTongPlayerInfo.transform.Find("TongYongLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1663306);
        m_PuTongPlayerInfo.transform.Find("RuMoNumLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1663307, 1);

        // Each registration here has a matching UnRegisterEvent in OnDisable with the same generic
        // arguments. A handler added here must be removed there with the same signature.
        CEventManager.Instance.RegisterEvent(EEventType.Event_InitKuaFuChiJi, UpdatePanel);
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_UpdateChiJiGameStage, DaoJiShi);

        CEventManager.Instance.RegisterEvent(EEventType.Event_ChiJiRuMoTime, UpdateRuMoInfo);

        CEventManager.Instance.RegisterEvent<int, int, int, long, bool>(EEventType.Event_CloseChiJiUI, CloseChiJiUi);
        CEventManager.Instance.RegisterEvent<string, string, int>(EEventType.Event_ChijiTips, ShowTips);

        // Queues the opening tip. With an empty string parameter and an int parameter of -1,
        // CountDown_2 shows the plain dictionary string for 5 ticks.
        ShowTips("#{1663181}", "", -1);
    }

    /// <summary>
    /// Undoes OnEnable: removes the event handlers and the listed timers, closes the mini-map UI,
    /// hides the stage-2 hint and clears the IsChiJiZhongDu flag in the player data pool.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_InitKuaFuChiJi, UpdatePanel);
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_UpdateChiJiGameStage, DaoJiShi);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChiJiRuMoTime, UpdateRuMoInfo);
        CEventManager.Instance.UnRegisterEvent<int, int, int, long, bool>(EEventType.Event_CloseChiJiUI, CloseChiJiUi);
        CEventManager.Instance.UnRegisterEvent<string, string, int>(EEventType.Event_ChijiTips, ShowTips);

        CheckAndRemoveTimer(this.timer_DaoJiShiUpdate);
        CheckAndRemoveTimer(this.timer_CountDown_2);
        CheckAndRemoveTimer(this.timer_CountDown);
        CheckAndRemoveTimer(this.timer_UpdateRuMoTime);

        UIManager.CloseUI(UIInfo.KuaFuChiJiMiniMapUI);
        
        m_MainUI.transform.parent.Find("DaoJiShi/Label_3Info").gameObject.SetActive(false);
        GameManager.gameManager.PlayerDataPool.IsChiJiZhongDu = false;
    }

    public override void OnDestroy()
    {
        // Runs the same teardown as OnDisable when the component is destroyed.
        OnDisable();
    }

    public override void Update()
    {
        ShowShuoMingAnim();
    }

    Animator animator;
    /// <summary>
    /// isActiveAndEnabled is also false while the Animator's GameObject is inactive. While
    /// DaoJiShi/Sprite is hidden, this sets enabled to true every frame without changing
    /// visibility.
    /// </summary>
    void ShowShuoMingAnim()
    {
        if (!animator.isActiveAndEnabled)
        {
            animator.enabled = true;
        }
    }

    #endregion

    /// <summary>
    /// Waits 3 seconds, then does the same hand-off as the immediate branch of CloseChiJiUi: closes
    /// the small-map and RenWu UIs, hides the HUD root and opens the result UI.
    /// </summary>
    private IEnumerator WaitShowUI(int nStage, int nRank, int nKillNum, long GameStartTime)
    {
        yield return new WaitForSeconds(3f);
        UIManager.CloseUI(UIInfo.KuaFuChiJiSmallMapUI);
        UIManager.CloseUI(UIInfo.KuaFuChiJiRenWuUI);
        this.m_MainUI.transform.parent.gameObject.SetActive(false);
        UIManager.ShowUI(UIInfo.KuaFuChiJiPingJiaUI, delegate(bool bSuccess, object[] param)
        {
            // The arguments go in this order: stage, game start time, kill count, current
            // player-list count, rank. The handler of Event_InitChiJiEndPingJiaInfo must read them
            // in the same order.
            CEventManager.Instance.FireEvent(EEventType.Event_InitChiJiEndPingJiaInfo, nStage, GameStartTime, nKillNum,
                GameManager.gameManager.PlayerDataPool.ChiJiPlayerList.Count, nRank);
        });
    }

    /// <summary>
    /// The bFlag parameter hides the field of the same name inside this method. True delays the
    /// result UI by 3 seconds through a coroutine; false opens it at once.
    /// </summary>
    public void CloseChiJiUi(int nStage, int nRank, int nKillNum, long GameStartTime,bool bFlag)
    {
        if (bFlag)
        {
            AddAndProcessCoroutine(WaitShowUI(nStage,nRank,nKillNum, GameStartTime));
        }
        else
        {
            UIManager.CloseUI(UIInfo.KuaFuChiJiSmallMapUI);
            UIManager.CloseUI(UIInfo.KuaFuChiJiRenWuUI);
            this.m_MainUI.transform.parent.gameObject.SetActive(false);
            UIManager.ShowUI(UIInfo.KuaFuChiJiPingJiaUI, delegate(bool bSuccess, object[] param)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_InitChiJiEndPingJiaInfo, nStage, GameStartTime,
                    nKillNum, GameManager.gameManager.PlayerDataPool.ChiJiPlayerList.Count, nRank);
            });
        }
    }
    

    public void OnClickHelp()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The dictionary text holds literal backslash-n sequences, which are turned into real line
        // breaks before the help box shows it.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(1663176).Replace("\\n", "\n"),StrDictionary.GetClientDictionaryString(1663175),NGUIText.Alignment.Left);
    }

    /// <summary>
    /// Starts or restarts the RuMo countdown at 89 seconds. The effect is created only when the
    /// RuMo panel is first shown, because later calls find it already active. The normal-player
    /// panel is hidden while the RuMo panel is visible.
    /// </summary>
    public void UpdateRuMoInfo()
    {
        RuMoTime = 89;
        if (!this.m_RuMoTimeLabel.activeSelf)
        {
            EffectManager.Instance.CreateEffect("UIEffect/BG_UI_chiji_mohua_01", m_RankPanel);
        }
        this.m_RuMoTimeLabel.SetActive(true);

        m_PuTongPlayerInfo.SetActive(false);
    }

    /// <summary>
    /// Shows RuMoTime as mm:ss and fills the progress bar with RuMoTime/90, then lowers RuMoTime by
    /// one. For example, 89 gives Minutes 1 and Seconds 29, so "01:29" and a value of about 0.99.
    /// After 0 is shown, RuMoTime becomes -1 and the last display stays as it is.
    /// </summary>
    private void UpdateRuMoTime(object o)
    {
        if (this.RuMoTime <= -1)
        {
            return;
        }

        var Minutes = (RuMoTime / 60);
        var Seconds = RuMoTime % 60;

        if (null == this.infoLabel)
        {
            this.infoLabel = this.m_RuMoTimeLabelTr.Find("Info/Label").GetComponent<UILabel>();
        }

        if (null == this.spriteWidget)
        {
            this.spriteWidget = this.m_RuMoTimeLabelTr.Find("Info/Sprite").GetComponent<UIWidget>();
        }

        if (null == this.infoGo)
        {
            this.infoGo = this.m_RuMoTimeLabelTr.Find("Info").gameObject;
        }

        // Both hints need Minutes to be 0, so they are checked only once RuMoTime is below 60.
        // Values 50–59 show the first hint. Values 1–20 show the second hint, filled in with the
        // seconds left. From 60 to 89, 21 to 49 and at 0 the hint is hidden.
        if (Minutes == 0 && Seconds >= 50)
        {
            UIChecker.SetActive(infoGo, true);
            this.infoLabel.text = StrDictionary.GetClientDictionaryString(1663312);
            this.spriteWidget.width = this.infoLabel.width + 30;
        }
        else if (Minutes == 0 && Seconds <= 20 && Seconds > 0)
        {
            UIChecker.SetActive(infoGo, true);
            this.infoLabel.text = StrDictionary.GetClientDictionaryString(1663313, Seconds);
            this.spriteWidget.width = this.infoLabel.width + 30;
        }
        else
        {
            UIChecker.SetActive(infoGo, false);
        }
        // The builder comes from a pool. It is recycled right after ToString, so it must not be
        // used after this block.
        StringBuilder strBuild = MyStrBuilder.Get();
        // Pads each part to two digits by hand. For example, 5 seconds with 0 minutes becomes
        // "00:05".
        if (Minutes < 10)
        {
            strBuild.Append(0);
        }

        strBuild.Append(Minutes);
        strBuild.Append(":");
        if (Seconds < 10)
        {
            strBuild.Append(0);
        }

        strBuild.Append(Seconds);
        string strShowTime = strBuild.ToString();
        MyStrBuilder.Recycle(strBuild);
        if (null == this.Label_2)
        {
            this.Label_2 = this.m_RuMoTimeLabelTr.Find("Label_2").GetComponent<UILabel>();
        }
        
        if (null == this.progress)
        {
            this.progress = this.m_RuMoTimeLabelTr.Find("ValueBg/Value").GetComponent<UIProgressBar>();
        }

        this.Label_2.text = strShowTime;
        this.progress.value = RuMoTime / 90F;

        RuMoTime--;
    }

    /// <summary>
    /// The time argument is not used; this only makes the countdown block visible so that
    /// DaoJiShiUpdate's output can be seen.
    /// </summary>
    private void DaoJiShi(long nTime)
    {
        this.m_MainUI.transform.parent.Find("DaoJiShi").gameObject.SetActive(true);
    }

    /// <summary>
    /// Runs every tick. ChiJiStageTime and CurServerTime are in milliseconds, because the
    /// difference is divided by 1000. The difference is cast to int and then divided with integer
    /// division. For example, 125000 ms gives Minutes 125000/60/1000 = 2 and Seconds 125000/1000%60
    /// = 5, shown as "02:05".
    /// </summary>
    private void DaoJiShiUpdate(object o)
    {
        // Once the stage end time has passed, only "00:00" is written. The rest of the tick,
        // including the stage-based triggers, is skipped.
        if (GameManager.gameManager.PlayerDataPool.ChiJiStageTime <= ServerTimeHelper.CurServerTime )
        {
            this.m_MainUI.transform.parent.Find("DaoJiShi/Label_2").GetComponent<UILabel>().text = "00:00";
            DaoJiShiTime--;
            return;
        }

        var Minutes = (int) (GameManager.gameManager.PlayerDataPool.ChiJiStageTime -
                             ServerTimeHelper.CurServerTime) / 60 / 1000;
        var Seconds = (int) (GameManager.gameManager.PlayerDataPool.ChiJiStageTime -
                             ServerTimeHelper.CurServerTime) / 1000 % 60;

        // When either stage id equals 999999, the number label is hidden and a fixed dictionary
        // string replaces the stage title.
        if (GameManager.gameManager.PlayerDataPool.ChiJiNextQuanId == 999999
            || GameManager.gameManager.PlayerDataPool.ChiJiNowQuanId == 999999)
        {
            this.m_MainUI.transform.parent.Find("DaoJiShi/Label_2").gameObject.SetActive(false);
            this.m_MainUI.transform.parent.Find("DaoJiShi/Label_1").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1663211);
        }
        else
        {
            this.m_MainUI.transform.parent.Find("DaoJiShi/Label_2").gameObject.SetActive(true);
            this.m_MainUI.transform.parent.Find("DaoJiShi/Label_1").GetComponent<UILabel>().text =
                StrDictionary.GetClientDictionaryString(1663202 + GameManager.gameManager.PlayerDataPool.ChiJiStageId);
        }

        // These exact-second checks fire on the tick where the truncated remaining time equals the
        // value. In stage 0 this starts the 5-second start countdown; in stage 1 it queues a tip
        // counting down from 5.
        if (Minutes == 0 && Seconds == 5 && GameManager.gameManager.PlayerDataPool.ChiJiStageId == 0)
        {
            StartDown(5);
        }

        if (Minutes == 0 && Seconds == 5 && GameManager.gameManager.PlayerDataPool.ChiJiStageId == 1)
        {
            ShowTips("#{1663185}", "", 5);
        }

        // Re-arms the stage-2 hint at the 20-second mark. Clicking the map clears the flag, which
        // suppresses the hint only until the next time 0:20 is reached.
        if (Minutes == 0 && Seconds == 20)
        {
            bShowQiPao = true;
        }

        // In stage 2, during the last 20 seconds, shows the hint bubble with the seconds left and
        // highlights the first child of the map. Any other case hides both.
        if (Minutes == 0 && Seconds <= 20 && GameManager.gameManager.PlayerDataPool.ChiJiStageId == 2 && bShowQiPao)
        {
            m_MainUI.transform.parent.Find("DaoJiShi/Label_3Info").gameObject.SetActive(true);
            m_MainUI.transform.parent.Find("DaoJiShi/Label_3Info/Label").GetComponent<UILabel>().text =
                StrDictionary.GetClientDictionaryString(1663186, Seconds);
            m_MainUI.transform.parent.Find("DaoJiShi/Label_3Info/Sprite").GetComponent<UIWidget>().width =
                this.m_MainUI.transform.parent.Find("DaoJiShi/Label_3Info/Label").GetComponent<UILabel>().width + 30;
            m_MainUI.transform.parent.Find("DaoJiShi/Map").GetChild(0).gameObject.SetActive(true);
        }
        else
        {
            m_MainUI.transform.parent.Find("DaoJiShi/Label_3Info").gameObject.SetActive(false);
            m_MainUI.transform.parent.Find("DaoJiShi/Map").GetChild(0).gameObject.SetActive(false);
        }

        // When stage 1 reaches 0:00, QiPao starts the timer that shows m_MainUI's Label_3Info
        // bubble.
        if (GameManager.gameManager.PlayerDataPool.ChiJiStageId == 1 && Minutes == 0 && Seconds == 0)
        {
            QiPao();
        }

        // The animated sprite inside DaoJiShi is visible only during stage 0.
        if (GameManager.gameManager.PlayerDataPool.ChiJiStageId == 0)
        {
            this.m_MainUI.transform.parent.Find("DaoJiShi").Find("Sprite").gameObject.SetActive(true);
        }
        else
        {
            this.m_MainUI.transform.parent.Find("DaoJiShi").Find("Sprite").gameObject.SetActive(false);
        }

        this.m_MainUI.transform.parent.Find("DaoJiShi/Label_2").GetComponent<UILabel>().text =
            Minutes.ToString("00") + ":" + Seconds.ToString("00");
        if (!this.m_MainUI.transform.parent.Find("DaoJiShi").gameObject.activeSelf)
        {
            this.m_MainUI.transform.parent.Find("DaoJiShi").gameObject.SetActive(true);
        }
    }

    private void QiPao()
    {
        timer_ShowQiPao =
            CreateAndAddTimer(0f, 1.0f, -1, false, ShowQiPao);
    }

    bool bShowQiPao;
    int nShowQiPaoTime;
    /// <summary>
    /// Shows the bubble for as many ticks as nShowQiPaoTime holds (5 after OnEnable), then hides
    /// it. The counter is reset only in OnEnable, so a second QiPao in the same activation hides
    /// the bubble on its first tick.
    /// </summary>
    private void ShowQiPao(object o)
    {
        if (nShowQiPaoTime <= 0)
        {
            m_MainUI.transform.Find("Label_3Info").gameObject.SetActive(false);
            CheckAndRemoveTimer(timer_CountDown);
            return;

        }
        else
        {
            m_MainUI.transform.Find("Label_3Info").gameObject.SetActive(true);
            nShowQiPaoTime--;
        }

    }

    private bool bFlag;

    private int  timer_UpdateRuMoTime;
    private int  timer_DaoJiShiUpdate;
    private int  timer_CountDown_2;
    private int  timer_CountDown;
    private int  timer_ShowQiPao;

    /// <summary>
    /// Starts CountDown, which writes the number each second, and sets CountDownIndex to the same
    /// count with vStrId cleared. With vStrId null, CountDown_2 only decrements the index, so it
    /// does not overwrite the text. It hides m_StartSprite only after the index reaches 0, which
    /// lines up with CountDown's own hide.
    /// </summary>
    private void StartDown(int nTime)
    {
        this.timer_CountDown = timer_ShowQiPao = 
            CreateAndAddTimer(0f, 1.0f, -1, false, CountDown);
        CountDownIndex = nTime;
        vStrId = null;
        this.CountDownTime = nTime;
        m_StartSprite.SetActive(true);
    }

    /// <summary>
    /// Counting from 5, this shows 5, 4, 3, 2, 1 on successive ticks. On the sixth tick
    /// CountDownTime is 0, so the sprite is hidden and the timer is removed.
    /// </summary>
    private void CountDown(object o)
    {
        if (CountDownTime == 0)
        {
            m_StartSprite.SetActive(false);
            this.CheckAndRemoveTimer(timer_CountDown);
            return;
        }

        m_StartSprite.transform.Find("Sprite").GetComponent<UILabel>().text =
            StrDictionary.GetClientDictionaryString(1663205, CountDownTime.ToString());

        CountDownTime--;
    }

    /// <summary>
    /// Ticks left in the current tip display. CountDown_2 counts it down, and ShowTips and
    /// StartDown set it.
    /// </summary>
    private int CountDownIndex;

    private string vStrId;
    private string vStrParam;

    private int nintParam;

    /// <summary>
    /// Queues a tip for 5 ticks. StrId is expected to be a dictionary id wrapped as "#{id}". A
    /// non-empty StrParam is used as a string argument; otherwise an intParam other than -1 is used
    /// as a counting-down number.
    /// </summary>
    private void ShowTips(string StrId, string StrParam, int intParam)
    {
        CountDownIndex = 5;
        vStrId = StrId;
        vStrParam = StrParam;
        nintParam = intParam;
    }

    /// <summary>
    /// Each tick while CountDownIndex is positive, it shows the queued tip in m_StartSprite's
    /// label. If no tip id is set, it only counts down. Once the index reaches 0 it hides
    /// m_StartSprite on every tick.
    /// </summary>
    private void CountDown_2(object o)
    {
        if (CountDownIndex <= 0)
        {
            m_StartSprite.SetActive(false);
            return;
        }
        else
        {
            if (string.IsNullOrEmpty(vStrId))
            {
                --CountDownIndex;
                return;
            }

            m_StartSprite.SetActive(true);
            if (!string.IsNullOrEmpty(vStrParam))
            {
                // Strips the two leading characters and the trailing one, so "#{123}" (length 6)
                // becomes Substring(2, 3) = "123", which is then parsed as the dictionary id.
                string TempInfo = vStrId.Substring(2, vStrId.Length - 3);
                m_StartSprite.transform.Find("Sprite").GetComponent<UILabel>().text =
                    StrDictionary.GetClientDictionaryString(int.Parse(TempInfo), vStrParam);
            }
            else if (nintParam != -1)
            {
                string TempInfo = vStrId.Substring(2, vStrId.Length - 3);
                m_StartSprite.transform.Find("Sprite").GetComponent<UILabel>().text =
                    StrDictionary.GetClientDictionaryString(int.Parse(TempInfo), nintParam.ToString());
                // Lowering the number each tick makes a numeric tip count down. For example, an
                // intParam of 5 shows 5, 4, 3, 2, 1 over the five ticks of CountDownIndex.
                nintParam--;
            }
            else
            {
                string TempInfo = vStrId.Substring(2, vStrId.Length - 3);
                m_StartSprite.transform.Find("Sprite").GetComponent<UILabel>().text =
                    StrDictionary.GetClientDictionaryString(int.Parse(TempInfo));
            }

            --CountDownIndex;
        }
    }

    /// <summary>
    /// Resets the team panel: hides all four marker slots in each of the six groups
    /// (SpriteList/i/RuMoList/j) and sets each group's count label to "0". UpdatePanel calls it
    /// before filling the panel again.
    /// </summary>
    private void InitPanel()
    {
        for (int i = 1; i <= 6; i++)
        {
            for (int j = 1; j <= 4; j++)
            {
                var strBuild = MyStrBuilder.Get();
                strBuild.Append("SpriteList/");
                strBuild.Append(i);
                strBuild.Append("/RuMoList/");
                strBuild.Append(j);
                string strKey7 = strBuild.ToString();
                MyStrBuilder.Recycle(strBuild);
                m_MainUI.transform.Find(strKey7).gameObject.SetActive(false);
            }

            m_LabelList.transform.Find(i.ToString()).GetComponent<UILabel>().text = "0";
        }
    }

    public void OnClickOpenRankUI()
    {
        UIManager.ShowUI(UIInfo.KuaFuChiJiRenWuUI, null);
    }

    /// <summary>
    /// Opening the small map also clears bShowQiPao, which hides the stage-2 hint bubble until
    /// DaoJiShiUpdate re-arms it at the 20-second mark.
    /// </summary>
    public void OnClickShowMap()
    {
        bShowQiPao = false;
        UIManager.ShowUI(UIInfo.KuaFuChiJiSmallMapUI, null);
    }

    private void UpdateRuMoPlayerNum(int Index)
    {
        this.m_PuTongPlayerInfo.transform.Find("RuMoNumLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1663307,Index);
    }

    /// <summary>
    /// Rebuilds the team panel from ChiJiPlayerList. The normal-player panel is shown only if the
    /// RuMo panel is not active.
    /// </summary>
    private void UpdatePanel()
    {
        if (!m_RuMoTimeLabel.activeSelf)
        {
            m_PuTongPlayerInfo.SetActive(true);
        }
        InitPanel();
        m_MainUI.SetActive(true);
        int RuMoCount = 0;
        // Counts the players who are alive and have IsRuMo set. The total is shown in the
        // normal-player panel.
        foreach (var temp in GameManager.gameManager.PlayerDataPool.ChiJiPlayerList)
        {
            if (!temp.IsDie && temp.IsRuMo)
            {
                ++RuMoCount;
            }
        }

        UpdateRuMoPlayerNum(RuMoCount);

        // Groups the list in blocks of five by index. Index i*5+j belongs to group i+1, so index
        // 12 falls in group 3. Only the first 30 entries are looked at. Once the list ends, each
        // later group stops at its first check and shows 0.
        for (int i = 0; i < 6; i++)
        {
            int num = 0;
            for (int j = 0; j < 5; j++)
            {
                if (i * 5 + j >= GameManager.gameManager.PlayerDataPool.ChiJiPlayerList.Count)
                {
                    break;
                }

                // Dead players are skipped entirely, so they get no marker and do not add to the
                // group's count.
                if (GameManager.gameManager.PlayerDataPool.ChiJiPlayerList[i * 5 + j].IsDie)
                {
                    continue;
                }

                // The kill count label is set only when the main player is found alive in the
                // list.
                if (GameManager.gameManager.PlayerDataPool.ChiJiPlayerList[i * 5 + j].PlayerGuid ==
                    Singleton<ObjManager>.Instance.MainPlayer.GUID)
                {
                    this.m_KillNum.text = GameManager.gameManager.PlayerDataPool.ChiJiPlayerList[i * 5 + j].KillNum
                        .ToString();
                    if (GameManager.gameManager.PlayerDataPool.ChiJiPlayerList[i * 5 + j].IsRuMo)
                    {
                        // Fills the first inactive slot of the group's four with the RuMo sprite.
                        // If all four are already in use, no marker is added, but the player still
                        // adds to num.
                        for (int l = 1; l <= 4; l++)
                        {
                            var strBuild = MyStrBuilder.Get();
                            strBuild.Append("SpriteList/");
                            strBuild.Append(i + 1);
                            strBuild.Append("/RuMoList/");
                            strBuild.Append(l);
                            string strKey7 = strBuild.ToString();
                            MyStrBuilder.Recycle(strBuild);
                            if (!m_MainUI.transform.Find(strKey7).gameObject.activeSelf)
                            {
                                m_MainUI.transform.Find(strKey7).GetComponent<UISprite>().spriteName =
                                    "Chiji_Small_RuMo";
                                m_MainUI.transform.Find(strKey7).gameObject.SetActive(true);
                                break;
                            }
                        }
                    }
                    else
                    {
                        // A main player without RuMo gets the self sprite in the first free slot
                        // of the group.
                        for (int l = 1; l <= 4; l++)
                        {
                            var strBuild = MyStrBuilder.Get();
                            strBuild.Append("SpriteList/");
                            strBuild.Append(i + 1);
                            strBuild.Append("/RuMoList/");
                            strBuild.Append(l);
                            string strKey7 = strBuild.ToString();
                            MyStrBuilder.Recycle(strBuild);
                            if (!m_MainUI.transform.Find(strKey7).gameObject.activeSelf)
                            {
                                m_MainUI.transform.Find(strKey7).GetComponent<UISprite>().spriteName = "Chiji_Self";
                                m_MainUI.transform.Find(strKey7).gameObject.SetActive(true);
                                break;
                            }
                        }
                    }
                }
                else if (GameManager.gameManager.PlayerDataPool.ChiJiPlayerList[i * 5 + j].IsRuMo)
                {
                    // Other RuMo players also take a free slot. Living players who are neither the
                    // main player nor RuMo get no marker and only add to the count.
                    for (int l = 1; l <= 4; l++)
                    {
                        var strBuild = MyStrBuilder.Get();
                        strBuild.Append("SpriteList/");
                        strBuild.Append(i + 1);
                        strBuild.Append("/RuMoList/");
                        strBuild.Append(l);
                        string strKey7 = strBuild.ToString();
                        MyStrBuilder.Recycle(strBuild);
                        if (!m_MainUI.transform.Find(strKey7).gameObject.activeSelf)
                        {
                            m_MainUI.transform.Find(strKey7).GetComponent<UISprite>().spriteName =
                                "Chiji_Small_RuMo";
                            m_MainUI.transform.Find(strKey7).gameObject.SetActive(true);
                            break;
                        }
                    }
                }

                num++;
            }

            // Shows how many living players are in this group.
            m_LabelList.transform.Find((i + 1).ToString()).GetComponent<UILabel>().text = num.ToString();
        }
    }
}
