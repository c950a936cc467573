/*
 * Shows the end-of-match result panel. When Event_InitChiJiEndPingJiaInfo delivers stage flags,
 * start time, kills, player count and rank, ShowContent fills the labels, the head icon and the
 * rank text from the reward table. It then builds a vertical stack of judge entries and starts a
 * countdown that closes the panel by itself. Awake binds the widgets by list index, registers the
 * event and hides the help tip; OnDestroy unregisters the event and drops the timer. Clicking a
 * judge entry opens a tip whose text is chosen from the clicked object's name, and the exit path
 * closes the panel, plays a sound and notifies the server.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using Shark;
using System;
using Games.LogicObj;

public class ChiJiEndUI : ComponentBase
{
    private UILabel m_RankLabel;
    private UILabel m_PeopleCountLabel;
    private UILabel m_InfoLabel;
    private UILabel m_NameLabel;
    private UILabel m_KillLabel;
    private UILabel m_TimeLabel;
    private UILabel m_TipLabel;
    private UILabel m_CountDownLabel;
    
    private UISprite m_HeadIcon;

    private GameObject m_No1Sprite;

    /// <summary>
    /// One slot per judge entry. Indexes 5 to 7 are also picked by rank bracket in SetJudge, and
    /// OnJudgeBtnClick maps the same indexes to tip strings.
    /// </summary>
    private GameObject[] m_Judge = new GameObject[8];
    private GameObject[] m_Labels = new GameObject[2];

    private GameObject m_HelpTipGo;

    private ChiJiData ChiJiData { get { return GameManager.gameManager.PlayerDataPool.ChiJiData; } }

    private int timerId;
    private int m_Counter;

    /// <summary>
    /// Vertical step between stacked judge entries: the n-th shown entry sits at y = n * -40.
    /// </summary>
    private float m_PositionDelta = -40;

    /// <summary>
    /// Set after the countdown has closed the panel, and from then on it makes OnExitBtnClick
    /// return at once.
    /// </summary>
    private bool bCountDownEnd = false;

    /// <summary>
    /// Indices must match the inspector lists. Game object 0 is the first-place badge, 1 to 8 are
    /// the judge entries, 9 is the help tip, and 10 and 11 are the labels hidden for first place.
    /// Buttons 0 and 1 are exit and tip close. Reordering the lists silently binds the wrong
    /// widgets.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> lstGo = attrList.m_lstGameObj;

        List<UILabel> lstLabels = attrList.m_lstLabel;
        List<UISprite> lstSprites = attrList.m_lstSprite;
        List<UITexture> lstTextures = attrList.m_lstTexture;
        List<UIButton> lstUIBtns = attrList.m_lstUIButton;

        m_RankLabel = lstLabels[0];
        m_PeopleCountLabel = lstLabels[1];
        m_InfoLabel = lstLabels[2];
        m_NameLabel = lstLabels[3];
        m_KillLabel = lstLabels[4];
        m_TimeLabel = lstLabels[5];
        m_TipLabel = lstLabels[6];
        m_CountDownLabel = lstLabels[7];

        m_HeadIcon = lstSprites[0];

        m_No1Sprite = lstGo[0];
        for (int i = 0; i < m_Judge.Length; i++)
        {
            m_Judge[i] = lstGo[1 + i];
            UIEventListener.Get(lstGo[1 + i]).onClick = OnJudgeBtnClick;
        }
        m_HelpTipGo = lstGo[9];
        m_Labels[0] = lstGo[10];
        m_Labels[1] = lstGo[11];

        lstUIBtns[0].onClick.Add(new EventDelegate(this.OnExitBtnClick));
        lstUIBtns[1].onClick.Add(new EventDelegate(this.OnJudgeCloseClick));
    }

    /// <summary>
    /// Order matters: InitInspector must run before Start, because Init deactivates m_HelpTipGo,
    /// which is only assigned in InitInspector.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        this.OnEnable();
        this.Start();
    }

    void Start()
    {
        Init();
    }

    public override void OnEnable()
    {
        //添加界面事件监听
        CEventManager.Instance.RegisterEvent<int, long, int, int, int>(EEventType.Event_InitChiJiEndPingJiaInfo, ShowContent);
    }

    public override void OnDisable()
    {
        //移除界面事件监听
        CEventManager.Instance.UnRegisterEvent<int, long, int, int, int>(EEventType.Event_InitChiJiEndPingJiaInfo, ShowContent);
    }

    /// <summary>
    /// References are cleared before the event is removed, so ShowContent must not be reachable
    /// afterwards; the OnDisable call here is what unregisters it.
    /// </summary>
    public override void OnDestroy()
    {
        m_RankLabel = null;
        m_PeopleCountLabel = null;
        m_InfoLabel = null;
        m_NameLabel = null;
        m_KillLabel = null;
        m_TimeLabel = null;
        m_TipLabel = null;
        m_CountDownLabel = null;
        m_HeadIcon = null;
        m_No1Sprite = null;
        m_Judge = null;
        m_HelpTipGo = null;
        m_Labels = null;
        this.OnDisable();
        CheckAndRemoveTimer(timerId);
    }

    void Init()
    {
        m_HelpTipGo.SetActive(false);
    }

    /// <summary>
    /// For rank 1 the badge replaces the numeric rank and both of its surrounding labels; for any
    /// other rank the number is shown. Everything else is filled the same way for every rank, and
    /// the 15-step auto-close starts last.
    /// </summary>
    void ShowContent(int nStage, long lGameStartTime, int KillNum, int AllPlayerCount, int RankId)
    {
        int nRank = RankId;
        bool bNo1 = (nRank == 1);

        if (bNo1)
        {
            m_No1Sprite.SetActive(true);
            m_RankLabel.gameObject.SetActive(false);
            m_Labels[0].SetActive(false);
            m_Labels[1].SetActive(false);
        }
        else
        {
            m_No1Sprite.SetActive(false);
            m_RankLabel.gameObject.SetActive(true);
            m_RankLabel.text = nRank.ToString();
            m_Labels[0].SetActive(true);
            m_Labels[1].SetActive(true);
        }
        
        DateTime CurDT = ServerTimeHelper.GetCurDateTime();
        // DateTime ticks are 100 ns, so multiplying by 10000 reads the start time as milliseconds
        // counted from DateTime's zero point.
        DateTime StartDT = new DateTime(lGameStartTime * 10000);
        TimeSpan ts = CurDT - StartDT;

        m_NameLabel.text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
        m_PeopleCountLabel.text = AllPlayerCount.ToString();
        m_KillLabel.text = KillNum.ToString();

        StringBuilder stringBuilder = MyStrBuilder.Get();
        // Minutes and Seconds are components of the span, not totals, so hours are dropped: 1 h 5
        // min 7 s elapsed shows "05:07", and 42 s shows "00:42".
        if (ts.Minutes < 10)
        {
            stringBuilder.Append("0");
        }
        stringBuilder.Append(ts.Minutes);
        stringBuilder.Append(":");
        if (ts.Seconds < 10)
        {
            stringBuilder.Append("0");
        }
        stringBuilder.Append(ts.Seconds);
        string timeStr = stringBuilder.ToString();
        MyStrBuilder.Recycle(stringBuilder);
        m_TimeLabel.text = timeStr;
        
        SetRankInfo(RankId);
        SetHeadIcon();
        SetJudge(nStage, nRank);
        
        BeginCountDown(15);
    }

    /// <summary>
    /// Shows "(nTime)" at once; the repeating timer then calls UpdateTime, which lowers the value
    /// by one per call.
    /// </summary>
    void BeginCountDown(int nTime)
    {
        m_Counter = nTime;
        this.m_CountDownLabel.text = string.Format("({0})", m_Counter);
        timerId = CreateAndAddTimer(1.0f, 1.0f, -1, false, UpdateTime, null);
    }

    /// <summary>
    /// With nTime 15 the label goes "(14)" down to "(0)", and the fifteenth call triggers
    /// EndCountDown. Further calls reach EndCountDown again, where bCountDownEnd makes the exit
    /// return at once.
    /// </summary>
    void UpdateTime(object o)
    {
        m_Counter--;
        this.m_CountDownLabel.text = string.Format("({0})", m_Counter);
        if (m_Counter <= 0)
        {
            EndCountDown();
        }
    }

    /// <summary>
    /// The flag is set after the exit call, so this first automatic close still goes through.
    /// </summary>
    void EndCountDown()
    {
        OnExitBtnClick();
        bCountDownEnd = true;
    }

    /// <summary>
    /// Uses the first table row whose MinRank..MaxRank range includes the rank; if no row matches,
    /// m_InfoLabel keeps its previous text.
    /// </summary>
    void SetRankInfo(int nRank)
    {
        List<Tab_ChiJiRewardBase> lstChiJi = DataInstance<Tab_ChiJiRewardBase>.Instance.ListData;
        for (int i = 0; i < lstChiJi.Count; i++)
        {
            Tab_ChiJiRewardBase info = lstChiJi[i];
            if (nRank >= info.MinRank && nRank <= info.MaxRank)
            {
                this.m_InfoLabel.text = StrDictionary.GetClientDictionaryString(info.Judge);
                return;
            }
        }
    }

    private void SetHeadIcon()
    {
        var mainPlayer = Singleton<Obj_MainPlayer>.Instance;
        GameManager.Instance.SetHeadIcon(m_HeadIcon, mainPlayer.MenPai, mainPlayer.Sex);
    }

    /// <summary>
    /// Hides every entry, then shows one entry per set bit of nStage below EChiJiStage.Max, in bit
    /// order, each one step lower; EChiJiStage.Max must stay at most 8, the array size. For
    /// example, nStage 5 (bits 0 and 2) puts entry 0 at y 0 and entry 2 at y -40, and a rank of 7
    /// then adds entry 6 at y -80. Rank 1 and ranks above 30 add no rank entry.
    /// </summary>
    void SetJudge(int nStage, int nRank)
    {
        for (int i = 0; i < m_Judge.Length; i++)
        {
            m_Judge[i].SetActive(false);
        }

        int nPosCounter = 0;
        for (int i = 0; i < (int)EChiJiStage.Max; i++)
        {
            if(BitOperator.GetBitFlag(nStage, i))
            {
                m_Judge[i].SetActive(true);
                m_Judge[i].transform.localPosition = new Vector3(0, m_PositionDelta * nPosCounter, 0);
                ++nPosCounter;
            }
        }

        if (nRank >= 2 && nRank <= 4)
        {
            m_Judge[5].SetActive(true);
            m_Judge[5].transform.localPosition = new Vector3(0, m_PositionDelta * nPosCounter, 0);
        }
        else if (nRank >= 5 && nRank <= 10)
        {
            m_Judge[6].SetActive(true);
            m_Judge[6].transform.localPosition = new Vector3(0, m_PositionDelta * nPosCounter, 0);
        }
        else if (nRank >= 11 && nRank <= 30)
        {
            m_Judge[7].SetActive(true);
            m_Judge[7].transform.localPosition = new Vector3(0, m_PositionDelta * nPosCounter, 0);
        }
    }

    /// <summary>
    /// Skipped after the countdown's own exit, so the close request and server message are not sent
    /// a second time.
    /// </summary>
    void OnExitBtnClick()
    {
        if (bCountDownEnd)
        {
            return;
        }

        UIManager.CloseUI(EUIPrefabPath.ChiJiSun_PingJia, true);

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);

        ///< use to close ui
        ///< call net work to close ui 
        CG_OptOnCSEnd msg = new CG_OptOnCSEnd();
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// The entry is identified by its GameObject name, which must be its index written as digits. A
    /// non-numeric or negative name does nothing, and an index above 7 still opens the tip with
    /// empty text.
    /// </summary>
    void OnJudgeBtnClick(GameObject go)
    {
        int index = -1;
        bool bSuccess = int.TryParse(go.name, out index);
        if (!bSuccess) return;

        if (index < 0) return;
        
        string strJudgeInfo = "";

        switch (index)
        {
            case 0:
                strJudgeInfo = StrDictionary.GetClientDictionaryString(1663193);
                break;
            case 1:
                strJudgeInfo = StrDictionary.GetClientDictionaryString(1663194);
                break;
            case 2:
                strJudgeInfo = StrDictionary.GetClientDictionaryString(1663195);
                break;
            case 3:
                strJudgeInfo = StrDictionary.GetClientDictionaryString(1663196);
                break;
            case 4:
                strJudgeInfo = StrDictionary.GetClientDictionaryString(1663197);
                break;
            case 5:
                strJudgeInfo = StrDictionary.GetClientDictionaryString(1663308);
                break;
            case 6:
                strJudgeInfo = StrDictionary.GetClientDictionaryString(1663309);
                break;
            case 7:
                strJudgeInfo = StrDictionary.GetClientDictionaryString(1663310);
                break;
        }

        UIAnimationUtil.AddPopUIAnimation(AnimType.OpenCenter, m_HelpTipGo, false, null, null);
        m_TipLabel.text = strJudgeInfo;
    }

    /// <summary>
    /// The tip is only deactivated once the close animation reports completion through
    /// OnCloseFinished.
    /// </summary>
    public void OnJudgeCloseClick()
    {
        UIAnimationUtil.CommonCloseUI(m_HelpTipGo, OnCloseFinished, null, false);
    }

    void OnCloseFinished()
    {
        m_HelpTipGo.SetActive(false);
    }
}
