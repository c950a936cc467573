/*
 * Hosts the treasure hunt activity page. It shows either an entry view or a hunt view inside one
 * container and runs a countdown to the activity's end time. Each view is created once from its
 * template under m_UIContainer, kept in mHuntEnterCS or mHuntCS, and reused after that;
 * SetHuntState shows one view and hides the other. Init picks the view from its argument, and the
 * three events registered in OnEnable let other code switch views or reset to the entry view.
 * InitTime turns the end time into a Time.time deadline, and Update checks that deadline every
 * frame to refresh the label.
 */
using System;
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using DG.Tweening;

//-----------------活动界面-寻宝----------------
internal class AcTreasureHuntUI : ComponentBase {
    //无Id分配器

    //变量
    private double m_fResidueTime;

    //容器
    private GameObject m_UIContainer;
    private GameObject m_AcTreasUIHunt,m_AcTreasUIHuntEnter;
    private AcTreasUIHuntEnter mHuntEnterCS;
    private AcTreasUIHunt mHuntCS;

    private UILabel m_LabTime;
    /// <summary>
    /// IsActiveTime gates Update. InitTime sets it, and it is cleared when the countdown runs out
    /// or the object is destroyed.
    /// </summary>
    private bool IsActiveTime = false;
    private DateTime m_EndTime;
    /// <summary>
    /// Holds the seconds part of the last remaining time that was shown, so FormatTime can skip
    /// rebuilding the label.
    /// </summary>
    private int m_lastSecond = -1;
    private float m_SecondUpdate = 0f;

