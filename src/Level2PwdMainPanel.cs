/*
 * Drives the Level2Pwd main screen. It picks one of three layouts from mission flag 363 and the
 * force-cancel time, fills the explanatory rows from the string dictionary, and opens or closes
 * one sub-panel at a time. Each button handler records the chosen action in m_CurOpenType and then
 * pops the matching sub-panel; the pop callback activates it, and CloseCurOpenPanel and
 * FinishCallBack later hide it, all keyed on that same field. Event_UpdateLevel2PwdPanel triggers
 * InitAllPanel, which rebuilds the layout and closes whichever sub-panel is open. Update runs a
 * countdown while a force-cancel is pending and rebuilds the layout once when it ends.
 */
using System;
using UnityEngine;
using Shark;

public class Level2PwdMainPanel : ComponentBase
{
    /// <summary>
    /// The two content areas: InitPanel shows stage 1 unless a force-cancel is pending, in which
    /// case it shows stage 2.
    /// </summary>
    private GameObject m_Stage_1;
    private GameObject m_Stage_2;
    /// <summary>
    /// Button groups; every InitPanel layout activates exactly one of these three and hides the
    /// other two.
    /// </summary>
    private GameObject m_BtnInfo_1;
    private GameObject m_BtnInfo_2;
    private GameObject m_BtnInfo_3;
    /// <summary>
    /// Countdown text, written only by Update.
    /// </summary>
    private UILabel m_TimeLabel;
    /// <summary>
    /// Button text that InitPanel picks from mission flag 362 in the flag-363-set, no-countdown
    /// layout.
    /// </summary>
    private UILabel m_ButtonLabel;


    /// <summary>
    /// Sub-panels attached to attribute objects 7–11 in SetAttributes; each is shown and hidden
    /// through SetRootObjActive.
    /// </summary>
    private Level2PwdSetUpPanel m_Level2PwdSetUpPanel;
    private Level2PwdUnLock m_Level2PwdUnLockPanel;
    private Level2PwdChangePwdPanel m_Level2PwdChangePwdPanel;
    private Level2PwdClearPwd m_Level2PwdClearPwdPanel;
    private Level2PwdForceLock2Panel m_Level2PwdForceLock_2Panel;

    /// <summary>
    /// Rows filled per stage: stage 1 uses ids 1669411–1669415 and stage 2 uses 1669416–1669419;
    /// any further LabelList children are hidden.
    /// </summary>
    private const int Stage1LabelMax = 5;
    private const int Stage2LabelMax = 4;

    /// <summary>
    /// Action the user last picked; it decides which panel PopUiAnimationCallBack shows and which
    /// one CloseCurOpenPanel and FinishCallBack hide.
    /// </summary>
    private Level2PwdType m_CurOpenType;

    /// <summary>
    /// True while Update is showing a countdown, so the layout is rebuilt once when the countdown
    /// stops rather than on every tick.
    /// </summary>
    private bool bMark = false;

    /// <summary>
    /// Minutes component last written to m_TimeLabel; the starting value of -1 forces the first
    /// countdown write.
    /// </summary>
    private int nTime1 = -1;

    /// <summary>
    /// Sub-panel object chosen by the last CloseCurOpenPanel call, or null when the current action
    /// has no panel.
    /// </summary>
    private GameObject m_CurOpenWindow = null;

