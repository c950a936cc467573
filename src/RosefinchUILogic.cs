/*
 * Drives the rosefinch activity window: a ranking list, the player's own rank line, a team member
 * list and a countdown to the activity's end. Awake computes the remaining seconds, starts a
 * repeating timer, binds the wrap content and loads the label strings, then asks RankManager for
 * the rank list and registers for the rank and team events. The rank event fills m_RankList, and
 * the wrap content helper renders one RosefinchItem per visible row from it. The team event
 * rebuilds the member grid from pooled children, and the Go button auto-paths to the activity's
 * NPC and closes the window.
 */
using Shark;
using Games.Item;
using Games.LogicObj;
using UnityEngine;
using System.Collections.Generic;

public class RosefinchUILogic : ComponentBase
{
    public UIScrollView m_RankScrollView;
    public UICustomWrapContent m_RankWarpContent;
    public GameObject m_RosefinchItemObj;
    public UILabel m_MyRankNum;
    public UILabel m_MyRankName;
    public UILabel m_MyRankTime;
    public UILabel m_OtherLabel;

    UIWrapContentHelper m_RankWrapContentHelp;
    List<SMDRankUnit> m_RankList = new List<SMDRankUnit>();

    public UIScrollView m_TeamScrollView;
    public UIGrid m_TeamGrid;
    public GameObject m_TeamMemberObj;
    public GameObject m_Warn;
    /// <summary>
    /// Container created once in Awake and handed to HideChildren and GetChild when team member
    /// rows are hidden or fetched.
    /// </summary>
    GameObject itemRoot01 = null;

    public UILabel m_GuYun;
    public UILabel m_TimeLimit;
    /// <summary>
    /// Seconds left until the activity's end time, set by GetRemainTime and reduced by one on each
    /// CountDown call.
    /// </summary>
    long m_FixedTime;

    int m_TimerID = 0;
    public override void Awake()
    {
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        // The remaining time must be computed before the timer starts, since CountDown only
        // decrements m_FixedTime.
        GetRemainTime();
        m_TimerID = CreateAndAddTimer(0.0f, 1.0f, -1, false, CountDown);
        m_RankWrapContentHelp   = UIWrapContentHelper.Create(m_RankWarpContent);
        m_RankWrapContentHelp.OnRenderEvent = OnRenderWrapContentRank;

        BangWai = StrDictionary.GetClientDictionaryString(2003006);
        ZhanWu = StrDictionary.GetClientDictionaryString(2003007);
        DuiWu = StrDictionary.GetClientDictionaryString(2003008);
        Shi = StrDictionary.GetClientDictionaryString(2003009);
        Fen = StrDictionary.GetClientDictionaryString(2003010);
        Miao = StrDictionary.GetClientDictionaryString(2003011);

        // Start sends the rank request, and its reply is handled by UpdateZhuQueRankList once
        // OnEnable has registered it for Event_UpdateZhuQueRankList.
        Start();
        OnEnable();
    }

    void Start()
    {
        Tab_ClientConfig m_ZhuQueFacter = DataInstance<Tab_ClientConfig>.Instance.GetDataById(0);
        GameManager.gameManager.RankManager.GetRankList(m_ZhuQueFacter.Param, 0);                                                               //排行榜
    }