    /***************************************************Unity_Function***************************************************/
    public override void Awake()
    {
        InitInspector();
        InitVar();

        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        // Handlers are added on enable and removed in OnDisable using the same delegates, so
        // events switch views only while the page is enabled.
        CEventManager.Instance.RegisterEvent<int,bool>(EEventType.Event_AcTreasHuntCheckAndAddShowHunt, CheckAndAddShowHunt);
        CEventManager.Instance.RegisterEvent(EEventType.Event_AcTreasHuntCheckAndAddShowHuntEnter, CheckAndAddShowHuntEnter);
        CEventManager.Instance.RegisterEvent(EEventType.Event_AcTreasHuntReset, UpdateResetData);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_AcTreasHuntCheckAndAddShowHunt, CheckAndAddShowHunt);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AcTreasHuntCheckAndAddShowHuntEnter, CheckAndAddShowHuntEnter);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AcTreasHuntReset, UpdateResetData);
    }


    public override void OnDestroy()
    {
        ResetInspector();
        ResetVar();
    }

    public override void Update()
    {
        if (!IsActiveTime) return;
        // m_fResidueTime is an absolute Time.time value, not a remaining amount. Once it is
        // reached, the label switches to the finished text and Update does nothing until InitTime
        // runs again.
        if (Time.time >= m_fResidueTime)
        {
            m_LabTime.text = StrDictionary.GetClientDictionaryString(1667049);
            IsActiveTime = false;
            return;
        }

        FormatTime();
        // While 60 seconds or fewer remain, the timeout event fires on every Update call, not just
        // once.
        if (m_fResidueTime - Time.time <= 60.0f)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_LimitActivityTimeOutReset);
        }
    }

    /********************************************************************************************************************/
    /***************************************************Public_Function**************************************************/
    public void Init(int mHuntItemId) {
        // An id of -1 shows the entry view; any other id opens the hunt view with isReset true.
        // The countdown restarts in both cases.
        if (mHuntItemId == -1) CheckAndAddShowHuntEnter();
        else { CheckAndAddShowHunt(mHuntItemId); }
        InitTime();
    }
    /********************************************************************************************************************/
    /**************************************************Private_Function**************************************************/
    private void InitInspector() {
        AttributeList mAttribute = GetAttrList();
        var gos = mAttribute.m_lstGameObj;
        {
            m_UIContainer               = gos[0];
            m_AcTreasUIHunt             = gos[1];
            m_AcTreasUIHuntEnter        = gos[2];
        }

        m_LabTime = mAttribute.m_lstLabel[0];

        var mUIBtnRule = mAttribute.m_lstUIButton[0];
        mUIBtnRule.onClick.Add(new EventDelegate(OnBtnRule));
    }

    private void InitVar()
    {
        IsActiveTime = false;
        m_fResidueTime = 0;
        m_lastSecond = -1;
    }

    private void ResetInspector()
    {
        m_UIContainer = null;
        m_AcTreasUIHunt = null;
        m_AcTreasUIHuntEnter = null;
        mHuntEnterCS = null;
        mHuntCS = null;

        m_LabTime = null;
    }


    private void ResetVar()
    {
        IsActiveTime = false;
        //持久变量
        m_fResidueTime = 0;
        m_lastSecond = -1;
    }
    
    
    /********************************************************************************************************************/
    /********************************************************BTN*********************************************************/
    private void OnBtnRule()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Literal backslash-n sequences in the dictionary text become real line breaks before the
        // help box opens.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(2120015).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(13001));
    }
    
    /********************************************************************************************************************/
    
    


    
    /********************************************************************************************************************/
    private void UpdateResetData()
    {
        // A reset goes back to the entry view and restarts the countdown.
        Init(-1);
    }

    //添加UI
    private void CheckAndAddShowHuntEnter() {
        // The view is created only on first use and only if its template is bound; later calls
        // reuse mHuntEnterCS.
        if (mHuntEnterCS == null && m_AcTreasUIHuntEnter != null) {
            GameObject mGoAcTreasUIHunt = NGUITools.AddChild(m_UIContainer, m_AcTreasUIHuntEnter, false);
            mHuntEnterCS = CheckAndAddComp<AcTreasUIHuntEnter>(mGoAcTreasUIHunt, true);
        }
        if (mHuntEnterCS != null) { mHuntEnterCS.Init(); SetHuntState(true); }
    }
    
    private void CheckAndAddShowHunt(int m_TreasId,bool isReset=true) {
        if (mHuntCS == null && m_AcTreasUIHunt != null) {
            GameObject mGoAcTreasUIHunt = NGUITools.AddChild(m_UIContainer, m_AcTreasUIHunt, false);
            mHuntCS = CheckAndAddComp<AcTreasUIHunt>(mGoAcTreasUIHunt, true);
        }
        if (mHuntCS != null) {mHuntCS.Init(m_TreasId,isReset); SetHuntState(false); }
    }

    private void SetHuntState(bool isEnter)
    {
        if (mHuntEnterCS!= null && mHuntEnterCS.gameObject != null && mHuntEnterCS.gameObject.activeSelf != isEnter) mHuntEnterCS.gameObject.SetActive(isEnter);
        // The hunt view ends up active exactly when isEnter is false, the reverse of the entry
        // view. Views that are null or missing are skipped.
        if (mHuntCS != null && mHuntCS.gameObject != null && mHuntCS.gameObject.activeSelf == isEnter) mHuntCS.gameObject.SetActive(!isEnter);
    }
   /********************************************************************************************************************/
   
    /**************时间**************/
    /// <summary>
    //时间
    /// </summary>
    private void InitTime()
    {
        IsActiveTime = true;
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig mServer = GameManager.gameManager.ServerCfg;
        // Copies the configured end time field by field down to whole seconds, so any fraction of
        // a second is dropped.
        m_EndTime = new DateTime(mServer.ActivityTreasureHuntEnd.Year, mServer.ActivityTreasureHuntEnd.Month, mServer.ActivityTreasureHuntEnd.Day, mServer.ActivityTreasureHuntEnd.Hour, mServer.ActivityTreasureHuntEnd.Minute, mServer.ActivityTreasureHuntEnd.Second);
       
        m_fResidueTime = (m_EndTime - nowTime).TotalSeconds;
        // Adding Time.time turns the remaining seconds into a Time.time deadline: 7200 seconds
        // left at Time.time 100 gives 7300.
        m_fResidueTime += Time.time;

        FormatTime();
    }

    private void FormatTime()
    {
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        var now = m_EndTime - curTime;
        // Returns early while the seconds part of the remaining time is unchanged, so the text is
        // rebuilt at most once per distinct seconds value.
        if (m_lastSecond == now.Seconds) return;

        // Shows the two largest units. 1 day 2 hours 5 minutes shows days and hours, 0 days 3
        // hours shows hours and minutes, and anything under an hour shows minutes only.
        if (now.Days != 0) m_LabTime.text = now.Days + Utils.Day + now.Hours + Utils.Hour;
        else if (now.Hours != 0) m_LabTime.text = now.Hours + Utils.Hour + now.Minutes + Utils.Minute;
        else m_LabTime.text = now.Minutes + Utils.Minute;
        m_lastSecond = now.Seconds;
    }
}
