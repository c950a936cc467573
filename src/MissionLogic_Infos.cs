/*
 * Renders the right-hand details of one mission. It shows either a selected view, with the name,
 * progress text, reward icons and one action button, or an unselected view, with a status message
 * and an optional accept button. Init is the entry point: with a unit it goes through
 * SetMissionSelect; without one it uses round progress to decide whether to keep the current view
 * or switch to the unselected message. The button handlers read m_MissionUnit and
 * m_eMissionTabState as Init last set them. Awake must run first, because it fills every UI
 * reference from the AttributeList slots and hooks up the five buttons.
 */
using Shark;
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using Games.GlobeDefine;

public class MissionLogic_Infos : ComponentBase
{
    private GameObject m_Select = null;
    private GameObject m_UnSelect = null;
    private UILabel m_UnSelectLabel = null;
    private UILabel m_MissionName = null;
    private UILabel m_MissionFlowText = null;
    private GameObject m_Bonus = null; 

    private GameObject m_SkipBtn = null;
    private GameObject m_GoToBtn = null;
    private GameObject m_SubmitBtn = null;
    private GameObject m_LevelBtn = null;
    private GameObject m_AcceptBtn = null;
    private GameObject m_EffectPrefab = null;
    [HideInInspector]
    public Shark.MissionUnit m_MissionUnit;
	private MissionType m_eMissionTabState;
    public override void Awake()
    {
        InitAttr();
        SetBonusItemCtrlBitNum();

        // The same effect prefab is instantiated under both the submit and go-to buttons, so it
        // shows whenever either of them is active.
        NGUITools.AddChild(m_SubmitBtn, m_EffectPrefab);
        NGUITools.AddChild(m_GoToBtn, m_EffectPrefab);

        // An empty name makes the round-zero checks in Init false, so those checks do not skip the
        // first Init that has no unit.
        m_MissionName.text = "";
    }
    private void InitAttr()
    {
        // Slot order is fixed: game objects are select, unselect, bonus and effect prefab; labels
        // are unselect, name and flow; buttons are skip, go-to, submit, level and accept.
        AttributeList attrList = gameObject.GetComponent<AttributeList>();
        m_Select = attrList.m_lstGameObj[0];
        m_UnSelect = attrList.m_lstGameObj[1];
        m_Bonus = attrList.m_lstGameObj[2];
        m_EffectPrefab = attrList.m_lstGameObj[3];

        m_UnSelectLabel = attrList.m_lstLabel[0];
        m_MissionName = attrList.m_lstLabel[1];
        m_MissionFlowText = attrList.m_lstLabel[2];

        m_SkipBtn = attrList.m_lstUIButton[0].gameObject;
        m_GoToBtn = attrList.m_lstUIButton[1].gameObject;
        m_SubmitBtn = attrList.m_lstUIButton[2].gameObject;
        m_LevelBtn = attrList.m_lstUIButton[3].gameObject;
        m_AcceptBtn = attrList.m_lstUIButton[4].gameObject;

        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnSkipClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnGotoClick));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnSumbitClick));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnLevelBtnClick));
        attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnAcceptClick));

    }
	/// <summary>
	/// Cached; InitBonus recomputes it only while it is still 0.
	/// </summary>
	private int m_ItemCtrlBitNum = 0;
    private void SetBonusItemCtrlBitNum()
    {
        m_ItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(3201);
    }
    public void Init(MissionType eMissionTabState, MissionUnit vMissionUnit)
    {
        m_MissionUnit = vMissionUnit;
		m_eMissionTabState = eMissionTabState;
        if (m_MissionUnit != null)
        {
            SetMissionSelect(eMissionTabState);
        }
        else
        {
            // With no unit on the daily tab, the current view is kept when the round counter is 0
            // and the name shows something other than the dictionary text, or when the counter is
            // 1 to 19; for example, a counter of 5 returns at once.
            if (eMissionTabState == MissionType.Daily)
            {
                int roundId = MissionRoundManager.Instance.GetRoundInSection((int)ERound_Id.ERound_Id_Task_YJFY);
                bool v1 = roundId == 0 && !m_MissionName.text.Equals("") && !m_MissionName.text.Equals(StrDictionary.GetClientDictionaryString(2003152, 20, 20));
                bool v2 = roundId > 0 && roundId <= 19;
                if (v1 || v2)
                  return;
            }


            if (eMissionTabState == MissionType.Group)
            {
                int roundId = MissionRoundManager.Instance.GetRoundInSection((int)ERound_Id.ERound_Id_Task_Guild);
                Tab_MissionRoundConfig missionRoundCfg = DataInstance<Tab_MissionRoundConfig>.Instance.GetDataById((int)ERound_Id.ERound_Id_Task_Guild);
                int round = MissionRoundManager.Instance.GetSection(missionRoundCfg.Id);
                // On the group tab, a counter of 0 with a non-default name keeps the view only if
                // the section is positive, the stored cooldown equals the current one and the
                // round is not finished.
                if (roundId == 0 && !m_MissionName.text.Equals("") && !m_MissionName.text.Equals(StrDictionary.GetClientDictionaryString(2003152, 10, 10)))
                {
                    if (round > 0)
                    {
                        if (MissionRoundManager.Instance.GetCoolDownTime((int)ERound_Id.ERound_Id_Task_Guild) == MissionRoundManager.Instance.NowCoolDown(missionRoundCfg.CooldownType))
                        {
                            if (!IsRoundMissionfinish((int)ERound_Id.ERound_Id_Task_Guild))
                                return;
                        }
                    }
                }
                // Counters of 1 to 9 keep the current group view unconditionally.
                bool v6 = roundId > 0 && roundId <= 9;
                if (v6)
                    return;
            }

            // Otherwise the unselected view replaces the selected one; accept stays hidden unless
            // InitUnSelectLabel finds the round open.
            m_Select.SetActive(false);
            m_UnSelect.SetActive(true);
            m_AcceptBtn.SetActive(false);
            switch (eMissionTabState)
            {
                case MissionType.Daily:
                    InitUnSelectLabel((int)ERound_Id.ERound_Id_Task_YJFY);
                    break;
                case MissionType.Group:
                    InitUnSelectLabel((int)ERound_Id.ERound_Id_Task_Guild);
                    break;
                default:
                    m_UnSelectLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11445);
                    break;
            }
        }
    }
    /// <summary>
    /// Chooses the unselected text by checking the level requirement first, then finished versus
    /// available; only the available case shows the accept button. A missing config leaves the
    /// label unchanged.
    /// </summary>
    void InitUnSelectLabel(int nRoundId)
    {
        Tab_MissionRoundConfig roundCfg = DataInstance<Tab_MissionRoundConfig>.Instance.GetDataById(nRoundId);
        int nPlayerLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        if (roundCfg != null)
        {
            if (roundCfg.LevelLimit > nPlayerLevel)
            {
                m_UnSelectLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11443, roundCfg.LevelLimit);
                return;
            }
            if (IsRoundMissionfinish(nRoundId))
            {
                m_UnSelectLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11446, roundCfg.Name);
            }
            else
            {
                m_UnSelectLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11447, roundCfg.Name);
                m_AcceptBtn.SetActive(true);
            }

        }
    }
    /// <summary>
    /// A round counts as finished only when its stored cooldown equals the current one and its
    /// section exceeds Sessions. For example, with Sessions 2, section 3 in the current cooldown is
    /// finished, while any section under an older cooldown is not. A missing config counts as
    /// finished.
    /// </summary>
    bool IsRoundMissionfinish(int nRoundId)
    {
        Tab_MissionRoundConfig roundCfg = DataInstance<Tab_MissionRoundConfig>.Instance.GetDataById(nRoundId);
        if (roundCfg == null)
            return true;
        if (MissionRoundManager.Instance.GetCoolDownTime(nRoundId) == MissionRoundManager.Instance.NowCoolDown(roundCfg.CooldownType))
        {
            if (MissionRoundManager.Instance.GetSection(nRoundId) > roundCfg.Sessions)
                return true;
        }
        return false;
    }
    /// <summary>
    /// Skip, submit and level are hidden first, and the per-type step below turns back on the ones
    /// that apply; go-to is set by InitGotoBtn or InitRoundMissionInfos.
    /// </summary>
    private void SetMissionSelect(MissionType eMissionTabState)
    {
        m_Select.SetActive(true);
        m_UnSelect.SetActive(false);

        m_SkipBtn.SetActive(false);
        m_SubmitBtn.SetActive(false);
        m_LevelBtn.SetActive(false);
        switch (eMissionTabState)
        {
            case MissionType.Main:
                m_MissionName.text = GetMissionNameFormatTxt(m_MissionUnit);
                InitGotoBtn();
                break;
            case MissionType.Other:
                m_MissionName.text = GetMissionNameFormatTxt(m_MissionUnit);
                InitGotoBtn();
                break;
            case MissionType.Daily:
            case MissionType.Group:
                InitRoundMissionInfos();
                break;
        }
        // Colour tags are stripped from the progress text, and GetColorFlowStr then recolours it;
        // m_MissionUnit is non-null here because Init only calls this with a unit.
        m_MissionFlowText.text = GetColorFlowStr(MissionManager.RegexStringWithoutColor(GameManager.gameManager.MissionManager.GetParamString(m_MissionUnit.MissionId)));
        InitBonus(m_MissionUnit.MissionId);
    }

    /// <summary>
    /// Returns true only in the Start state: for a plain task when CompleteDataID is -1, and for a
    /// complex task when the sub-type in Param[11] is neither JYD nor item collect and Param[14] is
    /// 0.
    /// </summary>
    private bool IsSumbitMission()
    {
        if (m_MissionUnit.State == EMission_State.EMission_State_Start)
        {
            Tab_MissionBase missionCfg = DataInstance<Tab_MissionBase>.Instance.GetDataById(m_MissionUnit.MissionId);
            if (missionCfg.LogicType != (int)EScript_Logic_Type.EScript_Logic_Complex_Task)//非剧情任务直接点前往默认为已完成
            {
                if (missionCfg.CompleteDataID == -1)//无需提交
                {
                    return true;
                }
            }
            else//剧情任务拉取其子任务类型
            {
                EScript_Logic_Type type = (EScript_Logic_Type)m_MissionUnit.Param[11];
                if (type != EScript_Logic_Type.EScript_Logic_JYD &&
                    type != EScript_Logic_Type.EScript_Logic_Item_Collect)
                {                    
                    return m_MissionUnit.Param[14] == 0;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Shows exactly one of level, submit and go-to, in that priority, except that missions whose
    /// SubId is the friend round show none of them.
    /// </summary>
    private void InitGotoBtn()
    {
        //如果有等级限制直接跳出
        if (GameManager.gameManager.MissionManager.IsLevelLimitMission(m_MissionUnit))
        {
            m_LevelBtn.SetActive(true);
            m_GoToBtn.SetActive(false);
            m_SubmitBtn.SetActive(false);
        }
        else if (IsSumbitMission())
        {
            m_LevelBtn.SetActive(false);
            m_GoToBtn.SetActive(false);
            m_SubmitBtn.SetActive(true);
        }
        else
        {
            Tab_MissionBase missionCfg = DataInstance<Tab_MissionBase>.Instance.GetDataById(m_MissionUnit.MissionId);
            if (missionCfg != null && missionCfg.SubId == (int)ERound_Id.ERound_Id_Task_Friend)
            {
                m_LevelBtn.SetActive(false);
                m_GoToBtn.SetActive(false);
                m_SubmitBtn.SetActive(false);
                return;
            }
            m_LevelBtn.SetActive(false);
            m_GoToBtn.SetActive(true);
            m_SubmitBtn.SetActive(false);
        }
    }
    /// <summary>
    /// Returns early, leaving the buttons as they were, when either config is missing.
    /// </summary>
    private void InitRoundMissionInfos()
    {
        Tab_MissionBase missionCfg = DataInstance<Tab_MissionBase>.Instance.GetDataById(m_MissionUnit.MissionId);
        if (missionCfg == null)
        {
            return;
        }
        Tab_MissionRoundConfig missionRoundCfg = DataInstance<Tab_MissionRoundConfig>.Instance.GetDataById(missionCfg.SubId);
        if (missionRoundCfg == null)
        {
            return;
        }

        bool isEndRound = GameManager.gameManager.MissionManager.IsLastRoundMission(m_MissionUnit.MissionId);
        // Skip needs a positive first pass cost. Skip and go-to are both hidden on the last round
        // or while m_isGetRoundReward is set, and the flag is cleared here, so it affects only one
        // refresh.
        m_SkipBtn.SetActive(!isEndRound && missionCfg.PassMissionCostList[0] > 0 && !m_isGetRoundReward);
        m_GoToBtn.SetActive(!isEndRound && !m_isGetRoundReward);
        m_isGetRoundReward = false;
        int round = MissionRoundManager.Instance.GetRoundInSection(missionCfg.SubId);
        // The counter is shown 1-based: a counter of 0 displays as round 1 of Rounds.
        m_MissionName.text = StrDictionary.GetClientDictionaryString_WithNameSex(11435, round + 1, missionRoundCfg.Rounds);
    }
    /// <summary>
    /// Fills the existing children of the bonus grid, in order, with reward items. Children beyond
    /// the reward count, and rewards that CheckShowHuaShenExp rejects, are hidden, so fewer icons
    /// than rewards can show. The grid is then repositioned around the visible children. The list
    /// comes from a pool and is recycled at the end, so it must not be kept.
    /// </summary>
    private void InitBonus(int nMissionId)
    {
        if (m_ItemCtrlBitNum == 0)
        {
            SetBonusItemCtrlBitNum();
        }
        Tab_MissionBase unitCfg = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
        if (unitCfg != null)
        {
            List<IdAndCount> m_lstRewardItemList = GameManager.gameManager.MissionManager.GetMissionBonus(unitCfg);

            if (m_lstRewardItemList != null && m_lstRewardItemList.Count > 0)
            {
                m_Bonus.SetActive(true);
                Transform bounsItemsTransform = m_Bonus.transform;
                for (int i = 0; i < bounsItemsTransform.childCount; ++i)
                {
                    GameObject go = bounsItemsTransform.GetChild(i).gameObject;

                    if (i < m_lstRewardItemList.Count)
                    {
                        if (!GameManager.gameManager.PlayerDataPool.YuanShenData.CheckShowHuaShenExp((int)m_lstRewardItemList[i].m_Id))
                        {
                            go.gameObject.SetActive(false);
                            continue;
                        }
                        go.gameObject.SetActive(true);
                        int id = (int)m_lstRewardItemList[i].m_Id;
                        long count = m_lstRewardItemList[i].m_Count;

                        GameManager.gameManager.PlayerDataPool.ItemCtrl = null;

                        UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(go, true);
                        if (itemCtrl != null)
                        {
                            CItem item = new CItem();
                            item.ItemId = id;
                            // The count is narrowed to int for CItem, while the two alms item ids
                            // get their label from GetBigValueString using the full long count.
                            item.ItemCount = (int)count;
                            itemCtrl.ChangeItem(item, m_ItemCtrlBitNum);
                            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

                            if (item.ItemId == (int)ITEM_TYPE.ITEM_ALMS_GIVING_SMALL || item.ItemId == (int)ITEM_TYPE.ITEM_ALMS_GIVING_SMALL_OLD)
                            {
                                string strCount = itemCtrl.GetBigValueString(count, id);
                                itemCtrl.SetCountLabel(strCount);
                            }
                        }
                    }
                    else
                    {
                        go.gameObject.SetActive(false);
                    }
                }

                m_Bonus.GetComponent<UIGrid>().Reposition();
            }
            else
            {
                m_Bonus.SetActive(false);
            }

            MyListPool<IdAndCount>.Recycle(m_lstRewardItemList);
        }
    }
    /// <summary>
    /// Wraps each N/M fraction in the [34BA45]…[-] tag and prefixes the whole text with [FBFFFF];
    /// for example, "Kill 3/10" becomes "[FBFFFF]Kill [34BA45]3/10[-]".
    /// </summary>
    string GetColorFlowStr(string str)
    {
        if (Regex.IsMatch(str, @"[0-9]+/[0-9]+"))
        {
            MatchCollection matches = Regex.Matches(str, @"[0-9]+/[0-9]+");
            IEnumerator ie = matches.GetEnumerator();
            while (ie.MoveNext())
            {
                Match m = ie.Current as Match;
                if (m != null && m.Groups.Count > 0)
                {
                    string v = "[34BA45]" + m.Groups[0].ToString() + "[-]";
                    str = str.Replace(m.Groups[0].ToString(), v);
                }
            }
        }
        return "[FBFFFF]" + str;
    }
    /// <summary>
    /// Appends a dictionary suffix for each of the four listed states, and other states get none; a
    /// missing config returns an empty string, without the colour prefix.
    /// </summary>
    public string GetMissionNameFormatTxt(MissionUnit unit)
    {
        Tab_MissionDictionary missionCfg = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(unit.MissionId);
        if (missionCfg == null)
        {
            return string.Empty;
        }
        string missionName = missionCfg.MissionName;
        switch (unit.State)
        {
            case EMission_State.EMission_State_Init:
                missionName += StrDictionary.GetClientDictionaryString(2003153);
                break;
            case EMission_State.EMission_State_Accept:
                missionName += StrDictionary.GetClientDictionaryString(2003154);
                break;
            case EMission_State.EMission_State_Start:
                missionName += StrDictionary.GetClientDictionaryString(2003155);
                break;
            case EMission_State.EMission_State_Submit:
                missionName += StrDictionary.GetClientDictionaryString(2003156);
                break;
        }

        return "[FBFFFF]" + missionName;
    }

    /// <summary>
    /// A complex task whose Param[11] sub-type is JYD and that is not in the Start state opens the
    /// tips panel beside the go-to button. Every other mission closes the mission panel and starts
    /// the path search.
    /// </summary>
    public void OnGotoClick()
    {
        if (m_MissionUnit != null)
        {
            Tab_MissionBase taskRecord = DataInstance<Tab_MissionBase>.Instance.GetDataById(m_MissionUnit.MissionId);
            if (taskRecord != null)
            {
                if (taskRecord.LogicType == (int)EScript_Logic_Type.EScript_Logic_Complex_Task && m_MissionUnit.Param[11] == (int)EScript_Logic_Type.EScript_Logic_JYD && m_MissionUnit.State != EMission_State.EMission_State_Start)
                {
                    // The anchor is the button centre converted into the first UIRoot's local
                    // space, shifted right by half the sprite width.
                    GameManager.gameManager.PlayerDataPool.ChatUrlPosition = UIRoot.list[0].transform.InverseTransformPoint(m_GoToBtn.transform.position) +
                        m_GoToBtn.GetComponent<UISprite>().width / 2 * Vector3.right;
                    GameManager.gameManager.UpAndRedPointManager.SelectType = UpAndRedPointManager.ESelectType.ItemMission;
                    UIManager.ShowUI(UIInfo.RedPointTips2Panel);
                }
                else
                {
                    UIManager.CloseUI(UIInfo.MissionPanel);
                    //这里必须要关闭了UI之后才能进行寻路，否则会取到战斗界面上的点，这里限制寻路必须在关闭UI之后开始
                    StartCoroutineManager.inst.StartCoroutine(SearchPathAfterCloseUI(m_MissionUnit));
                }
            }
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_SHEET_ID.ID_22002_BUTTON_ONCLICK);
    }
    /// <summary>
    /// Runs on StartCoroutineManager rather than on this component; it waits until no pop-up UI
    /// remains, then clears IsStopAutoOnAccept before starting the path search.
    /// </summary>
    static IEnumerator SearchPathAfterCloseUI(MissionUnit missionUnit)
    {
        yield return new WaitUntil(() => !UIManager.IsHavePopUI());
        
        GameManager.gameManager.MissionManager.IsStopAutoOnAccept = false;
        
        GameManager.gameManager.MissionManager.OnMissionPathSearch(missionUnit);
    }

    public void OnSkipClick()
    {
        if (m_MissionUnit != null)
        {
            // The skip is sent as a CG_Level2PwdShow message carrying SKIP_MISSION and the mission
            // id.
            CG_Level2PwdShow skip = new CG_Level2PwdShow();
            skip.type = (int)SkipType.SKIP_MISSION;
            skip.param = m_MissionUnit.MissionId;
            NetworkSystem.Instance.SendMessage(skip);
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_SHEET_ID.ID_22002_BUTTON_ONCLICK);
    }
    public void OnSumbitClick()
    {
        // The event is fired with the id before the submit call; m_MissionUnit must be non-null
        // here.
        CEventManager.Instance.FireEvent(EEventType.Event_SetOtherMissionParam, m_MissionUnit.MissionId);
        GameManager.gameManager.MissionManager.Mission_Submit(m_MissionUnit.MissionId);
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_SHEET_ID.ID_22002_BUTTON_ONCLICK);
    }
    public void OnLevelBtnClick()
    {
        // The tips anchor sits 1.5 sprite widths to the right of the level button's centre.
        GameManager.gameManager.PlayerDataPool.ChatUrlPosition = UIRoot.list[0].transform.InverseTransformPoint(m_LevelBtn.transform.position) + 
                m_LevelBtn.GetComponent<UISprite>().width * Vector3.right * 1.5f;
        GameManager.gameManager.UpAndRedPointManager.SelectType = UpAndRedPointManager.ESelectType.LevelMission;
        UIManager.ShowUI(UIInfo.RedPointTips2Panel);
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_SHEET_ID.ID_22002_BUTTON_ONCLICK);
    }
    /// <summary>
    /// Accepts the daily or group round with no specific mission id; group acceptance needs a
    /// GuildId of 0 or more, otherwise tip 2201 shows. Other tabs do nothing.
    /// </summary>
    public void OnAcceptClick()
    {
        if (m_eMissionTabState == MissionType.Daily)
        {
            GameManager.gameManager.MissionManager.Mission_Accept(-1, null, (int)ERound_Id.ERound_Id_Task_YJFY);
        }
        else if (m_eMissionTabState == MissionType.Group)
        {
            if (GameManager.gameManager.PlayerDataPool.GuildId < 0)
            {
                MessageTipManager.ShowTips(2201);
            }
            else
                GameManager.gameManager.MissionManager.Mission_Accept(-1, null, (int)ERound_Id.ERound_Id_Task_Guild);
        }
    }
    /// <summary>
    /// Public flag that InitRoundMissionInfos reads and then clears, hiding skip and go-to for that
    /// one refresh.
    /// </summary>
    public bool m_isGetRoundReward = false;
}
