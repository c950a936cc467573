/*
 * Drives one row of a mission shortcut list: it shows a mission's name, progress text, optional
 * countdown, reward item and hint highlight, and it reacts to clicks. The owning MissionShortCut
 * calls InitShortCutItem to bind a MissionUnit, which sets the item type and then fills the
 * labels, the sprite, the shoe button and the size. Once those are set, CreateTimer starts a
 * repeating timer for countdown rows. SetHighLight later decides which hint to show through the
 * shared MissionHelpItem. Clicks update the global selection and then run path search, accept a
 * mission or open the mission list, depending on the type. A mission-complete event plays a finish
 * effect when the completed id matches the bound unit.
 */
using System;
using System.Collections.Generic;
using Games.Item;
using GfxModule.Missions;
using Shark;
using UnityEngine;

public class MissionShortCutItem : ComponentBase
{
    private int m_nLastClickMissId = -1;


    private UILabel nameLabel;

    private UILabel descLabel;

    private GameObject m_HighLightEffect;

    private GameObject m_ShoeBtn;

    private GameObject m_MissionInfos;

    public Transform m_Pos;

    private GameObject m_Group;

    private UIWidget m_GroupWidget;

    private GameObject m_EffectParent;

    private UISprite m_MissionTypeSprite;

    private GameObject m_effectOnClick;

    private GameObject m_effectOnFinish;

    private GameObject m_EffectObj;

    private UIButton m_MissionBtn;

    private MissionUnit m_MissionUnit;

    private MissionShortCut m_MissionShortCut;

    private UISprite m_BgSprite;

    private UIWidget m_Bg1;

    private UIWidget m_Widget;

    private Animator m_Animator;

    private bool m_bIsNeedTimeRecord = false;

    /// <summary>
    /// Time limit taken from a failed-condition row and passed to GetTimeSpabSub as the interval.
    /// It starts at -1, and 0 means the bound mission has no countdown.
    /// </summary>
    private float m_fTime = -1;

    /// <summary>
    /// Period of the countdown timer, and also the throttle step used by UpdateMissionTime.
    /// </summary>
    private float m_fLabelIntervalTime = 0.5f;

    /// <summary>
    /// Position of this row in the list. Only rows with index below 3 push hints into the shared
    /// help item.
    /// </summary>
    private int m_nIndex;

    private UIItemCtrl m_ItemCtrl;

    /// <summary>
    /// Value computed once in Awake and passed to UIItemCtrl.ChangeItem for the reward display.
    /// </summary>
    private int m_BitNum;

    private string m_strMissionTime;
    private string m_strMissionDesc;

    /// <summary>
    /// Id of the countdown timer in TimerManager; -1 means no timer is held.
    /// </summary>
    private int timerID = -1;

    private EItemType m_eItemType = EItemType.Type_Common;

    /// <summary>
    /// Mission whose hint was last shown by this row. ClickHLMission receives it when the
    /// highlighted row is clicked.
    /// </summary>
    private int nHLMissionId = -1;

    public MissionUnit MissionUnit =>m_MissionUnit;

    public int HLMissionId => nHLMissionId;

    public EItemType ItemType => m_eItemType;

