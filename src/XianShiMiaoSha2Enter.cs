/*
 * Drives an entry button for the limited sale: whether it is visible, a countdown tip, and a red
 * dot. UpdateEnterInfo recomputes visibility right away on show, on loading start and on currency
 * changes. Item-add and mission-change events only record a timestamp, and Update runs
 * RealUpdateEnterInfo or RealCheckRedPoint on a later frame, so events that arrive before that run
 * do not schedule it again. SetTimeInfo runs about ten times a second while m_ShowTips is set;
 * once the sale ends, it hides the root unless some qualifying gift is still unbought. Clicking
 * the button opens the XianShiMiaoSha2 panel.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Shark;
using UnityEngine;
public class XianShiMiaoSha2Enter : ComponentBase
{
    private GameObject m_Root;

    /// <summary>
    /// Earliest Time.time at which Update calls SetTimeInfo again.
    /// </summary>
    private float nextSetTime = 0f;
    /// <summary>
    /// Set by SetTimeInfo after the end time: true while at least one qualifying gift still has its
    /// buy bit unset.
    /// </summary>
    private bool isShow = false;
    /// <summary>
    /// A value above 0 means RealUpdateEnterInfo is pending; it is reset to -1 when that method
    /// runs.
    /// </summary>
    private float nextUpdateTime = 0f;
    /// <summary>
    /// Same pending flag as nextUpdateTime, but for RealCheckRedPoint.
    /// </summary>
    private float nextUpdateTime2 = 0f;

    private GameObject m_EffectRoot;

    private UILabel m_TipsLeftTime;
    private GameObject m_TipsTip;
    private GameObject m_redPoint;

    /// <summary>
    /// Result of the last visibility check in an allowed scene; SetTimeInfo does nothing while it
    /// is false.
    /// </summary>
    private bool m_ShowTips;
    private void InitVariables()
    {
        m_ShowTips = false;
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> lstGameObj = attrList.m_lstGameObj;
        List<UIButton> lstUIButton = attrList.m_lstUIButton;
        m_Root = lstGameObj[0];
        m_EffectRoot = lstGameObj[2];
        // Creates the effect under m_EffectRoot once, during setup.
        EffectManager.Instance.CreateEffect(6008, m_EffectRoot);
        m_TipsLeftTime = lstGameObj[3].GetComponent<UILabel>();
        m_TipsTip = lstGameObj[4];
        m_TipsTip.SetActive(value: false);
        m_redPoint = lstGameObj[5];
        // The tip and red dot start hidden; RealCheckRedPoint later sets the red dot from gift
        // state.
        m_redPoint.SetActive(value: false);
        lstUIButton[0].onClick.Add(new EventDelegate(OnOpenBtnClick));
    }

    public override void Awake()
    {
        InitVariables();
        InitInspector();
        OnEnable();
        Start();
    }

    private void Start()
    {
        OnShow();
    }

    /// <summary>
    /// Each registration here is undone in OnDisable, which OnDestroy also calls.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_LoadingBegin, UpdateEnterInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateYuanBao, UpdateEnterInfo);
        CEventManager.Instance.RegisterEvent<CItem>(EEventType.Event_AddItem, UpdateEnterInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_MissionChange, CheckRedPoint);
    }

    public override void Update()
    {
        // Throttles countdown updates to about one per 0.1 seconds of game time.
        if (Time.time > nextSetTime)
        {
            SetTimeInfo();
            nextSetTime = Time.time + 0.1f;

        }

        // A pending refresh runs on the first frame where Time.time exceeds the stored stamp, so
        // it always runs later than the event that set it.
        if (nextUpdateTime > 0f && Time.time > nextUpdateTime)
        {
            RealUpdateEnterInfo();
        }

        if (nextUpdateTime2 > 0f && Time.time > nextUpdateTime2)
        {
            RealCheckRedPoint();
        }
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_LoadingBegin, UpdateEnterInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateYuanBao, UpdateEnterInfo);
        CEventManager.Instance.UnRegisterEvent<CItem>(EEventType.Event_AddItem, UpdateEnterInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MissionChange, CheckRedPoint);
    }

    private void Dispose()
    {
    }

    public override void OnDestroy()
    {
        Dispose();
        OnDisable();
    }

    public void OnShow()
    {
        UpdateEnterInfo();
    }

    public void OnHide()
    {
    }

    /// <summary>
    /// After the end time, m_ShowTips is cleared so later calls stop, and the gifts are scanned. A
    /// gift qualifies when RmbId &gt; 0, its Tab_RMB row exists and that row's mission value is
    /// above 0. If any qualifying gift has its MDIndex bit clear in the buy mask, the root stays
    /// visible with a fixed string. For example, MDIndex 2 with mask 0b011 leaves bit value 4
    /// clear, so it counts.
    /// </summary>
    private void SetTimeInfo()
    {
        if (m_ShowTips)
        {
            DateTime time = TimeCheckHelp.GetTime(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_XianShiMiaoSaEndTime));
            DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
            if (curDateTime > time)
            {
                m_ShowTips = false;
                isShow = false;
                List<Tab_ChongJiGift> listData = DataInstance<Tab_ChongJiGift>.Instance.ListData;
                for (int i = 0; i < listData.Count; i++)
                {
                    if (listData[i].RmbId > 0)
                    {
                        Tab_RMB tab_RMB = DataInstance<Tab_RMB>.Instance.GetDataById(listData[i].RmbId);
                        if (tab_RMB != null)
                        {
                            int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tab_RMB.MDId);
                            if (missionDataById <= 0)
                            {
                                continue;
                            }
                            if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_XianShiMiaoSaBuy) & (1 << listData[i].MDIndex)) == 0)
                            {
                                isShow = true;
                                UIManager.SetLabel(m_TipsLeftTime, StrDictionary.GetClientDictionaryString(30001203));
                            }
                        }
                    }
                }
                if (!isShow)
                {
                    // The root is hidden only when no qualifying gift is left unbought.
                    m_Root.SetActive(value: false);
                }
                return;
            }
            // Same countdown format as in XianShiMiaoSha2, with a color tag prefix.
            TimeSpan timeSpan = time - curDateTime;
            StringBuilder stringBuilder = MyStrBuilder.Get();
            stringBuilder.Append("[F93F4C]");
            if (timeSpan.Hours != 0)
            {
                stringBuilder.Append(timeSpan.Hours);
                stringBuilder.Append(":");
            }
            stringBuilder.Append(timeSpan.Minutes.ToString("D2"));
            stringBuilder.Append(":");
            stringBuilder.Append(timeSpan.Seconds.ToString("D2"));
            stringBuilder.Append(".");
            stringBuilder.Append((timeSpan.Milliseconds / 10).ToString("D2"));
            string tipsStr = stringBuilder.ToString();
            MyStrBuilder.Recycle(stringBuilder);
            UIManager.SetLabel(m_TipsLeftTime, tipsStr);
        }
    }

    /// <summary>
    /// Returns false if function 607 has no row or its bit is not set in FunctionOpen. Before the
    /// end time, it returns true unless some qualifying gift (RmbId &gt; 0, Tab_RMB row present,
    /// mission value at MDId above 0) already has its buy bit set. After the end time, it returns
    /// true only within two days and only if some qualifying gift is unbought. An empty gift list
    /// gives true before the end and false after it.
    /// </summary>
    public static bool CheckEnterCondition()
    {
        Tab_FunctionBase dataById = DataInstance<Tab_FunctionBase>.Instance.GetDataById(607);
        if (dataById == null)
        {
            return false;
        }
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, dataById.ID))
        {
            return false;
        }
        DateTime time = TimeCheckHelp.GetTime(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_XianShiMiaoSaEndTime));
        DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
        if (curDateTime > time)
        {
            // Grace window: an end at 12:00 on day 1 keeps this branch open until 12:00 on day 3.
            DateTime dateTime = time.AddDays(2.0);
            if (curDateTime > dateTime)
            {
                return false;
            }
            List<Tab_ChongJiGift> listData = DataInstance<Tab_ChongJiGift>.Instance.ListData;
            for (int i = 0; i < listData.Count; i++)
            {
                if (listData[i].RmbId > 0)
                {
                    Tab_RMB tab_RMB = DataInstance<Tab_RMB>.Instance.GetDataById(listData[i].RmbId);
                    if (tab_RMB != null)
                    {
                        int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tab_RMB.MDId);
                        if (missionDataById <= 0)
                        {
                            continue;
                        }
                        if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_XianShiMiaoSaBuy) & (1 << listData[i].MDIndex)) == 0)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        List<Tab_ChongJiGift> listData2 = DataInstance<Tab_ChongJiGift>.Instance.ListData;
        for (int j = 0; j < listData2.Count; j++)
        {
            if (listData2[j].RmbId > 0)
            {
                Tab_RMB tab_RMB2 = DataInstance<Tab_RMB>.Instance.GetDataById(listData2[j].RmbId);
                if (tab_RMB2 != null)
                {
                    int missionDataById2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tab_RMB2.MDId);
                    if (missionDataById2 <= 0)
                    {
                        continue;
                    }
                    if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_XianShiMiaoSaBuy) & (1 << listData2[j].MDIndex)) != 0)
                    {
                        return false;
                    }
                }
            }
        }
        return true;
    }

    private void UpdateEnterInfo()
    {
        Tab_SceneClass dataById = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
        // Only scene class types 0 and 1 allow the entry; any other type hides it. Like
        // RealUpdateEnterInfo, this reads dataById.Type directly.
        if (dataById.Type == 0 || dataById.Type == 1)
        {
            m_ShowTips = CheckEnterCondition();
            m_Root.SetActive(m_ShowTips);
        }
        else
        {
            m_ShowTips = false;
            m_Root.SetActive(value: false);
        }
        // Only schedules the red-point refresh; RealCheckRedPoint runs from Update on a later
        // frame.
        CheckRedPoint();
    }

    /// <summary>
    /// Item-add handler: it only records the current time if no refresh is pending, and Update does
    /// the actual work.
    /// </summary>
    private void UpdateEnterInfo(CItem vItem)
    {
        if (nextUpdateTime > 0f)
        {
            return;
        }

        nextUpdateTime = Time.time;
    }

    private void RealUpdateEnterInfo()
    {
        // Clears the pending stamp first, so an event arriving after this can schedule another
        // refresh.
        nextUpdateTime = -1f;
        Tab_SceneClass dataById = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
        if (dataById.Type == 0 || dataById.Type == 1)
        {
            m_ShowTips = CheckEnterCondition();
            m_Root.SetActive(m_ShowTips);
        }
        else
        {
            m_ShowTips = false;
            m_Root.SetActive(value: false);
        }
        CheckRedPoint();
    }

    public void OnOpenBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIManager.ShowUI(UIInfo.XianShiMiaoSha2);
    }

    private void CheckRedPoint()
    {
        if (nextUpdateTime2 > 0f)
        {
            return;
        }

        // Defers the red-point check to Update, following the same pending-stamp rule as
        // UpdateEnterInfo(CItem).
        nextUpdateTime2 = Time.time;
    }

    private void RealCheckRedPoint()
    {
        nextUpdateTime2 = -1f;
        bool sp = false;
        // Checks gift rows 1 to 3 and stops at the first one that needs the dot.
        for (int i = 0; i < 3; i++)
        {
            if (SetRedPoint(i))
            {
                sp = true;
                break;
            }
        }
        UIChecker.SetActive(m_redPoint, sp);
    }

    /// <summary>
    /// Reads the gift row with id index+1; a missing row gives false. With RmbId &gt; 0, it needs
    /// an existing Tab_RMB row, that row's mission value above 0, and a clear buy bit at MDIndex.
    /// With RmbId 0 or less, only the clear bit matters. For example, MDIndex 0 with mask 1 gives
    /// false.
    /// </summary>
    private bool SetRedPoint(int index)
    {
        Tab_ChongJiGift dataById = DataInstance<Tab_ChongJiGift>.Instance.GetDataById(index + 1);
        if (dataById == null)
        {
            return false;
        }
        bool result = false;
        int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_XianShiMiaoSaBuy);
        bool num = (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_XianShiMiaoSaBuy) & (1 << dataById.MDIndex)) == 0;
        int num2 = 0;
        if (dataById.RmbId > 0)
        {
            Tab_RMB dataById2 = DataInstance<Tab_RMB>.Instance.GetDataById(dataById.RmbId);
            if (dataById2 != null)
            {
                num2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById2.MDId);
                result = num2 > 0 && num;
            }
        }
        else
        {
            result = num;
        }
        return result;
    }
}