    /// <summary>
    /// Attributes are bound before InitPanel because InitPanel uses the stages and labels; OnEnable
    /// is then called directly to hide every sub-panel and subscribe to the refresh event.
    /// </summary>
    public override void Awake()
    {
        SetAttributes();
        InitPanel();
        bMark = false;
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void Update()
    {
        // The countdown runs only when flag 363 is set and the force-cancel time is still ahead of
        // the server clock, the same test that puts InitPanel into its stage-2 layout.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMissionFlagId_363)
            && GameManager.gameManager.PlayerDataPool.Level2PwdForceCancelTime > ServerTimeHelper.CurServerTime)
        {
            // The stored time is multiplied by 10000 to get DateTime ticks of 100 ns, so it is
            // treated as milliseconds; for example, 1000 becomes 10 000 000 ticks, one second.
            DateTime TargetTime = new DateTime(GameManager.gameManager.PlayerDataPool.Level2PwdForceCancelTime * 10000);
            DateTime ComparTime = ServerTimeHelper.GetCurDateTime();
            bMark = true;
            TimeSpan Span = TargetTime - ComparTime;

            // Span.Minutes is the 0–59 component, not the total, so the label is rewritten
            // whenever that component changes, including the step from 0 to 59 when the span drops
            // below an hour.
            if (nTime1 != Span.Minutes)
            {
                nTime1 = Span.Minutes;
                // From one hour up the label shows whole hours rounded up, otherwise minutes
                // rounded up: 2 h 10 min (2.17 h) shows 3, and 45.5 min shows 46.
                if (Span.TotalHours >= 1)
                {
                    m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1669420, Math.Ceiling(Span.TotalHours));
                }
                else
                {
                    m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1669421, Math.Ceiling(Span.TotalMinutes));
                }
            }
        }
        else
        {
            // The countdown has ended or the flag is cleared, so the layout is rebuilt once to
            // leave stage 2; resetting bMark stops this from repeating every tick.
            if (bMark)
            {
                bMark = false;
                InitPanel();
            }
        }
    }

    /// <summary>
    /// Hides the root of all five sub-panels, so none is visible before a button opens it.
    /// </summary>
    private void SetAllFalse()
    {
        m_Level2PwdSetUpPanel.SetRootObjActive(false);
        m_Level2PwdUnLockPanel.SetRootObjActive(false);
        m_Level2PwdChangePwdPanel.SetRootObjActive(false);
        m_Level2PwdClearPwdPanel.SetRootObjActive(false);
        m_Level2PwdForceLock_2Panel.SetRootObjActive(false);
    }

    public override void OnEnable()
    {
        SetAllFalse();
        // Paired with the unregister in OnDisable, which OnDestroy also calls.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateLevel2PwdPanel,InitAllPanel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateLevel2PwdPanel,InitAllPanel);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void SetAttributes()
    {
        // Indices follow the order of this object's attribute list: 12 game objects (0–6 for
        // stages, button groups and labels, 7–11 for sub-panels) and 6 buttons; a shorter list
        // throws here.
        AttributeList RefParams = GetAttrList();

        m_Stage_1 = RefParams.m_lstGameObj[0];
        m_Stage_2 = RefParams.m_lstGameObj[1];
        m_BtnInfo_1 = RefParams.m_lstGameObj[2];
        m_BtnInfo_2 = RefParams.m_lstGameObj[3];
        m_BtnInfo_3 = RefParams.m_lstGameObj[4];
        m_TimeLabel = RefParams.m_lstGameObj[5].GetComponent<UILabel>();
        m_ButtonLabel = RefParams.m_lstGameObj[6].GetComponent<UILabel>();
        
        m_Level2PwdSetUpPanel = CheckAndAddComp<Level2PwdSetUpPanel>(
            RefParams.m_lstGameObj[7],
            true);

        m_Level2PwdUnLockPanel = CheckAndAddComp<Level2PwdUnLock>(
            RefParams.m_lstGameObj[8],
            true);

        m_Level2PwdChangePwdPanel = CheckAndAddComp<Level2PwdChangePwdPanel>(
            RefParams.m_lstGameObj[9],
            true);

        m_Level2PwdClearPwdPanel = CheckAndAddComp<Level2PwdClearPwd>(
            RefParams.m_lstGameObj[10],
            true);

        m_Level2PwdForceLock_2Panel = CheckAndAddComp<Level2PwdForceLock2Panel>(
            RefParams.m_lstGameObj[11],
            true);

        // The button-index-to-handler mapping must match the attribute list order; each handler
        // stores its action in m_CurOpenType.
        RefParams.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickCancelForceUnLock));
        RefParams.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickSetPwd));
        RefParams.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickUnLock));
        RefParams.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickForceUnLock));
        RefParams.m_lstUIButton[4].onClick.Add(new EventDelegate(OnClickChangePwd));
        RefParams.m_lstUIButton[5].onClick.Add(new EventDelegate(OnClickClearPwd));
    }

    /// <summary>
    /// Handler for Event_UpdateLevel2PwdPanel; the layout is rebuilt first, so the screen behind
    /// the sub-panel is already current when its close animation plays.
    /// </summary>
    private void InitAllPanel()
    {
        InitPanel();
        CloseCurOpenPanel();
    }

    private void CloseCurOpenPanel()
    {
        // OpenDefaultPanel, CancelForceLock and any other type have no sub-panel here, so nothing
        // is closed for them.
        switch (m_CurOpenType)
        {
            case Level2PwdType.Set4PasswordAndQuestion:
                m_CurOpenWindow = m_Level2PwdSetUpPanel.gameObject;
                break;
            case Level2PwdType.Operate4PasswordAndAnswer:
                m_CurOpenWindow = m_Level2PwdUnLockPanel.gameObject;
                break;
            case Level2PwdType.Operate4PasswordAndCompareQuestion:
                m_CurOpenWindow = m_Level2PwdChangePwdPanel.gameObject;
                break;
            case Level2PwdType.ClearPassword:
                m_CurOpenWindow = m_Level2PwdClearPwdPanel.gameObject;
                break;
            case Level2PwdType.ForceLock:
                m_CurOpenWindow = m_Level2PwdForceLock_2Panel.gameObject;
                break;
            default:
                m_CurOpenWindow = null;
                break;
        }

        if (m_CurOpenWindow != null)
        {
            // FinishCallBack runs when the close animation completes and hides the panel's root.
            UIAnimationUtil.CommonCloseUI(m_CurOpenWindow, null, null, true, new EventDelegate.Callback(FinishCallBack));
        }
    }

    private void FinishCallBack()
    {
        // Reads m_CurOpenType when the animation finishes, not when the close started, so it hides
        // whichever panel matches the type at that moment.
        switch (m_CurOpenType)
        {
            case Level2PwdType.Set4PasswordAndQuestion:
                m_Level2PwdSetUpPanel.SetRootObjActive(false);
                break;
            case Level2PwdType.Operate4PasswordAndAnswer:
                m_Level2PwdUnLockPanel.SetRootObjActive(false);
                break;
            case Level2PwdType.Operate4PasswordAndCompareQuestion:
                m_Level2PwdChangePwdPanel.SetRootObjActive(false);
                break;
            case Level2PwdType.ClearPassword:
                m_Level2PwdClearPwdPanel.SetRootObjActive(false);
                break;
            case Level2PwdType.ForceLock:
                m_Level2PwdForceLock_2Panel.SetRootObjActive(false);
                break;
        }
    }

    /// <summary>
    /// Chooses one of three layouts. With flag 363 unset it shows stage 1 and button group 2. With
    /// the flag set and the force-cancel time at or before the server time it shows stage 1 and
    /// group 1. Otherwise it shows stage 2 and group 3 while Update runs the countdown.
    /// SetAttributes must have run first.
    /// </summary>
    public void InitPanel()
    {
        Transform LabelParent_1 = m_Stage_1.transform;
        Transform LabelParent_2 = m_Stage_2.transform;

        // Each stage needs a LabelList child that holds a UITable and has at least 5 (stage 1) or
        // 4 (stage 2) children, or GetChild and the Reposition calls at the end fail.
        Transform Label_1 = LabelParent_1.Find("LabelList");
        Transform Label_2 = LabelParent_2.Find("LabelList");
            
        if (!GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMissionFlagId_363))
        {
            m_Stage_1.SetActive(true);
            m_Stage_2.SetActive(false);
            m_BtnInfo_1.SetActive(false);
            m_BtnInfo_2.SetActive(true);
            m_BtnInfo_3.SetActive(false);
            
            LabelParent_1.Find("LabelTop/Label1").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1669320);
            LabelParent_1.Find("LabelTop/Label2").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1669321);

            // Row i shows dictionary id 1669411 + i, so rows 0–4 use 1669411–1669415; a row whose
            // id has no table entry is hidden.
            for (int iIndex = 0; iIndex < Stage1LabelMax; iIndex++)
            {
                Tab_StrDictionary Dic = DataInstance<Tab_StrDictionary>.Instance.GetDataById(1669411 + iIndex);
                Transform Temp = Label_1.GetChild(iIndex);
                if (Dic != null)
                {
                    Temp.GetComponent<UILabel>().text = Dic.StrDictionary;
                    Temp.gameObject.SetActive(true);
                }
                else
                {
                    Temp.gameObject.SetActive(false);
                }
                // The text is set again from GetClientDictionaryString for every row, but the
                // row's visibility still follows the table lookup above.
                Temp.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1669411 + iIndex);
            }

            // Children past the fixed count are hidden, so only the first five rows can show.
            for (int iIndex = Stage1LabelMax; iIndex < Label_1.childCount; iIndex++)
            {
                Label_1.GetChild(iIndex).gameObject.SetActive(false);
            }
        }
        else
        {
            // Flag 363 is set and no force-cancel is pending, because its time is at or before the
            // server clock.
            if (GameManager.gameManager.PlayerDataPool.Level2PwdForceCancelTime <= ServerTimeHelper.CurServerTime)
            {
                m_Stage_1.SetActive(true);
                m_Stage_2.SetActive(false);
                m_BtnInfo_1.SetActive(true);
                m_BtnInfo_2.SetActive(false);
                m_BtnInfo_3.SetActive(false);

                LabelParent_1.Find("LabelTop/Label1").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1669319);
                LabelParent_1.Find("LabelTop/Label2").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1669321);

                for (int iIndex = 0; iIndex < Stage1LabelMax; iIndex++)
                {
                    Tab_StrDictionary Dic = DataInstance<Tab_StrDictionary>.Instance.GetDataById(1669411 + iIndex);
                    Transform Temp = Label_1.GetChild(iIndex);
                    if (Dic != null)
                    {
                        Temp.GetComponent<UILabel>().text = Dic.StrDictionary;
                        Temp.gameObject.SetActive(true);
                    }
                    else
                    {
                        Temp.gameObject.SetActive(false);
                    }
                }

                for (int iIndex = Stage1LabelMax; iIndex < Label_1.childCount; iIndex++)
                {
                    Label_1.GetChild(iIndex).gameObject.SetActive(false);
                }

                // Flag 362 is the same flag OnClickUnLock uses to choose between opening the
                // unlock panel and sending a server request.
                if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMissionFlagId_362))
                {
                    m_ButtonLabel.text = StrDictionary.GetClientDictionaryString(1669341);
                }
                else
                {
                    m_ButtonLabel.text = StrDictionary.GetClientDictionaryString(1669342);
                }
            }
            else
            {
                // A force-cancel is pending: stage 2 shows its own four rows, and Update fills
                // m_TimeLabel.
                m_Stage_1.SetActive(false);
                m_Stage_2.SetActive(true);
                m_BtnInfo_1.SetActive(false);
                m_BtnInfo_2.SetActive(false);
                m_BtnInfo_3.SetActive(true);

                LabelParent_2.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1669322);

                for (int iIndex = 0; iIndex < Stage2LabelMax; iIndex++)
                {
                    // Stage-2 rows use ids 1669416 + i, which is 1669416–1669419, continuing after
                    // stage 1's range.
                    Tab_StrDictionary Dic = DataInstance<Tab_StrDictionary>.Instance.GetDataById(1669416 + iIndex);
                    Transform Temp = Label_2.GetChild(iIndex);
                    if (Dic != null)
                    {
                        Temp.GetComponent<UILabel>().text = Dic.StrDictionary;
                        Temp.gameObject.SetActive(true);
                    }
                    else
                    {
                        Temp.gameObject.SetActive(false);
                    }
                }

                for (int iIndex = Stage2LabelMax; iIndex < Label_2.childCount; iIndex++)
                {
                    Label_2.GetChild(iIndex).gameObject.SetActive(false);
                }
            }
        }

        // Both tables are repositioned whichever stage is active, because row visibility may have
        // changed in either.
        Label_1.GetComponent<UITable>().Reposition();
        Label_2.GetComponent<UITable>().Reposition();
    }

    public void OnClickChangePwd()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // m_CurOpenType is set before the pop animation starts because PopUiAnimationCallBack
        // reads it to decide which panel to activate.
        m_CurOpenType = Level2PwdType.Operate4PasswordAndCompareQuestion;
        UIAnimationUtil.AddPopUIAnimation(2, m_Level2PwdChangePwdPanel.gameObject, true, new EventDelegate.Callback(PopUiAnimationCallBack));
    }

    public void OnClickClearPwd()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        m_CurOpenType = Level2PwdType.ClearPassword;
        UIAnimationUtil.AddPopUIAnimation(2, m_Level2PwdClearPwdPanel.gameObject, true, new EventDelegate.Callback(PopUiAnimationCallBack));
    }

    public void OnClickSetPwd()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        m_CurOpenType = Level2PwdType.Set4PasswordAndQuestion;
        UIAnimationUtil.AddPopUIAnimation(2, m_Level2PwdSetUpPanel.gameObject, true, new EventDelegate.Callback(PopUiAnimationCallBack));
    }

    public void OnClickUnLock()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // With flag 362 set the unlock panel opens; otherwise no panel opens and a request is sent
        // with type OpenDefaultPanel and an empty string, leaving m_CurOpenType on a value for
        // which a later refresh closes nothing.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMissionFlagId_362))
        {
            m_CurOpenType = Level2PwdType.Operate4PasswordAndAnswer;
            UIAnimationUtil.AddPopUIAnimation(2, m_Level2PwdUnLockPanel.gameObject, true, new EventDelegate.Callback(PopUiAnimationCallBack));
        }
        else
        {
            m_CurOpenType = Level2PwdType.OpenDefaultPanel;
            CG_SetLevel2Pwd_Ask msg = new CG_SetLevel2Pwd_Ask();
            msg.Level2PwdType = (int)Level2PwdType.OpenDefaultPanel;
            msg.strParam_1 = "";
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    public void OnClickForceUnLock()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        m_CurOpenType = Level2PwdType.ForceLock;
        UIAnimationUtil.AddPopUIAnimation(2, m_Level2PwdForceLock_2Panel.gameObject, true, new EventDelegate.Callback(PopUiAnimationCallBack));
    }

    /// <summary>
    /// Runs after the pop animation and activates the root of the panel for m_CurOpenType; types
    /// without a panel are ignored.
    /// </summary>
    private void PopUiAnimationCallBack()
    {
        switch (m_CurOpenType)
        {
            case Level2PwdType.Set4PasswordAndQuestion:
                m_Level2PwdSetUpPanel.SetRootObjActive(true);
                break;
            case Level2PwdType.Operate4PasswordAndAnswer:
                m_Level2PwdUnLockPanel.SetRootObjActive(true);
                break;
            case Level2PwdType.Operate4PasswordAndCompareQuestion:
                m_Level2PwdChangePwdPanel.SetRootObjActive(true);
                break;
            case Level2PwdType.ClearPassword:
                m_Level2PwdClearPwdPanel.SetRootObjActive(true);
                break;
            case Level2PwdType.ForceLock:
                m_Level2PwdForceLock_2Panel.SetRootObjActive(true);
                break;
        }
    }

    /// <summary>
    /// Opens no panel: it sends a CancelForceLock request with only the type set, and the recorded
    /// type makes CloseCurOpenPanel skip closing on the next refresh.
    /// </summary>
    public void OnClickCancelForceUnLock()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        m_CurOpenType = Level2PwdType.CancelForceLock;
        CG_SetLevel2Pwd_Ask msg = new CG_SetLevel2Pwd_Ask();
        msg.Level2PwdType = (int)Level2PwdType.CancelForceLock;
        NetworkSystem.Instance.SendMessage(msg);
    }
}