    public override void Awake()
    {
        // The UI references come from the attribute list by fixed index, so the prefab's list
        // order must match these indices.
        var tAttrList = GetAttrList();
        m_Widget = gameObject.GetComponent<UIWidget>();
        nameLabel = tAttrList.m_lstLabel[0];
        descLabel = tAttrList.m_lstLabel[1];
        m_MissionTypeSprite = tAttrList.m_lstSprite[0];
        m_BgSprite = tAttrList.m_lstSprite[1];
        m_HighLightEffect = tAttrList.m_lstGameObj[0];
        m_ShoeBtn = tAttrList.m_lstGameObj[1];
        m_MissionInfos = tAttrList.m_lstGameObj[2];
        m_Pos = tAttrList.m_lstGameObj[3].transform;
        m_Group = tAttrList.m_lstGameObj[4];
        m_GroupWidget = m_Group.GetComponent<UIWidget>();
        m_EffectParent = tAttrList.m_lstGameObj[5];
        m_effectOnClick = tAttrList.m_lstGameObj[6];
        m_effectOnFinish = tAttrList.m_lstGameObj[7];
        m_Bg1 = tAttrList.m_lstGameObj[8].GetComponent<UIWidget>();
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(tAttrList.m_lstGameObj[9]);
        tAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnShoeClick));

        if (m_Group)
        {
            // The click-effect and highlight prefab references are replaced by clones parented
            // under the background widgets. Later code toggles these clones, not the templates.
            // m_effectOnFinish stays a template and is cloned lazily in OnMissionComplete.
            m_effectOnClick = NGUITools.AddChild(m_BgSprite.gameObject, m_effectOnClick, false);
            m_effectOnClick.GetComponent<UIParticleClip>().SetLocalHeight(80);
            m_effectOnClick.SetActive(false);

            m_HighLightEffect = NGUITools.AddChild(m_Bg1.gameObject, m_HighLightEffect, false);
            m_HighLightEffect.GetComponent<UIParticleClip>().SetLocalHeight(80);

            m_Widget = gameObject.GetComponent<UIWidget>();

            m_MissionBtn = m_Group.GetComponent<UIButton>();
            m_MissionBtn.onClick.Add(new EventDelegate(OnMissionItemClick));
        }

        m_Animator = m_ShoeBtn.GetComponent<Animator>();
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(4401);

        // Subscribes to mission completion only after every reference above has been assigned.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_MissionComplete, OnMissionComplete);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_MissionComplete, OnMissionComplete);
    }

    public override void OnDestroy()
    {
        // Unsubscribes and drops any countdown timer, so neither one calls back into a destroyed
        // row.
        OnDisable();
        TimerManager.Inst.RemoveTimer(timerID);
    }

    public void OnMissionComplete(int nMissionId)
    {
        if (m_MissionUnit == null)
        {
            LogModule.DebugLog(" m_MissionUnit is null");
            return;
        }
        // Only the mission bound to this row reacts, and mission 51 shows no effect. The finish
        // effect is cloned once and then reused, and SetEffectDone hides it again 2.1 seconds
        // after being started.
        if (m_MissionUnit.MissionId == nMissionId)
        {
            if (nMissionId == 51)
                return;

            if (m_EffectObj == null)
            {
                m_EffectObj = NGUITools.AddChild(m_EffectParent.gameObject, m_effectOnFinish, false);
            }

            UIChecker.SetActive(m_EffectObj, true);

            RemoveCoroutine(SetEffectDone());
            AddAndProcessCoroutine(SetEffectDone());
        }
    }

    /// <summary>
    /// Chooses which mission in this row gets a hint, and returns its id or -1. vCaches belongs to
    /// the caller: a missing entry is added as true, and an entry that is false suppresses that
    /// mission's persistent hint.
    /// </summary>
    public int SetHighLight(Dictionary<int, bool> vCaches)
    {
        if (!m_HighLightEffect)
            return -1;
        if (MissionUnit == null)
        {
            UIChecker.SetActive(m_HighLightEffect, false);
            return -1;
        }

        // Pooled list; the finally block returns it to the pool even on the early returns inside
        // the loop.
        List<int> vMissionList = MyListPool<int>.Get();
        try
        {
            // Candidates depend on the type. Common uses the unit's own mission, RiChang uses it
            // only while the player is below level 100, and Branch uses every id in m_BranchList.
            if (m_eItemType == EItemType.Type_Common)             vMissionList.Add(MissionUnit.MissionId);
            else if (m_eItemType == EItemType.Type_RiChang)         {

                if(Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.Level < 100)
                vMissionList.Add(MissionUnit.MissionId);
            }
            else
                vMissionList.AddRange(MissionUnit.m_BranchList);

            for (int i = 0; i < vMissionList.Count; i++)
            {
                int nMissionId = vMissionList[i];
                Tab_MissionDictionary TabDicData = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(nMissionId);
                if (TabDicData == null)
                {
                    continue;
                }

                Tab_MissionBase tab_Mission = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
                if (tab_Mission == null)
                {
                    continue;
                }
                //优先处理常驻型的提示
                if (TabDicData.GuideText != -1)
                {
                    if (!vCaches.ContainsKey(nMissionId))
                    {
                        vCaches.Add(nMissionId, true);
                    }

                    if (vCaches[nMissionId])
                    {
                        InitHelpItem(nMissionId);
                        return nMissionId;
                    }
                }

                //再处理公用临时型的提示
                if (m_MissionUnit.CommonTipStrId != -1)
                {
                    InitHelpItem(nMissionId, m_MissionUnit.CommonTipStrId);
                    m_MissionUnit.CommonTipStrId = -1;
                    return nMissionId;
                }
            }

            // No candidate produced a hint, so the highlight is switched off.
            UIChecker.SetActive(m_HighLightEffect, false);

            return -1;
        }
        finally
        {
            MyListPool<int>.Recycle(vMissionList);
        }
    }

    /// <summary>
    /// Turns the highlight on and records the hinted mission. Only the first three rows also
    /// initialise the shared help item, whose state comes from MissionType: 0 gives SubMissionDict
    /// and any other value gives MainMissionDict.
    /// </summary>
    void InitHelpItem(int nMissionId, int nCommonTipStrId = -1)
    {
        if (!m_HighLightEffect.activeInHierarchy)
            UIChecker.SetActive(m_HighLightEffect, true);

        nHLMissionId = nMissionId;

        if (m_nIndex < 3)
        {
            Tab_MissionDictionary TabDicData = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(nMissionId);
            Tab_MissionBase tab_Mission = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
            MissionHelpItem.EHelpState eHelpState = MissionHelpItem.EHelpState.SubMissionDict;
            if (tab_Mission != null)
            {
                eHelpState = tab_Mission.MissionType == 0 ? MissionHelpItem.EHelpState.SubMissionDict : MissionHelpItem.EHelpState.MainMissionDict;
            }

            if (TabDicData != null)
            {
                //处理一些临时性的公共提示
                if (nCommonTipStrId != -1)
                {
                    m_MissionShortCut.m_MissionHelpItem.Init(this, eHelpState, nCommonTipStrId);
                    return;
                }

                if (TabDicData.GuideText != -1)
                {
                    // A GuideText of -2 switches the help item to the Arrow state, and other
                    // values keep the type-based state.
                    eHelpState = TabDicData.GuideText == -2 ? MissionHelpItem.EHelpState.Arrow : eHelpState;
                    m_MissionShortCut.m_MissionHelpItem.Init(this, eHelpState, TabDicData.GuideText);
                }
            }
        }
    }

    void UpdateWidgetSize()
    {
        if (m_Widget && m_BgSprite && m_Widget.height != m_BgSprite.height && m_BgSprite.transform.localScale == Vector3.one)
        {
            m_Widget.height = m_BgSprite.height;
        }
    }

    void UpdateSize()
    {
        // The row height is the sum of both labels plus 14; for example 30 + 48 + 14 = 92. All
        // four widgets get the same height so the background, the button area and the row stay
        // aligned.
        var height = nameLabel.height + descLabel.height + 14;

        m_BgSprite.height = height;
        m_GroupWidget.height = height;
        m_Bg1.height = height;
        m_Widget.height = height;
    }

    /// <summary>
    /// Binds a mission unit and rebuilds the whole row. A null unit leaves the row unchanged.
    /// </summary>
    public void InitShortCutItem(MissionShortCut vMissionShortCut, MissionUnit vUnit, int nIndex)
    {
        if (vUnit == null)
            return;
        
        UIChecker.SetActive(m_HighLightEffect, false);
        m_nIndex = nIndex;
        SetSelect(vUnit.Select);
        m_MissionShortCut = vMissionShortCut;
        m_MissionUnit = vUnit;
        int nSubMissionCnt = 0;
        // Branch ids from 40001 to 40020 are not counted. With no counted branches the row is
        // Common, otherwise it is Branch.
        for (int i = 0; i < vUnit.m_BranchList.Count; ++i)
        {
            if (vUnit.m_BranchList[i] >= 40001 && vUnit.m_BranchList[i] <= 40020)
            {
                continue;
            }
            nSubMissionCnt++;
        }
        m_eItemType = (nSubMissionCnt == 0) ? EItemType.Type_Common : EItemType.Type_Branch;

        Tab_MissionDictionary TabDicData = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(vUnit.MissionId);
        Tab_MissionBase tab_Mission = DataInstance<Tab_MissionBase>.Instance.GetDataById(vUnit.MissionId);
        if (tab_Mission != null)
        {
            // A mission whose SubId is 19 becomes RiChang, whatever its branch count.
            if (tab_Mission.SubId == 19)
            {
                m_eItemType = EItemType.Type_RiChang;
            }
        }

        if (m_eItemType == EItemType.Type_Branch)
        {
            // Branch rows use a fixed sprite and fixed texts that show the counted branch number,
            // with no shoe button and no reward.
            string strSpriteName = "MS_T" + 1;
            m_MissionTypeSprite.spriteName = strSpriteName;

            nameLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11423);
            descLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11424, nSubMissionCnt);

            SetShoeActive(false);
            SetMissionItem(tab_Mission, false);
        }
        else
        {
            // Non-branch rows need both table rows. Returning here also skips UpdateSize and
            // CreateTimer.
            if (TabDicData == null)
            {
                return;
            }

            if (tab_Mission == null)
            {
                return;
            }

            SetMissionItem(tab_Mission);
            // Missions 11101 to 11108 use sprite MS_T3. Otherwise the sprite name is built from
            // MissionType, so for example type 2 gives "MS_T2".
            if (vUnit.MissionId >= 11101 && vUnit.MissionId <= 11108)
            {
                m_MissionTypeSprite.spriteName = "MS_T3";
            }
            else
            {
                string strSpriteName = "MS_T" + tab_Mission.MissionType;
                m_MissionTypeSprite.spriteName = strSpriteName;
            }

            //任务名
            m_strMissionTime = string.Empty;
            switch (vUnit.State)
            {
                case EMission_State.eMS_WaitedAccept:
                    nameLabel.text = GetMissionName(TabDicData);
                    if (m_eItemType == EItemType.Type_RiChang)
                    {
                        m_strMissionDesc = StrDictionary.GetClientDictionaryString(11416);
                    }
                    else {
                        m_strMissionDesc = StrDictionary.GetClientDictionaryString(11402);
                    }
                    

                    break;
                case EMission_State.eMS_WaitedFinished:
                    nameLabel.text = GetMissionName(TabDicData);
                    m_strMissionDesc = GameManager.gameManager.MissionManager.GetMissionFollowFormatTxt(vUnit);

                    InitMissionTime(vUnit.MissionId);
                    m_fLabelIntervalTime = 0.5f;
                    UpdateMissionTime();

                    break;
                case EMission_State.eMS_ErrorState:
                    nameLabel.text = GetMissionName(TabDicData);
                    m_strMissionDesc = GameManager.gameManager.MissionManager.GetMissionFollowFormatTxt(vUnit);

                    InitMissionTime(vUnit.MissionId);
                    m_fLabelIntervalTime = 0.5f;
                    UpdateMissionTime();

                    break;
                case EMission_State.eMS_Finished:
                    nameLabel.text = GetMissionName(TabDicData);
                    m_strMissionDesc = StrDictionary.GetClientDictionaryString(11407);
                    break;
            }
            // The description is wrapped in the [FBFFFF] colour tag, followed by any countdown
            // text.
            string strDesc = MyStrBuilder.ToStrRecycle(MyStrBuilder.Get().Append("[FBFFFF]").Append(m_strMissionDesc).Append(m_strMissionTime));
            descLabel.text = strDesc;

            //任务寻路，刷新
            if (m_ShoeBtn)
            {
                // The shoe button is hidden for a last-round mission and for a RiChang mission
                // that is still waiting to be accepted. In other cases the table's IsCanUseShoe
                // flag decides.
                if (GameManager.gameManager.MissionManager.IsLastRoundMission(vUnit.MissionId))
                {
                    SetShoeActive(false);
                }
                else
                {
                    if(m_eItemType == EItemType.Type_RiChang  && vUnit.State == EMission_State.eMS_WaitedAccept)
                        SetShoeActive(false);
                    else
                        SetShoeActive(tab_Mission.IsCanUseShoe);
                }
            }
        }

        UpdateSize();

        CreateTimer();

    }

    /// <summary>
    /// Finds a time limit for a mission that has a recorded start time and writes the remaining
    /// time into the description. m_fTime is reset to 0 first, so a mission without a limit, or one
    /// in the error state, shows no countdown.
    /// </summary>
    private void InitMissionTime(int nMissionId)
    {
        string strMissionTime = string.Empty;
        Tab_MissionBase tabMission = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
        if( tabMission == null) { return;}
        //任务初始化时间
        long MissionStartTime = GetMissionStartTime(nMissionId);
        m_fTime = 0;
        if (MissionStartTime > 0)
        {
            Tab_MissionFailedBase FailedBase = DataInstance<Tab_MissionFailedBase>.Instance.GetDataById(tabMission.FailedID);
            if (FailedBase != null &&  MissionUnit.State != EMission_State.eMS_ErrorState)
            {
                // The list ends at the first -1. Each condition of Type 1 supplies its
                // ParamList[0] as the limit, so the last such condition wins.
                for (int i = 0; i < FailedBase.FailedIDList.Count; ++i)
                {
                    int failedID = FailedBase.FailedIDList[i];
                    if (failedID == -1)
                        break;
                    Tab_MissionFailedCondition FailedCondition = DataInstance<Tab_MissionFailedCondition>.Instance.GetDataById(failedID);
                    if (FailedCondition != null)
                    {
                        if (FailedCondition.Type == 1)
                        {
                            m_fTime = FailedCondition.ParamList[0];
                        }
                    }
                    else
                    {
                        OutLog.Log(OutLogType.NONE, "Tab_MissionFailedCondition data is null");
                    }
                }
            }

            if (m_fTime > 0)
            {
                m_bIsNeedTimeRecord = true;
                long lTimeSpan = GetTimeSpabSub(nMissionId, (int)m_fTime);
                strMissionTime = GetTimeSpanText(lTimeSpan);
                m_strMissionTime = strMissionTime;
                // Writes the description without the colour prefix. The callers shown then rewrite
                // descLabel with the prefixed text.
                descLabel.text = m_strMissionDesc + m_strMissionTime;
            }
        }
    }

    private string GetNameColor(int nMissionId)
    {
        var tMission = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
        // Tag colours are indexed by MissionType. Types outside 0 to 4 fall back to white.
        string[] sNameClr = {
                "[FFD376]", //主线
                "[90D4FF]", //支线
                "[46fff0]", //限时
                "[34BA45]", //日常
                "[F475FF]"  //活动
            };
        string sColor = "[FFFFFF]";
        if (tMission.MissionType >= 0 && tMission.MissionType < sNameClr.Length)
        {
            sColor = sNameClr[tMission.MissionType];
        }

        return sColor;
    }

    /// <summary>
    /// Builds the coloured display name with an optional level prefix. Round-based missions also
    /// get a round title. Returns an empty string when the base row is missing or when SubId points
    /// to a round config row that does not exist.
    /// </summary>
    private string GetMissionName(Tab_MissionDictionary vMissionDictionary)
    {
        int nMissionId = vMissionDictionary.Id;
        var tMission = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
        string sColor = GetNameColor(nMissionId);
        if (tMission != null)
        {
            string sLvl = string.Empty; 
            Tab_MissionLimit tTabLimit = DataInstance<Tab_MissionLimit>.Instance.GetDataById(nMissionId);
            if(tTabLimit != null && tTabLimit.LowLevel > 0)
            {
                // Levels above 350 are shown as bracketed GetLvlString text. Lower levels go
                // through dictionary string 11429.
                if (tTabLimit.LowLevel > 350)
                {
                    sLvl = string.Format("[{0}]", Utils.GetLvlString(tTabLimit.LowLevel, true));
                }
                else {
                    sLvl = StrDictionary.GetClientDictionaryString_WithNameSex(11429, Utils.GetLvlString(tTabLimit.LowLevel, true));
                }
            }

            if (tMission.SubId != -1)
            {
                Tab_MissionRoundConfig tbl = DataInstance<Tab_MissionRoundConfig>.Instance.GetDataById(tMission.SubId);
                if (tbl != null)
                {
                    int nCurRound = 0;
                    // The displayed round is 1-based: a GetRoundInSection value of 2 shows as 3.
                    // It is forced to 0 for SubId 19 while Flag_MonsterLvLimit is false.
                    if (tMission.SubId == 19 && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.Flag_MonsterLvLimit) == false)
                    {
                        nCurRound = 0;
                    }
                    else
                    {
                        nCurRound = MissionRoundManager.Instance.GetRoundInSection(tbl.Id) + 1;
                    }
                    int nCurSession = MissionRoundManager.Instance.GetSection(tbl.Id);
                    int nRemain = MissionRoundManager.Instance.GetRoundInCDTime(tbl.Id);
                    // A section of 0, or one beyond tbl.Sessions, is shown as section 1.
                    if (nCurSession == 0 || nCurSession > tbl.Sessions)
                        nCurSession = 1;

                    string sRoundTitle = StrDictionary.GetClientDictionaryString(tbl.RoundTitle, nCurRound, tbl.Rounds, nCurSession, tbl.Sessions, nRemain, tbl.DoubleExp);
                    // "[-]" ends the name colour before the round title, which gets its own
                    // [90D4FF] colour.
                    var aName = MyStrBuilder.ToStrRecycle(MyStrBuilder.Get().Append(sColor).Append(sLvl).Append(vMissionDictionary.MissionName)
                        .Append("[-]").Append("[90D4FF]").Append(sRoundTitle));
                    return aName;
                }
            }
            else
            {
                return MyStrBuilder.ToStrRecycle(MyStrBuilder.Get().Append(sColor).Append(sLvl).Append(vMissionDictionary.MissionName));
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// Joins mission params 2 and 3 as the low and high 32-bit halves of a 64-bit start time. For
    /// example, low 5 and high 1 give 4294967301. A result of 0 or less is treated by
    /// InitMissionTime as "no start time".
    /// </summary>
    public static long GetMissionStartTime(int nMissionId)
    {
        int startLowTime = GameManager.gameManager.MissionManager.Missions.GetMissionParam(nMissionId, 2);
        int startHighTime = GameManager.gameManager.MissionManager.Missions.GetMissionParam(nMissionId, 3);
        long MissionStartTimeValue = (startLowTime & 0xffffffff) | (startHighTime & 0xffffffff) << 32;
        return MissionStartTimeValue;
    }

    /// <summary>
    /// 获取时间间隔
    /// </summary>
    /// <returns></returns>
    public long GetTimeSpabSub(int nMissionId, int nIntervalTime)
    {
        int startLowTime = GameManager.gameManager.MissionManager.Missions.GetMissionParam(nMissionId, 2);
        int startHighTime = GameManager.gameManager.MissionManager.Missions.GetMissionParam(nMissionId, 3);
        long MissionStartTimeValue = (startLowTime & 0xffffffff) | (startHighTime & 0xffffffff) << 32;
        // Remaining time = (interval - elapsed) / 1000, and GetTimeSpanText reads the result as
        // seconds. For example, interval 600000 and elapsed 120000 give 480. The value becomes
        // negative once the limit has passed.
        long lTimeSpan = (nIntervalTime - (ServerTimeHelper.CurServerTime - MissionStartTimeValue)) / 1000;
        return lTimeSpan;
    }

    /// <summary>
    /// Splits seconds into whole minutes and leftover seconds. For example, 480 gives string 19005
    /// with (8, 0), and 45 gives string 19006 with 45.
    /// </summary>
    public string GetTimeSpanText(long nTotalSeconds)
    {
        string s = "";
        int n = (int)(nTotalSeconds / 60);
        nTotalSeconds = nTotalSeconds - n * 60;
        if (n > 0)
        {
            s = StrDictionary.GetClientDictionaryString_WithNameSex(19005, n, nTotalSeconds);
        }
        else
        {
            s = StrDictionary.GetClientDictionaryString_WithNameSex(19006, nTotalSeconds);
        }
        return s;
    }

    private void UpdateMissionTime()
    {
        // Throttles refreshes to one per m_fLabelIntervalTime, measured on Time.time.
        if (m_fLastMinute < Time.time)
        {
            m_fLastMinute = Time.time + m_fLabelIntervalTime;
            if (m_fTime > 0)
            {
                if (m_MissionUnit != null)
                {
                    long second = GetTimeSpabSub(m_MissionUnit.MissionId, (int)m_fTime);
                    if (second > 0)
                    {
                        m_strMissionTime = GetTimeSpanText(second);
                    }
                    else
                    {
                        // On expiry the countdown text is cleared and m_fTime is set to 0. The
                        // list is then flagged for repositioning and the timer is released.
                        m_strMissionTime = string.Empty;
                        m_fTime = 0;
                        m_MissionShortCut.m_bNeedReposition = 1;
                        TimerManager.Inst.RemoveTimer(timerID);
                        timerID = -1;
                    }

                    descLabel.text = m_strMissionDesc + m_strMissionTime;
                }
            }
            else
            {
                // With no time limit, the timer is released.
                TimerManager.Inst.RemoveTimer(timerID);
                timerID = -1;
            }
        }
    }

    /// <summary>
    /// Earliest Time.time at which UpdateMissionTime refreshes again. CreateTimer resets it to 0 so
    /// the first tick refreshes at once.
    /// </summary>
    float m_fLastMinute = 0;

    /// <summary>
    /// Starts a repeating countdown timer only for Common rows that still have time left. Any timer
    /// already held is removed first, so rebinding a row does not stack timers.
    /// </summary>
    private void CreateTimer()
    {
        m_fLastMinute = 0;
        long second = GetTimeSpabSub(m_MissionUnit.MissionId, (int)m_fTime);
        if ((m_eItemType == EItemType.Type_Common) && second > 0)
        {
            if (timerID >= 0)
            {
                TimerManager.Inst.RemoveTimer(timerID);
            }
            timerID = TimerManager.Inst.CreateTimer(0, m_fLabelIntervalTime, -1, false, UpdateTime);
        }
    }

    private void UpdateTime(object o)
    {
        if (m_eItemType == EItemType.Type_Common)
        {
            UpdateMissionTime();
        }
    }

    public void OnShoeClick()
    {
        if (m_MissionUnit != null)
        {
            bool bCheck = GameManager.gameManager.AutoSearch.CheckUseShoeCondition();
            GameManager.gameManager.MissionManager.OnMissionPathSearch(m_MissionUnit, bCheck, true);
        }
    }

    /// <summary>
    /// Handles a row click in this order: play the shoe animation, record the row position, move
    /// the global selection to this unit, consume any hint, then act by type. The click sound plays
    /// even when no unit is bound.
    /// </summary>
    public void OnMissionItemClick()
    {
        if (MissionUnit != null)
        {
            if (m_Animator != null && m_ShoeBtn.activeInHierarchy)
            {
                m_Animator.SetTrigger("Play");
            }

            GameManager.gameManager.MissionManager.LastMissionItemPos = m_Pos.position;

            var tMisssionCon = GameManager.gameManager.MissionManager.Missions;
            MissionUnit tSelectUnit = tMisssionCon.GetSelectUnit();
            // The old selection is cleared and UpdateMissionSelect is called before this unit is
            // marked selected.
            if (tSelectUnit != MissionUnit)
            {
                if (tSelectUnit != null)
                {
                    tSelectUnit.Select = false;
                }
                m_MissionShortCut.UpdateMissionSelect();
                MissionUnit.Select = true;
                SetSelect(true);
            }

            //提示点击
            if (IsHL())
            {
                UIChecker.SetActive(m_HighLightEffect, false);
                m_MissionShortCut.m_MissionHelpItem.Hide();
                m_MissionShortCut.ClickHLMission(nHLMissionId);
            }

            GameManager.gameManager.MissionManager.IsStopAutoOnAccept = false;

            if (m_eItemType == EItemType.Type_Common)
            {
                GameManager.gameManager.MissionManager.OnMissionPathSearch(MissionUnit, false, true);
                //处于战斗阶段，打断攻击
                Singleton<ObjManager>.Instance.MainPlayer.BreakCombatToPathSearch();
            }
            else if (m_eItemType == EItemType.Type_RiChang)
            {
                var flag = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.Flag_MonsterLvLimit);
                // A RiChang row runs path search only while Flag_MonsterLvLimit is set. Otherwise
                // it calls Mission_Accept with the arguments shown.
                if (flag == true)
                {
                    GameManager.gameManager.MissionManager.OnMissionPathSearch(MissionUnit, false, true);
                    Singleton<ObjManager>.Instance.MainPlayer.BreakCombatToPathSearch();
                }
                else
                {
                    GameManager.gameManager.MissionManager.Mission_Accept(-1,null, 19, 1);
                }
            }
            else
            {
                    // Branch rows open the mission list and pass the mission id as the callback
                    // parameter.
                    UIManager.ShowUI(UIInfo.MissionList, OpenUIOnCall_SetMissionSelect, MissionUnit.MissionId);
            }
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
    }

    void OpenUIOnCall_SetMissionSelect(bool bSync, object[] vParams)
    {
        // vParams[0] is the mission id passed to ShowUI in OnMissionItemClick. It is forwarded to
        // select that mission in the list.
        CEventManager.Instance.FireEvent<MissionType, int, bool>(EEventType.Event_SetMissionListSelect, MissionType.Other, (int)vParams[0], false, null);

    }

    /// <summary>
    /// A highlight that is active in the hierarchy marks this row as the currently hinted one.
    /// </summary>
    public bool IsHL()
    {
        if (m_HighLightEffect)
            return m_HighLightEffect.activeInHierarchy;
        else return false;
    }

    /// <summary>
    /// Shows one reward item from the bonus table. The control is hidden when bSetActive is false,
    /// when no bonus row exists, or when ItemFlagIndex is -1.
    /// </summary>
    void SetMissionItem(Tab_MissionBase vMissionBase, bool bSetActive = true)
    {
        if (!bSetActive)
        {
            m_ItemCtrl.gameObject.SetActive(false);
            return;
        }

        Tab_MissionBonus tabBonus = DataInstance<Tab_MissionBonus>.Instance.GetDataById(vMissionBase.BonusID);
        if (tabBonus == null)
        {
            m_ItemCtrl.gameObject.SetActive(false);
            return;
        }

        if (tabBonus.ItemFlagIndex != -1)
        {
            m_ItemCtrl.gameObject.SetActive(true);

            long ItemNum;
            int ItemId = GetItemId((ItemFlagId)tabBonus.ItemFlagIndex, tabBonus, out ItemNum);
            // An unmapped flag leaves the control visible but not updated.
            if (ItemId == -1)
            {
                return;
            }

            var item = new CItem();
            item.ItemId = ItemId;
            item.ItemCount = (int)ItemNum;
            m_ItemCtrl.ChangeItem(item, m_BitNum);
            // Items that have equipment attributes get a custom click handler that opens a tip.
            // Other items get no button and no get-path.
            if (item.GetEquipAttrTab != null)
            {
                m_ItemCtrl.ClearButtonClick();
                UIEventListener.Get(m_ItemCtrl.gameObject).onClick = ItemBtnOnClick;
            }
            else
            {
                m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
            // The gold and experience ids set in GetItemId use a shortened count string for large
            // values.
            if (ItemId == 150000010/*金钱*/ || ItemId == 150000003/*经验*/)
            {
                string countStr = m_ItemCtrl.GetBigValueString(ItemNum, ItemId);
                m_ItemCtrl.SetCountLabel(countStr);
            }
            m_ItemCtrl.SetCountLabelSize(28);
        }
        else
        {
            m_ItemCtrl.gameObject.SetActive(false);
        }
    }

    private void ItemBtnOnClick(GameObject vGo)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        var item = CheckAndAddComp<UIItemCtrl>(vGo);
        // The tip is anchored at the item's top-left corner in UIRoot space. For example, an 80×80
        // widget moves the point 40 left and 40 up from its centre.
        Vector3 v3R = UIRoot.list[0].transform.InverseTransformPoint(vGo.transform.position);
        v3R.x -= vGo.GetComponent<UIWidget>().width/2.0f;
        v3R.y += vGo.GetComponent<UIWidget>().height/2.0f;
        Singleton<TipsManager>.Instance.ShowCustomPosCommonEquipTips(v3R, false, item.Item, null);
    }

    public enum EItemType
    {
        Type_Common = 0,

        Type_Branch = 1,

        Type_RiChang = 2,
    }

    private enum ItemFlagId
    {
        ItemFlag_Com0 = 0,

        ItemFlag_Com1 = 1,

        ItemFlag_Com2 = 2,

        ItemFlag_MenPai = 10,

        ItemFlag_Gold = 11,

        ItemFlag_Exp = 12,
    }

    /// <summary>
    /// Maps a bonus flag to an item id and count. Flags 0 to 2 index the item lists directly.
    /// Unmapped flags return -1 with a count of 1.
    /// </summary>
    int GetItemId(ItemFlagId FlagId, Tab_MissionBonus vBonus, out long ItemNum)
    {
        int ItemId = -1;
        ItemNum = 1;
        switch (FlagId)
        {
            case ItemFlagId.ItemFlag_Com0:
            case ItemFlagId.ItemFlag_Com1:
            case ItemFlagId.ItemFlag_Com2:
                ItemId = vBonus.ItemIDList[(int)FlagId];
                ItemNum = vBonus.ItemNumList[(int)FlagId];
                break;
            case ItemFlagId.ItemFlag_MenPai:
                {
                    int nMenpai = Singleton<ObjManager>.Instance.MainPlayer.MenPai;
                    // The MenPai value is turned into a list index as MenPai / 10 - 1, so 20 gives
                    // index 1.
                    ItemId = vBonus.MenPaiItemIDList[nMenpai / 10 - 1];
                    ItemNum = vBonus.MenPaiNumList[nMenpai / 10 - 1];
                }
                break;
            case ItemFlagId.ItemFlag_Gold:
                ItemId = 150000010;
                ItemNum = vBonus.BindMoney;
                break;
            case ItemFlagId.ItemFlag_Exp:
                ItemId = 150000003;
                ItemNum = vBonus.Exp;
                break;
        }

        return ItemId;
    }

    private void SetShoeActive(bool bActive)
    {
        m_ShoeBtn.SetActive(bActive);
        if (bActive)
        {
            descLabel.width = 200;
        }
        else
        {
            descLabel.width = 200;
        }
    }

    public void SetSelect(bool bSelect)
    {
        if (m_effectOnClick)
        {
            m_effectOnClick.SetActive(bSelect);
        }
    }

    /// <summary>
    /// Recomputes the countdown and progress text for an unfinished mission without rebuilding the
    /// rest of the row.
    /// </summary>
    public void RefreshMissionParam()
    {
        if (MissionUnit.State == EMission_State.eMS_Finished)
        {
            return;
        }
        InitMissionTime(MissionUnit.MissionId);
        m_fLabelIntervalTime = 0.5f;
        UpdateMissionTime();
        m_strMissionDesc = GameManager.gameManager.MissionManager.GetMissionFollowFormatTxt(MissionUnit);
        // UpdateMissionTime above writes the description with the old text, and this line replaces
        // it with the refreshed, colour-prefixed text.
        string strDesc = MyStrBuilder.ToStrRecycle(MyStrBuilder.Get().Append("[FBFFFF]").Append(m_strMissionDesc).Append(m_strMissionTime));
        descLabel.text = strDesc;
    }

    System.Collections.IEnumerator SetEffectDone()
    {
        yield return new WaitForSeconds(2.1f);
        UIChecker.SetActive(m_EffectObj, false);
    }
}