    //事件监听
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<SMDRankUnit>>(EEventType.Event_UpdateZhuQueRankList, UpdateZhuQueRankList);
        CEventManager.Instance.RegisterEvent<long, List<TeamMemberInfo>>(EEventType.Event_UpdateZhuQueTeamInfo, UpdateZhuQueTeamInfo);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<SMDRankUnit>>(EEventType.Event_UpdateZhuQueRankList, UpdateZhuQueRankList);
        CEventManager.Instance.UnRegisterEvent<long, List<TeamMemberInfo>>(EEventType.Event_UpdateZhuQueTeamInfo, UpdateZhuQueTeamInfo);
    }

    //排行榜列表
    void OnRenderWrapContentRank(GameObject vObj, int nIndex)
    {
        // An empty list leaves the recycled row object as it is.
        if (m_RankList == null || m_RankList.Count == 0)
        {
            return;
        }

        RosefinchItem mItem = CheckAndAddComp<RosefinchItem>(vObj);
        mItem.InitItem(m_RankList[nIndex], nIndex);
    }

    public void UpdateZhuQueRankList(List<SMDRankUnit> vList)//排行
    {
        // The scroll is reset before the list is replaced, so rows are laid out again from the
        // top.
        m_RankWrapContentHelp.ResetScroll();

        // The same list object is stored and then shortened by CheckMySelf, so the rows never show
        // the final entry.
        m_RankList = vList;
        Tab_RankBase Base = DataInstance<Tab_RankBase>.Instance.GetDataById(17);                                        //排行基础表

        if (vList == null || vList.Count == 0)
        {
            m_RankWrapContentHelp.Refresh(0);
            return;
        }

        // After this call the list has one entry fewer; e.g. 12 entries received leave 11 rows,
        // and with a ShowNum of 10 only 10 are rendered.
        CheckMySelf(vList);

        //滚动优化
        if (m_RankList.Count < Base.ShowNum)
        {
            m_RankWrapContentHelp.Refresh(vList.Count);
        }
        else
        {
            m_RankWrapContentHelp.Refresh(Base.ShowNum);
        }
    }

    string BangWai;                                     //本场活动
    string ZhanWu;                                      //暂无
    string DuiWu;                                       //队伍
    string Shi;                                         //时
    string Fen;                                         //分
    string Miao;                                        //秒

    public void CheckMySelf(List<SMDRankUnit> vList)                    //排行榜 最后一名
    {
        // The last entry in the list is taken as the local player's own entry and is split off
        // before rows are drawn.
        SMDRankUnit mLastName = vList[vList.Count - 1];
        vList.RemoveAt(vList.Count - 1);

        if (mLastName.Guid == -1)                        //guid == -1排行榜 最后一名 不可能
        {
            m_MyRankNum.text = BangWai;
            m_MyRankName.text = ZhanWu;
            m_MyRankTime.text = ZhanWu;
            m_OtherLabel.text = ZhanWu;
        }
        else
        {
            int rankIndex = 0;
            // Finds the player's one-based position among the remaining entries; if the Guid
            // appears more than once, the last match wins, and 0 means not ranked.
            for (int i = 0; i < vList.Count; ++i)
            {
                if (vList[i].Guid == mLastName.Guid)
                {
                    rankIndex = i + 1;
                }
            }

            // When unranked, only the rank label changes, and the name, time and score labels keep
            // their earlier text.
            if (rankIndex == 0)
            {
                m_MyRankNum.text = BangWai;
            }
            else
            {
                // A ranked entry with a score of 0 or below is still shown as having no result.
                if (mLastName.IntParam1 > 0)
                {
                    m_MyRankNum.text = rankIndex.ToString();
                    m_MyRankName.text = mLastName.StrParam1 + DuiWu;

                    // Same hundreds-packed time as in the rows, e.g. 1207 becomes "12" plus Shi,
                    // then "07" plus Fen.
                    int count = Mathf.Abs(mLastName.IntParam2);                                                     //时间  int存在负数的情况
                    int nLittle = count % 100;

                    System.Text.StringBuilder str = MyStrBuilder.Get();
                    str.Append(count / 100);
                    str.Append(Shi);
                    if (nLittle < 10)
                    {
                        str.Append("0");
                    }
                    str.Append(nLittle);
                    str.Append(Fen);

                    string strTime = str.ToString();
                    MyStrBuilder.Recycle(str);

                    m_MyRankTime.text = strTime;

                    m_OtherLabel.text = mLastName.IntParam1.ToString();                         //展示分数/伤害
                }
                else
                {
                    m_MyRankNum.text = BangWai;
                    m_MyRankName.text = ZhanWu;
                    m_MyRankTime.text = ZhanWu;
                    m_OtherLabel.text = ZhanWu;
                }
            }
        }
    }

    public void UpdateZhuQueTeamInfo(long lLeaderGuid, List<TeamMemberInfo> vDataList)                       //队伍成员
    {
        // Every existing member row is hidden first, so a shorter list leaves no stale rows.
        NGUITools.HideChildren(m_TeamGrid, itemRoot01);

        if (vDataList == null || vDataList.Count == 0)
        {
            m_Warn.SetActive(true);
            m_TeamGrid.RepositionNow = true;
            m_TeamScrollView.ResetPosition();
            return;
        }

        for (int i = 0; i < vDataList.Count; ++i)
        {
            // One row object per member is fetched from the grid under itemRoot01 and filled, with
            // the leader Guid passed so the leader marker can be set.
            GameObject vItem        = NGUITools.GetChild(m_TeamGrid.gameObject, itemRoot01, m_TeamMemberObj);
            TeamMemberItem mItem    = CheckAndAddComp<TeamMemberItem>(vItem);
            mItem.InitItem(vDataList[i], lLeaderGuid);
        }

        m_Warn.SetActive(false);
        // Repositioning the grid and resetting the scroll view follow every rebuild, including the
        // empty case, so the layout matches the rows now shown.
        m_TeamGrid.RepositionNow = true;
        m_TeamScrollView.ResetPosition();
    }

    void GetRemainTime()                //활동 倒计时
    {
        long ServerTime        = ServerTimeHelper.CurServerTime;
        // CurServerTime is read as milliseconds since 0001-01-01 UTC, giving the server's current
        // date and time.
        System.DateTime ori    = new System.DateTime(1, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        System.DateTime time   = ori.AddMilliseconds(ServerTime);                                  //服务器时间

        Tab_ActivityBase Target    = DataInstance<Tab_ActivityBase>.Instance.GetDataById(10);
        if (Target == null)
        {
            return;
        }
        // The last four digits hold the end time as HHMM; e.g. a value ending in 1130 gives hour
        // 11, minute 30.
        int EndTime                = Target.EndTimeList[0] % 10000;                                                  //开启: e.g1130 = 11:30
        System.DateTime FixTime    = new System.DateTime(time.Year, time.Month, time.Day, EndTime / 100, EndTime % 100, 0);
        // Tick difference divided by 10,000,000 gives whole seconds; an end time already passed
        // today gives a negative value.
        m_FixedTime                = (FixTime.Ticks - time.Ticks) / 10000000;                                        //预指定时间 - 当前时间

    }

    void CountDown(object o)
    {
        // The value is decremented before display, so the first call shows one second less than
        // GetRemainTime computed.
        m_FixedTime -= 1;
        // At zero or below the label shows 0 seconds and the timer is removed, which also covers
        // an end time already passed.
        if (m_FixedTime <= 0)
        {
            m_TimeLimit.text = "0" + Miao;
            RemoveTimer(m_TimerID);
            return;
        }

        string str = "";
        // Hours and minutes are left out when zero; e.g. 3724 seconds shows 1 Shi, 2 Fen, 4 Miao,
        // while 59 shows only 59 Miao.
        if (m_FixedTime / 60 / 60 > 0)                         //时
        {
            str += m_FixedTime / 60 / 60 + Shi;
        }
        if (m_FixedTime / 60 % 60 > 0)                         //分
        {
            str += m_FixedTime / 60 % 60 + Fen;
        }
        str += m_FixedTime % 60 + Miao;                        //秒
        m_TimeLimit.text = str;
    }

    public void CloseUIBtnOnClick()
    {
        UIManager.CloseUI(UIInfo.RosefinchUI);
    }

    public void GoBtnOnClick()
    {
        // Uses the same config row 2 as ZhuQueBtnLogic to find the activity, so both point at the
        // same Tab_ActivityBase entry.
        Tab_ClientConfig m_ClientConfig   = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2);
        Tab_ActivityBase Base             = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_ClientConfig.Param);

        AutoSearchPoint mPoints = new AutoSearchPoint(Base.TargetNpcSceneID, Base.TargetNpcPosX, Base.TargetNpcPosZ);
        mPoints.ChangeSenceType = 2;
        // The NPC's data id is passed as the callback's argument, and OnSelectNPC reads it back as
        // element 0.
        GameManager.gameManager.AutoSearch.BuildPath(mPoints, true, true, 2.0f, OnSelectNPC, new object[] { Base.TargetNpcDataID });

        UIManager.CloseUI(UIInfo.RosefinchUI);
    }

    void OnSelectNPC(object[] vParams)
    {
        // If no character with that data id is in the scene on arrival, nothing is selected.
        int vDataID = (int)vParams[0];
        Obj_Character Target = ObjManager.Instance.FindObjCharacterInSceneByRoleBaseId(vDataID);
        if (Target != null)
        {
            ObjManager.Instance.MainPlayer.OnSelectTarget(Target);
        }
    }

    public void HelpBtnOnClick()
    {
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(3345), StrDictionary.GetClientDictionaryString(3344), NGUIText.Alignment.Left);
    }
}
