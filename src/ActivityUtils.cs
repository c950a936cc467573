/*
 * Static helpers that decide which activities the player may see or join, and that act on clicks.
 * Eligibility is checked in layers: CanInsertActivity (other-world state and level range),
 * CanJoinAfterSomeDayOpen (days since server open), then CanJoinActivity, which combines
 * ActivityLimit, IsActivityTime and the period join count from TomorrowActivity. Counters are read
 * from mission data packed as a date stamp times 1000 (or 100) plus a count. A counter counts only
 * while its stamp matches TimeCheckHelp.CheckRefreshTime for the current period.
 */
using System;
using System.Collections.Generic;
using Games.Item;
using Shark;
using Games.GlobeDefine;
using Games.LogicObj;

public class ActivityUtils
{
    /// <summary>
    /// 是否开启其他世界功能
    /// </summary>
    public static bool IsOpenOtherWorldFunc()
    {
        // Requires both the level threshold and a configured world server host. IsOpenOtherWorld
        // below applies only the host check.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 351)
        {
            return false;
        }
        // An empty host, or the loopback address, is treated as no other world being available.
        if (string.IsNullOrEmpty(GameManager.gameManager.ServerCfg.WorldServerHost) || GameManager.gameManager.ServerCfg.WorldServerHost.Equals("127.0.0.1"))
        {
            return false;
        }
        return true;
    }

    public static bool IsOpenOtherWorld()
    {
        if (string.IsNullOrEmpty(GameManager.gameManager.ServerCfg.WorldServerHost) || GameManager.gameManager.ServerCfg.WorldServerHost.Equals("127.0.0.1"))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Chooses by OpenType. 0 passes only while the other world is unavailable. 1 passes only while
    /// it is available and the level is inside the range. -1 always passes. Any other value returns
    /// false.
    /// </summary>
    public static bool CanInsertActivity(Tab_ActivityBase vData)
    {
        bool isTrue = false;

        switch (vData.OpenType)
        {
            case 0:
                if (!IsOpenOtherWorld())
                {
                    isTrue = true;
                }
                break;
            case 1:
                if (IsOpenOtherWorld())
                {
                    // If either level bound is -1, the row is rejected for OpenType 1 rather than
                    // treated as unbounded.
                    if (vData.MinLvlLimit != -1 && vData.MaxLvlLimit != -1)
                    {
                        int nPlayerlevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
                        if (nPlayerlevel >= vData.MinLvlLimit && nPlayerlevel <= vData.MaxLvlLimit)
                        {
                            isTrue = true;
                        }
                    }
                }

                break;
            case -1:
                isTrue = true;
                break;

        }
        return isTrue;
    }

    /// <summary>
    /// Appends to vCanJoinList without clearing it, so the caller owns the list's initial contents.
    /// CheckRed drops ID 49 and is passed through to CanJoinActivity.
    /// </summary>
    public static void GetCanJoinList(List<Tab_ActivityBase> vDataList, ref List<Tab_ActivityBase> vCanJoinList, bool CheckRed = false)
    {
        for (int i = 0; i < vDataList.Count; i++)
        {
            Tab_ActivityBase vData = vDataList[i];
            if (!CanInsertActivity(vData))
            {
                continue;
            }
            if (CheckRed)
            {
                if (vData.ID == 49)//世界BOSS
                {
                    continue;
                }
            }
            // ID 56 takes its own path: it is added only when the welfare list is non-empty and
            // not finished. It never reaches the time and count checks below. Only this branch
            // guards against a duplicate entry.
            if (vData.ID == 56)
            {
                if (GameManager.gameManager.PlayerDataPool.FuLiDaTing.FuLiDataList.Count > 0)
                {
                    if (!IsFuLiDaTingActivityDone())
                    {
                        if (!vCanJoinList.Contains(vData))
                        {
                            vCanJoinList.Add(vData);
                        }
                    }
                }
                continue;

            }

            //值判断开服时间，在这个时间之前开放则略过 ，此内容在副本计数时已经判断
            if (!CanJoinAfterSomeDayOpen(vData.ID))
            {
                continue;
            }

            // Rows with OpenTimeType 6 are never listed here. The same rule is repeated in
            // IsCanJoinActivity.
            if (vData.OpenTimeType == 6)
            {
                continue;
            }
            bool isCan = CanJoinActivity(vData, CheckRed);
            if (isCan)
            {
                vCanJoinList.Add(vData);
            }

        }
    }

    /// <summary>
    /// Returns false at the first failed level or time check. Otherwise it accepts when any count
    /// rule holds, tried in order. Example: TotalPoint 100, ActivityPoint 10 and nJoinCount 9 give
    /// 90 &lt; 100, so the player can join.
    /// </summary>
    public static bool CanJoinActivity(Tab_ActivityBase vData, bool checkRed = false)
    {
        bool isCan = false;

        //活动等级限制
        bool levelCan = ActivityLimit(vData, false);
        if (!levelCan)
        {
            return false;
        }

        //活动时间限制
        bool isTime = IsActivityTime(vData.ID);
        if (!isTime)
        {
            return false;
        }


        int nJoinCount;
        bool isTomorrow = TomorrowActivity(vData, out nJoinCount);
        if (isTomorrow)
        {
            isCan = true;
        }
        else if (vData.TotalPoint != 0 && nJoinCount * vData.ActivityPoint < vData.TotalPoint)
        {
            isCan = true;
        }
        else if (nJoinCount < vData.Rounds)
        {
            isCan = true;

        }
        else if ((vData.TotalPoint == 0 && vData.Rounds == 0) || vData.Rounds == 0)//不做次数限制的
        {
            isCan = true;

        }
        else if (vData.InitLogic == 7)//修灵圣地红点
        {
            if (!checkRed) isCan = true;
        }
        return isCan;
    }

    /// <summary>
    /// The mission value packs the date stamp in the thousands and the count below 1000. For
    /// example, 45003 gives date 45 and count 3. Returns true, and sets nJoinCount to -1, when a
    /// stored stamp differs from the current week's or day's refresh value. A stamp of 0 (never
    /// joined) does not count as a new period.
    /// </summary>
    public static bool TomorrowActivity(Tab_ActivityBase vData, out int nJoinCount)
    {
        bool isTomorrow = false;
        nJoinCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.AddActivityId) % 1000;
        int nJoinDate = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.AddActivityId) / 1000;
        // Weekly rows compare against the weekly refresh value; every other RefreshType uses the
        // daily one.
        if (vData.RefreshType == (byte)ERefreshType.ERefreshEveryWeek)
        {
            int weekvalue = TimeCheckHelp.CheckRefreshTime(nJoinDate, ERefreshType.ERefreshEveryWeek);
            if (nJoinDate != 0 && nJoinDate != weekvalue)
            {
                isTomorrow = true;
                nJoinCount = -1;
            }
        }
        else
        {
            int today = TimeCheckHelp.CheckRefreshTime(nJoinDate, ERefreshType.ERefreshEveryday);
            if (nJoinDate != 0 && nJoinDate != today)
            {
                isTomorrow = true;
                nJoinCount = -1;
            }
        }
        return isTomorrow;
    }

    /// <summary>
    /// Returns false unless the welfare function bit is set. Otherwise it sums TotalPoint over the
    /// welfare entries that have an activity row and compares the points earned today against that
    /// sum. An entry with no activity row ends the check with false unless its mission flag is set.
    /// </summary>
    public static bool IsFuLiDaTingActivityDone()
    {
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenId.FunctionOpen_BeginFuLiDaTing))
        {
            bool isNextDay = false;
            // Passing 0 asks for the current day's refresh value, which every stored stamp is
            // compared against.
            int today = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.ERefreshEveryday);
            int totalPoint = 0;
            int oldPoint = 0;
            List<Tab_FuLiDaTing> vActList = GameManager.gameManager.PlayerDataPool.FuLiDaTing.FuLiDataList;
            for (int i = 0; i < vActList.Count; i++)
            {
                Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(vActList[i].ActivityId);
                if (vData != null)
                {
                    totalPoint += vData.TotalPoint;
                    int nJoinDate = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.AddActivityId) / 1000;
                    if (nJoinDate != today)
                    {
                        isNextDay = true;
                    }
                    int nJoinCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.AddActivityId) % 100;

                    if (isNextDay)
                    {
                        oldPoint += 0;
                    }
                    else
                    {
                       oldPoint += nJoinCount * vData.ActivityPoint;
                    }
                }
                else//兑换任务可能不同
                {
                    if (!GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)vActList[i].MFId))
                    {
                        return false;
                    }
                }
            }
            // With no activity rows at all, both sums stay 0 and the method returns true.
            return oldPoint >= totalPoint;
        }
        return false;
    }


    /// <summary>
    /// Checks five fixed weekly begin/end pairs in turn and returns true inside any of them.
    /// </summary>
    public static bool IsLadderActivityTime()
    {
        if (TimeCheckHelp.Instance.IsTrigger_BeginTime(ETimeType.EEveryWeek, 12100) && TimeCheckHelp.Instance.IsTrigger_EndTime(ETimeType.EEveryWeek, 12200))
        {
            return true;
        }
        if (TimeCheckHelp.Instance.IsTrigger_BeginTime(ETimeType.EEveryWeek, 32100) && TimeCheckHelp.Instance.IsTrigger_EndTime(ETimeType.EEveryWeek, 32200))
        {
            return true;
        }
        if (TimeCheckHelp.Instance.IsTrigger_BeginTime(ETimeType.EEveryWeek, 52100) && TimeCheckHelp.Instance.IsTrigger_EndTime(ETimeType.EEveryWeek, 52200))
        {
            return true;
        }
        if (TimeCheckHelp.Instance.IsTrigger_BeginTime(ETimeType.EEveryWeek, 22100) && TimeCheckHelp.Instance.IsTrigger_EndTime(ETimeType.EEveryWeek, 22200))
        {
            return true;
        }
        if (TimeCheckHelp.Instance.IsTrigger_BeginTime(ETimeType.EEveryWeek, 42100) && TimeCheckHelp.Instance.IsTrigger_EndTime(ETimeType.EEveryWeek, 42200))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Activity row 63's OpenTimeList and EndTimeList are read as parallel lists. EndTimeList needs
    /// at least as many entries as OpenTimeList. A negative value disables that pair.
    /// </summary>
    public static bool IsChiJiActivityTime()
    {
        Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(63);
        if (vData == null)
        {
            return false;
        }

        for (int i = 0; i < vData.OpenTimeList.Count; i++)
        {
            int begintime = vData.OpenTimeList[i];
            int endtime = vData.EndTimeList[i];
            if (begintime < 0 || endtime < 0)
            {
                continue;
            }
            if (TimeCheckHelp.Instance.IsTrigger_BeginTime((ETimeType)vData.OpenTimeType, begintime) && TimeCheckHelp.Instance.IsTrigger_EndTime((ETimeType)vData.OpenTimeType, endtime))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// During the first three days after server open, rows 47, 29 and 24 are checked against the
    /// time windows of the matching EActivityId rows instead of their own. After that, every ID
    /// uses its own row.
    /// </summary>
    public static bool IsActivityTime(int nActivityID)
    {
        Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(nActivityID);
        if (vData == null)
        {
            return false;
        }

        if (nActivityID == 47 || nActivityID == 29 || nActivityID == 24)
        {
            int nDay;
            int nOpenDayOfWeek;
            if (SeverOpenedThreeDay(out nDay, out nOpenDayOfWeek))
            {
                int nID = -1;
                switch (nActivityID)
                {
                    //塔防
                    case 47:
                        nID = (int)EActivityId.EActivityId_Defence;
                        break;
                    //世界boss
                    case 29:
                        nID = (int)EActivityId.EActivityId_WorldBoss;
                        break;
                    //仙侣
                    case 24:
                        nID = (int)EActivityId.EActivityId_XianLv;
                        break;
                }
                vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(nID);

                if (vData == null)
                {
                    return false;
                }
            }
        }

        // The open and end lists are parallel by index, so EndTimeList must be at least as long as
        // OpenTimeList. A -1 in either list skips that window.
        for (int i = 0; i < vData.OpenTimeList.Count; i++)
        {
            if (vData.OpenTimeList[i] == -1 || vData.EndTimeList[i] == -1)
            {
                continue;
            }
            if (TimeCheckHelp.Instance.IsTrigger_BeginTime((ETimeType)vData.OpenTimeType, vData.OpenTimeList[i]) && TimeCheckHelp.Instance.IsTrigger_EndTime((ETimeType)vData.OpenTimeType, vData.EndTimeList[i]))
            {
                return true;
            }

        }
        return false;
    }

    /// <summary>
    /// 不超过凌晨5点 ，仍然按开服前一天算
    /// </summary>
    public static bool SeverOpenedThreeDayAtFive(out int nDay, out int nOpenDayOfWeek)
    {
        DateTime vServerOpenTime = GameManager.gameManager.ServerCfg.ServerOpenDate;
        DateTime vServerOpenDate = new DateTime(vServerOpenTime.Year, vServerOpenTime.Month, vServerOpenTime.Day);
        DateTime vServerOpenEndDate = vServerOpenDate.AddDays(3);
        DateTime vTimeNow = ServerTimeHelper.GetCurDateTime();
        DateTime vTimeNowAt5 = vTimeNow.AddHours(-5);
        if (vTimeNow.Month == vServerOpenDate.Month)
        {
            // Within the same calendar month, nDay is 1-based: opened on the 10th and now the 12th
            // gives 3. Across months it is the truncated whole days since the open date.
            nDay = vTimeNow.Day - vServerOpenDate.Day + 1;
        }
        else
        {
            nDay = (int)(vTimeNow - vServerOpenDate).TotalDays;
        }
        // Maps Sunday to 7, so Monday to Saturday stay 1 to 6.
        nOpenDayOfWeek = vServerOpenDate.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)vServerOpenDate.DayOfWeek;
        if (vTimeNowAt5 >= vServerOpenEndDate)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns true while less than three whole days have passed since midnight of the server's
    /// open date. It also outputs the day index and the opening weekday.
    /// </summary>
    public static bool SeverOpenedThreeDay(out int nDay, out int nOpenDayOfWeek)
    {
        DateTime vServerOpenTime = GameManager.gameManager.ServerCfg.ServerOpenDate;
        DateTime vServerOpenDate = new DateTime(vServerOpenTime.Year, vServerOpenTime.Month, vServerOpenTime.Day);
        DateTime vServerOpenEndDate = vServerOpenDate.AddDays(3);
        DateTime vTimeNow = ServerTimeHelper.GetCurDateTime();
        if (vTimeNow.Month == vServerOpenDate.Month)
        {
            nDay = vTimeNow.Day - vServerOpenDate.Day + 1;
        }
        else
        {
            nDay = (int)(vTimeNow - vServerOpenDate).TotalDays;
        }
        nOpenDayOfWeek = vServerOpenDate.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)vServerOpenDate.DayOfWeek;
        if (vTimeNow >= vServerOpenEndDate)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// True only for the three rows that IsActivityTime swaps to during the first three days.
    /// </summary>
    public static bool SeverOpenedFixedAct(Tab_ActivityBase vData)
    {
        if (vData.ID != (int)EActivityId.EActivityId_Defence && vData.ID != (int)EActivityId.EActivityId_WorldBoss && vData.ID != (int)EActivityId.EActivityId_XianLv)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Single-activity version of the GetCanJoinList checks. It also requires the activity function
    /// bit, but it skips CanInsertActivity and the special ID 56 handling.
    /// </summary>
    public static bool IsCanJoinActivity(int nActivityId)
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenId.FunctionOpen_BeginActivity))
        {
            return false;
        }
        Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(nActivityId);
        if (vData == null)
        {
            return false;
        }
        //值判断开服时间，在这个时间之前开放则略过 ，此内容在副本计数时已经判断
        if (!CanJoinAfterSomeDayOpen(nActivityId))
        {
            return false;
        }

        if (vData.OpenTimeType == 6)
        {
            return false;
        }
        bool isCan = CanJoinActivity(vData);
        return isCan;
    }

    /// <summary>
    /// Plays the click sound first, then refuses rows that do not support the other world while the
    /// player is in it. Then it acts on SearchType: 0 opens a UI, 1 pathfinds to an NPC, 5 and 6
    /// accept or continue a round mission, 2 accepts a mission, 3 opens a UI or requests ladder
    /// data, 4 opens the guild world boss panel.
    /// </summary>
    public static void ActivityOnClick(Tab_ActivityBase m_Data)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);

        if (!m_Data.IsSupportOtherWorld)//非其他大陆
        {
            if (Utils.IsInOtherWorld())
            {
                return;
            }
        }
        switch (m_Data.SearchType)
        {
            case 0:
                {
                    switch (m_Data.UIID)
                    {
                        case (int)EUIID.Panel_Combat:
                            // The event is fired from the ShowUI callback instead of right away.
                            UIManager.ShowUI((int)EUIID.Panel_Combat, (vSync, vParam) =>
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_GotoCombatSetPanel);
                            });
                            break;
                        case (int)EUIID.Panel_Activity:
                            {
                                UIManager.CloseUI((int)EUIID.Panel_Combat_Remind);
                                // A result of -1 falls back to the running scene as the minimap
                                // target.
                                int perfectGuaJiSceneId = MiniMapData.GetPerfectGuaJiSceneId();
                                if (perfectGuaJiSceneId == -1)
                                    GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = GameManager.gameManager.RunningScene;
                                else
                                    GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = perfectGuaJiSceneId;
                                UIManager.ShowUI((int)EUIID.Panel_Activity);
                            }
                            break;
                        default:
                            UIManager.ShowUI(m_Data.UIID);
                            break;
                    }
                }
                break;
            //寻路目标
            case 1:
                {
                    UIManager.CloseUI((int)EUIID.Panel_Combat_Remind);
                    AutoSearchPoint searchPoint = new AutoSearchPoint(m_Data.TargetNpcSceneID, m_Data.TargetNpcPosX, m_Data.TargetNpcPosZ);
                    // Scene 100 uses change type 3 instead of 2.
                    searchPoint.ChangeSenceType = 2;
                    if (m_Data.TargetNpcSceneID == 100)//大世界 不需要传送 直接到达
                    {
                        searchPoint.ChangeSenceType = 3;
                    }
                    // OnSelectNPC is handed over as the arrival callback, together with the target
                    // NPC data ID.
                    GameManager.gameManager.AutoSearch.BuildPath(searchPoint, true, true, 2.0f, OnSelectNPC, m_Data.TargetNpcDataID);
                }
                break;
            //任务寻路
            case 5:
                {
                    UIManager.CloseUI((int)EUIID.Panel_Combat_Remind);
                    // If no round mission exists yet, it is accepted. Otherwise the player
                    // pathfinds to the existing one.
                    MissionUnit vData = GameManager.gameManager.MissionManager.GetRoundMission(m_Data.MissionID);
                    if (vData == null)
                    {
                        GameManager.gameManager.MissionManager.Mission_Accept(-1, null, m_Data.MissionID);
                    }
                    else
                    {
                        GameManager.gameManager.MissionManager.OnMissionPathSearch(vData);
                    }

                }
                break;
            case 6:
                {
                    // Case 6 rejects a GuildId below 0, while case 4 rejects one below 1.
                    if (GameManager.gameManager.PlayerDataPool.GuildId < 0)
                    {
                        MessageTipManager.ShowTips(2201);//需要加入公会才能参加
                        return;
                    }
                    UIManager.CloseUI((int)EUIID.Panel_Combat_Remind);
                    MissionUnit vData = GameManager.gameManager.MissionManager.GetRoundMission(m_Data.MissionID);
                    if (vData == null)
                    {
                        GameManager.gameManager.MissionManager.Mission_Accept(-1, null, m_Data.MissionID);
                    }
                    else
                    {
                        GameManager.gameManager.MissionManager.OnMissionPathSearch(vData);
                    }

                }
                break;
            //直接接前置任务
            case 2:
                {
                    UIManager.CloseUI((int)EUIID.Panel_Combat_Remind);
                    // A MissionID of -1 makes this case do nothing beyond closing the reminder
                    // panel. If the mission is already active, only tip 8710 is shown.
                    if (m_Data.MissionID != -1)
                    {

                        if (GameManager.gameManager.MissionManager.GetRoundMission(m_Data.MissionID) != null)
                        {
                            MessageTipManager.ShowTips(8710);
                        }
                        else
                        {
                            GameManager.gameManager.MissionManager.Mission_Accept(-1, null, m_Data.MissionID);
                        }
                    }
                }
                break;

            case 3:
                {
                    if (m_Data.UIID == (int)EUIID.Panel_LadderArena)
                    {
                        // The ladder arena sends a rank request instead of opening its panel
                        // directly.
                        CG_GetPvpRankData vMsg = new CG_GetPvpRankData();
                        NetworkSystem.Instance.SendMessage(vMsg);
                    }
                    else
                    {
                        UIManager.ShowUI(m_Data.UIID);
                    }
                }
                break;
            case 4:
                if (GameManager.gameManager.PlayerDataPool.GuildId < 1)
                {
                    MessageTipManager.ShowTips(2201);//需要加入公会才能参加
                    return;
                }
                // Other UIIDs pass the guild check but open nothing.
                if (m_Data.UIID == (int)EUIID.Panel_GuildWorldBoss)
                {
                    UIManager.ShowUI(m_Data.UIID);
                }
                break;
        }

    }

    /// <summary>
    /// Expects vParams[0] to be an int role base ID. It selects that NPC only if it is currently
    /// found in the scene.
    /// </summary>
    private static void OnSelectNPC(params object[] vParams)
    {
        int nNpcID = (int)vParams[0];
        Obj_Character vObjCharacter = Singleton<ObjManager>.Instance.FindObjCharacterInSceneByRoleBaseId(nNpcID
                        , true);
        if (vObjCharacter != null)
        {
            Singleton<ObjManager>.Instance.MainPlayer.OnSelectTarget(vObjCharacter as Obj_Character, true);
        }
    }

    /// <summary>
    /// Does nothing unless the row's CopySceneID has a CopySceneLimit row. Each handled case opens
    /// the difficulty panel and sends the entry type and row from the ShowUI callback.
    /// </summary>
    public static void CopySceneOnClick(Tab_ActivityBase m_Data)
    {
        if (!m_Data.IsSupportOtherWorld)//非其他大陆
        {
            if (Utils.IsInOtherWorld())
            {
                return;
            }
        }

        Tab_CopySceneLimit copySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(m_Data.CopySceneID);
        if (copySceneData != null)
        {
            switch (m_Data.InitLogic)
            {
                case (int)EActivityHandle.ActivityHandle_CopyNormal:
                case (int)EActivityHandle.ActivityHandle_CopyManual:
                    //经验之地
                    if (m_Data.ID == 37)
                    {
                        UIManager.ShowUI((int)EUIID.Panel_Copy_Difficulty, (vSync, vParam) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_Exp, m_Data);
                        });
                    }//泰古祭坛
                    else if (m_Data.ID == 39)
                    {
                        UIManager.ShowUI((int)EUIID.Panel_Copy_Difficulty, (vSync, vParam) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_JalsaBexJiTanXu, m_Data);
                        });
                    }
                    break;
                case (int)EActivityHandle.ActivityHandle_CopyMaterielWZ:
                    UIManager.ShowUI((int)EUIID.Panel_Copy_Difficulty, (vSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_LiTianHuanTelvarel, m_Data);

                    });
                    break;
                case (int)EActivityHandle.ActivityHandle_CopyXueShiBaoKu:
                    UIManager.ShowUI((int)EUIID.Panel_Copy_Difficulty, (vSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_XueShiBaoKu, m_Data);
                    });
                    break;
            }
        }
    }

    #region 活动次数判断
    /// <summary>
    /// A missing row returns false, and AfterSomeDayOpen of -1 means no delay. Otherwise the
    /// activity opens strictly after midnight of the open date plus that many days.
    /// </summary>
    public static bool CanJoinAfterSomeDayOpen(int nActivityId)
    {
        bool isCan = false;
        Tab_ActivityBase vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(nActivityId);
        if (vData != null)
        {
            if(vData.AfterSomeDayOpen == -1)
            {
                return true;
            }
            // Multiplying by 10000 puts the server time on the same scale as DateTime.Ticks, which
            // are in 100-nanosecond units.
            long now = ServerTimeHelper.CurServerTime * 10000L;
            DateTime openTime = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
            openTime = openTime.AddDays(vData.AfterSomeDayOpen);
            long offsetDay = openTime.Ticks;
            if (now > offsetDay)
            {
                isCan = true;
            }
        }
        return isCan;
    }
    #endregion

    #region 层数奖励
    /// <summary>
    /// Selects the award rows for the current layer, the server's award index and the server world
    /// level, inclusive of both level bounds. The result is sorted ascending by TargetPoint.
    /// </summary>
    public static List<Tab_SYHCangBaoHuiAward> GetCutLayerGift()
    {
        List<Tab_SYHCangBaoHuiAward> vTempList = new List<Tab_SYHCangBaoHuiAward>();

        int nCutLayer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDID_CoveTreasureLayer);
        int nPlaceNumOfIndex = GameManager.gameManager.ServerCfg.TreasurePlaceNumOfIndex;
        int nPlaceWorldLvl = GameManager.gameManager.ServerCfg.TreasurePlaceWorldLvl;

        List<Tab_SYHCangBaoHuiAward> vGiftList = DataInstance<Tab_SYHCangBaoHuiAward>.Instance.ListData;

        for (int i = 0; i < vGiftList.Count; i++)
        {
            Tab_SYHCangBaoHuiAward vData = vGiftList[i];
            if (vData.LayerId == nCutLayer && vData.AwardIndex == nPlaceNumOfIndex && vData.MinLevel <= nPlaceWorldLvl && vData.MaxLevel >= nPlaceWorldLvl)
            {
                vTempList.Add(vData);
            }
        }
        vTempList.Sort((left, right) =>
        {
            return left.TargetPoint - right.TargetPoint;
        });
        return vTempList;
    }
    #endregion

    #region 三界劫累积奖励
    /// <summary>
    /// 累积奖励是否已领取
    /// </summary>
    public static bool IsJoinRewareDone()
    {
        int nAddVal;
        int nJoinCount;
        int nCheckValue;
        nAddVal = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDID_SanJieJieJoinReward);
        nCheckValue = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.ERefreshEveryday);
        // A stamp from an earlier day means nothing has been claimed today.
        if (nAddVal / 1000 != nCheckValue)
        {
            return false;
        }
        nJoinCount = nAddVal % 1000;
        if (nJoinCount == 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns the count below 1000 only when the stamp matches today; otherwise it returns 0.
    /// </summary>
    public static int GetMemoryChallengeFindCount()
    {
        int nAddVal;
        int nCheckValue;
        nAddVal = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDID_SanJieJieFindCount);
        nCheckValue = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.ERefreshEveryday);
        if (nAddVal / 1000 != nCheckValue)
        {
            return 0;
        }

        return nAddVal % 1000;
    }
    #endregion

    #region 记忆挑战每一轮
    /// <summary>
    /// Reads the per-round counter for rounds 1 to 3 and returns its count if the stamp is today,
    /// otherwise 0. Any other round leaves nAddVal at -1, whose integer quotient by 1000 is 0.
    /// </summary>
    public static int GetRountFingerCout(int nRound)
    {
        int nAddVal = -1;
        int nCheckValue = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.ERefreshEveryday);
      
        switch (nRound)
        {
            case 1:
                nAddVal = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDID_Round1Finger);
                break;
            case 2:
                nAddVal = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDID_Round2Finger);
                break;
            case 3:
                nAddVal = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDID_Round3Finger);
                break;
        }

        if (nAddVal / 1000 != nCheckValue)
        {
            return 0;
        }
        return nAddVal % 1000;
    }

    /// <summary>
    /// Returns 0 when the round has no Tab_JiYiBase row.
    /// </summary>
    public static int GetRoundFingerLimit(int nRound)
    {
        Tab_JiYiBase vData = DataInstance<Tab_JiYiBase>.Instance.GetDataById(nRound);
        if (vData != null)
        {
            return vData.LimitFinger;
        }
        return 0;
    }

    //完成的轮次 
    public static int GetDoneRounCout()
    {
        int nCount = 0;
        // A round without a table row has limit 0, so any non-zero count fails this check.
        if (GetRountFingerCout(1) != 0 && GetRountFingerCout(1) <= GetRoundFingerLimit(1))
        {
            if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.MFID_Round1Done))
            {
                nCount += 1;
            }
        }

        if (GetRountFingerCout(2) != 0 && GetRountFingerCout(2) <= GetRoundFingerLimit(2))
        {
            if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.MFID_Round2Done))
            {
                nCount += 1;
            }

        }
        if (GetRountFingerCout(3) != 0 && GetRountFingerCout(3) <= GetRoundFingerLimit(3))
        {

            if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.MFID_Round3Done))
            {
                nCount += 1;
            }
        }

        return nCount;
    }

    /// <summary>
    /// 通过轮数奖励是否已领取
    /// </summary>
    public static bool IsRoundRewardDone()
    {
        int nAddVal;
        int nJoinCount;
        int nCheckValue;
        nAddVal = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDID_JiYiRoundReward);
        nCheckValue = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.ERefreshEveryday);
        if (nAddVal / 1000 != nCheckValue)
        {
            return false;
        }
        nJoinCount = nAddVal % 1000;
        if (nJoinCount == 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 记忆挑战通过轮次
    /// </summary>
    /// <returns></returns>
    public static int GetMemoryChallengeRound()
    {
        int nAddVal;
        int nRound;
        int nCheckValue;
        nAddVal = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDID_JiYiRound);
        nCheckValue = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.ERefreshEveryday);
        // This value is packed by 100 rather than 1000, so the round is the last two digits.
        if (nAddVal /100 != nCheckValue)
        {
            return 0;
        }
        nRound = nAddVal % 100;
        return nRound;
    }

    #endregion

    /// <summary>
    /// 背包是否满了
    /// </summary>
    public static bool IsBagEnough()
    {
        bool isEnough = false;
        int canContainerSize = GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize();
        if (canContainerSize >= 2)//保守考虑 至少能容纳两个奖励 
        {
            isEnough = true;
        }
        else
        {
            MessageTipManager.ShowTips(1662032);//背包空间不足，请整理
        }
        return isEnough;
    }

    /// <summary>
    /// 活动条件限制
    /// </summary>
    public static bool ActivityLimit(Tab_ActivityBase vData, bool bShowTips = false)
    {
        bool isLimit = true;
        int nTipId = -1;
        string nParam = string.Empty;
        switch ((EActivityJoinType)vData.JoinLimitType)
        {
            case EActivityJoinType.Type_Level:
                isLimit = GameManager.gameManager.PlayerDataPool.AttrData.Level >= vData.JoinLimit;
                if (!isLimit)
                {
                    nTipId = 1671023;
                    nParam = vData.JoinLimit.ToString();
                }
                break;
            case EActivityJoinType.Type_Realm:
                isLimit = GameManager.gameManager.PlayerDataPool.RealmData.AdvancedData.ID >= vData.JoinLimit;
                // The realm row is fetched even on success, but its Name is read only when the
                // check fails.
                Tab_AdvancedBase vAdvancedData = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(vData.JoinLimit);
                if (!isLimit)
                {
                    nTipId = 1671025;
                    nParam = vAdvancedData.Name;
                }
                break;
            case EActivityJoinType.Type_ChangeJob:
                // Only the last decimal digit of ChangeJobId is compared with the limit.
                isLimit = GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 >= vData.JoinLimit;
                if (!isLimit)
                {
                    nTipId = 1671024;
                    nParam = Utils.GetAdvancedNameByChangeJob(vData.JoinLimit);
                }
                break;
            case EActivityJoinType.Type_CompleteMission:
                isLimit = GameManager.gameManager.MissionManager.IsMissionHaveDone(vData.JoinLimit);
                if (!isLimit)
                {
                    // This case has no tip parameter, so nParam stays empty.
                    nTipId = 8521;//日常任务未接或未完成
                }
                break;
        }
        if (bShowTips && !isLimit)
        {
            String strTip = StrDictionary.GetClientDictionaryString(nTipId, nParam);
            MessageTipManager.ShowTips(strTip);
        }
        return isLimit;
    }

    /// <summary>
    /// 限时特价数据获得
    /// </summary>
    public static double GetResidueTime(int type)
    {
        double residueTime = -1;
        ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
        DateTime now = ServerTimeHelper.GetCurDateTime();
        for (int i = 0; i < serverConfig.DirectPurchaseActivities.Count; i++)
        {
            Tab_IapGift2 product = DataInstance<Tab_IapGift2>.Instance.GetDataById(serverConfig.DirectPurchaseActivities[i].Kind);
            if (product != null && product.Type == type)
            {
                var startTime = new DateTime(serverConfig.DirectPurchaseActivities[i].StartTime);
                var endTime = new DateTime(serverConfig.DirectPurchaseActivities[i].EndTime);
                if (now >= startTime && now < endTime)
                {
                    int nWorldLevel = GameManager.gameManager.PlayerDataPool.ServerLevel;
                    // WorldLvList needs at least two entries, read as inclusive minimum and
                    // maximum.
                    if (nWorldLevel >= product.WorldLvList[0] && nWorldLevel <= product.WorldLvList[1])
                    {
                        residueTime = (endTime - now).TotalSeconds;
                        break;
                    }

                }
            }
        }
        return residueTime;
    }

    //类型type 1.锢魂，2.倍击月卡
    public static bool IsXianshiActOopen(int nActId,int type)
    { 
        Tab_ActivityBase vTabActivityBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(nActId);
        if (vTabActivityBase == null)
        {
            return false;
        }

        if(!GameManager.gameManager.PlayerDataPool.TopRightActivityData.IsActOpenByFunc(nActId))
        {
            return false;
        }

        bool isFind = false;
        ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
        DateTime now = ServerTimeHelper.GetCurDateTime();
        Tab_IapGift2 product = null;
        ServerConfig vServerConfig = GameManager.gameManager.ServerCfg;
        for (int i = 0; i < vServerConfig.DirectPurchaseActivities.Count; i++)
        {
            product = DataInstance<Tab_IapGift2>.Instance.GetDataById(vServerConfig.DirectPurchaseActivities[i].Kind);
            if (product != null && product.Type == type)
            {
                var startTime = new DateTime(vServerConfig.DirectPurchaseActivities[i].StartTime);
                var endTime = new DateTime(vServerConfig.DirectPurchaseActivities[i].EndTime);
                if (now >= startTime && now < endTime)
                {
                    int nWorldLevel = GameManager.gameManager.PlayerDataPool.ServerLevel;
                    if (nWorldLevel >= product.WorldLvList[0] && nWorldLevel <= product.WorldLvList[1])//世界等级，区分不同类型
                    {
                        isFind = true;
                        break;
                    }

                }
            }
        }
        return isFind;
    }
}
