/*
 * Keeps two integer sets of badge ids, one for upgrade hints and one for top-left menu entries,
 * and refreshes them from player data a little at a time. Update calls CheckAll, which visits
 * updatelst one entry per call. Most entries run their check in one go. An entry in frameMode 1 is
 * moved to frameIngLst and stepped on every call until its bool check reports done. After the last
 * entry, the list is re-sorted and the walk restarts only if CheckUpAndRedPointData asked for it,
 * which it accepts at most once per second. Checks read PlayerDataPool and call the Add/Del
 * methods, which fire events only when a set actually changes; the constructor also subscribes
 * some checks to game events so they run outside the schedule.
 */
using Games;
using Games.GlobeDefine;
using Games.Item;
using Games.Mission;
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class UpAndRedPointManager
{

    public float m_fTimeCheck = -1f;

    public float m_fTimeCheckGap = 1f;

    public bool m_bIsChecking = false;

    public bool m_bHasOtherCalls = false;

    private ESelectType m_eSelectType = ESelectType.RedPoint;

    /// <summary>
    /// Schedule walked by CheckAll. InitUpdateLst builds it once and ReSortUpdatelst reorders it in
    /// place, so after the first pass its order is no longer the order written in InitUpdateLst.
    /// </summary>
    List<RedPointUpdate> updatelst = null;
    /// <summary>
    /// Time.time of the last accepted CheckUpAndRedPointData request; with NeedSortUpdateLst it
    /// limits re-sort requests to one per second.
    /// </summary>
    float lastSortTime = 0f;
    bool NeedSortUpdateLst = false;
    /// <summary>
    /// Set when badges may have changed. The next CheckAll call fires Event_UpdateTopRightMenu
    /// instead of running any check.
    /// </summary>
    bool refreshTopRightMenu = false;
    /// <summary>
    /// Entries partway through a multi-call check (frameMode 2). CheckAll walks it from the end so
    /// finished entries can be removed inside the loop.
    /// </summary>
    List<RedPointUpdate> frameIngLst = new List<RedPointUpdate>(20);
    /// <summary>
    /// Position of the next entry CheckAll visits. It stays at updatelst.Count between passes until
    /// a re-sort resets it to 0.
    /// </summary>
    private int UpdateIdx = 0;

    /// <summary>
    /// Ids cast from EUpAndRedPointType; AddUpAndRedPoint and DelUpAndRedPoint treat it as a set,
    /// adding an id only when absent.
    /// </summary>
    public List<int> m_UpAndRedPointList;

    /// <summary>
    /// Ids cast from ETopLeftRedPointType, kept as a set by AddOtherRedPoint and DelOtherRedPoint
    /// in the same way.
    /// </summary>
    public List<int> m_OtherRedPointList;

    private int nCheckCollectSuit;
    private int nCheckCollectSuitCount;
    /// <summary>
    /// Creates both badge sets, subscribes checks that other code can trigger by event, and builds
    /// the schedule. Event_UpdateItem and Event_DestinyUpRedPoint both lead to
    /// CheckDestinyUpRedPoint, so an item change re-checks that point without waiting for its turn.
    /// </summary>
    public UpAndRedPointManager()
    {
        m_UpAndRedPointList = new List<int>();
        m_OtherRedPointList = new List<int>();

        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowRedPointOnRealmBtn, ShowRealmRedPoint);
        CEventManager.Instance.RegisterEvent<bool, bool>(EEventType.Event_ShowRedPointOnRoleBtn, ShowRoleRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateEquipRed, UpdateEquipRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowRedPointOnBlood, CheckBlood);
        CEventManager.Instance.RegisterEvent(EEventType.Event_BlessingRoleRed, CheckBlessingRed);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateStarSoulRedPoint, CheckXingHun);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SevenStarTabShowRedPoint, CheckSevenStarRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyUpRedPoint, CheckDestinyUpRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, CheckDestinyUpRedPoint);
        InitUpdateLst();
    }

    /// <summary>
    /// Each RedPointUpdate pairs a check with the name CheckAll uses as its profiler sample label.
    /// The entries given a third argument of 1 are CheckCollectSuit, CheckEquipTunShi and
    /// CheckChangeEquip; CheckEquipTunShi returns a bool that ends its run, the shape CheckAll's
    /// multi-call path expects from func2.
    /// </summary>
    void InitUpdateLst()
    {
        updatelst = new List<RedPointUpdate>();
        updatelst.Add(new RedPointUpdate(CheckRealmLevelUp, "CheckRealmLevelUp"));
        updatelst.Add(new RedPointUpdate(CheckRealmLevelUp, "CheckRealmLevelUp"));
        updatelst.Add(new RedPointUpdate(CheckEquipRedPoint, "CheckEquipRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckShenTong, "CheckShenTong"));
        updatelst.Add(new RedPointUpdate(CheckShenBingRedPoint, "CheckShenBingRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckBlood, "CheckBlood"));
        updatelst.Add(new RedPointUpdate(CheckXingHun, "CheckXingHun"));
        updatelst.Add(new RedPointUpdate(CheckCard, "CheckCard"));
        updatelst.Add(new RedPointUpdate(CheckLevelGiftFunc, "CheckLevelGiftFunc"));
        updatelst.Add(new RedPointUpdate(CheckEquipExchangeFunc, "CheckEquipExchangeFunc"));
        updatelst.Add(new RedPointUpdate(CheckXunYang, "CheckXunYang"));
        updatelst.Add(new RedPointUpdate(CheckShouHun, "CheckShouHun"));
        updatelst.Add(new RedPointUpdate(CheckShenWen, "CheckShenWen"));
        updatelst.Add(new RedPointUpdate(CheckZhanZhen, "CheckZhanZhen"));
        updatelst.Add(new RedPointUpdate(CheckSuiCong, "CheckSuiCong"));
        updatelst.Add(new RedPointUpdate(CheckWing, "CheckWing"));
        updatelst.Add(new RedPointUpdate(CheckGuild, "CheckGuild"));
        updatelst.Add(new RedPointUpdate(CheckHeCheng, "CheckHeCheng"));
        updatelst.Add(new RedPointUpdate(CheckJuHun, "CheckJuHun"));
        updatelst.Add(new RedPointUpdate(CheckAvatar, "CheckAvatar"));
        updatelst.Add(new RedPointUpdate(CheckShenShou, "CheckShenShou"));
        updatelst.Add(new RedPointUpdate(CheckBenYuanRedPoint, "CheckBenYuanRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckLingBaoRedPoint, "CheckLingBaoRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckJieYuanRedPoint, "CheckJieYuanRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckBlessingRed, "CheckBlessingRed"));
        updatelst.Add(new RedPointUpdate(CheckShenPuShenPo, "CheckShenPuShenPo"));
        updatelst.Add(new RedPointUpdate(CheckShenPuJinHua, "CheckShenPuJinHua"));
        updatelst.Add(new RedPointUpdate(CheckLingGangRedPoint, "CheckLingGangRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckJuHunRedPoint, "CheckJuHunRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckEquipCollectBool, "CheckEquipCollectBool"));
        updatelst.Add(new RedPointUpdate(CheckArtifactRedPoint, "CheckArtifactRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckCardActiveRedPoint, "CheckCardActiveRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckCardFetterRedPoint, "CheckCardFetterRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckLingGangLevelRedPoint, "CheckLingGangLevelRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckLingGangStepRedPoint, "CheckLingGangStepRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckLingGangSkillRedPoint, "CheckLingGangSkillRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckSevenStarRedPoint, "CheckSevenStarRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckMarryBtnRedPoint, "CheckMarryBtnRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckExpblessing, "CheckExpblessing"));
        updatelst.Add(new RedPointUpdate(CheckWarPetBtnRedPoint, "CheckWarPetBtnRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckSoulPowerRedPoint, "CheckSoulPowerRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckQiYuanRedPoint, "CheckQiYuanRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckJiLingRedPoint, "CheckJiLingRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckYuanShenRedPoint, "CheckYuanShenRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckDiamondRedPoint, "CheckDiamondRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckShenWangDianHunt, "CheckShenWangDianHunt"));
        updatelst.Add(new RedPointUpdate(CheckGZLYRedPoint, "CheckGZLYRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckMaiDianStarSoul, "CheckMaiDianStarSoul"));
        updatelst.Add(new RedPointUpdate(CheckRongYaoAwake, "CheckRongYaoAwake"));
        updatelst.Add(new RedPointUpdate(CheckDestinyBloodRedPoint, "CheckDestinyBloodRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckLongHunRedPoint, "CheckLongHunRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckDestinyRedPoint, "CheckDestinyRedPoint"));
        updatelst.Add(new RedPointUpdate(CheckCollectSuit, "CheckCollectSuit", 1));
        updatelst.Add(new RedPointUpdate(CheckEquipTunShi, "CheckEquipTunShi", 1));
        updatelst.Add(new RedPointUpdate(CheckChangeEquip, "CheckChangeEquip", 1));
        updatelst.Add(new RedPointUpdate(CheckQQGameRedPoint, "CheckQQGameRedPoint"));
    }

    /// <summary>
    /// Removes the same nine handler subscriptions the constructor added; it runs when the garbage
    /// collector finalizes the instance.
    /// </summary>
    ~UpAndRedPointManager()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowRedPointOnRealmBtn, ShowRealmRedPoint);
        CEventManager.Instance.UnRegisterEvent<bool, bool>(EEventType.Event_ShowRedPointOnRoleBtn, ShowRoleRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowRedPointOnBlood, CheckBlood);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateEquipRed, UpdateEquipRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BlessingRoleRed, CheckBlessingRed);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateStarSoulRedPoint, CheckXingHun);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SevenStarTabShowRedPoint, CheckSevenStarRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyUpRedPoint, CheckDestinyUpRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, CheckDestinyUpRedPoint);
    }

    public ESelectType SelectType
    {
        get
        {
            return m_eSelectType;
        }
        set
        {
            m_eSelectType = value;
        }
    }

    public List<int> UpAndRedPointList
    {
        get
        {
            return m_UpAndRedPointList;
        }
    }

    public List<int> OtherRedPointList
    {
        get
        {
            return m_OtherRedPointList;
        }
    }
    /// <summary>
    /// Each call advances the schedule by at most one entry plus one step of every multi-call
    /// check, so a full pass over updatelst takes at least one call per entry.
    /// </summary>
    public void Update()
    {
        CheckAll();
        
    }
    /// <summary>
    /// Guard for CheckAll. While any of these containers is missing, no check runs and UpdateIdx
    /// does not advance, so the schedule resumes where it stopped once the data arrives.
    /// </summary>
    bool CheckCommonCondition()
    {
        if (GameManager.gameManager.PlayerDataPool == null || GameManager.gameManager.PlayerDataPool.FunctionOpen == null ||
            GameManager.gameManager.PlayerDataPool.EquipPack == null || GameManager.gameManager.PlayerDataPool.EquipPack.ItemList == null ||
            GameManager.gameManager.PlayerDataPool.BackPack == null || GameManager.gameManager.PlayerDataPool.BackPack.ItemList == null)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Requests a new pass. A call within one second of the last accepted one is ignored, and the
    /// pass starts only when CheckAll reaches the end of the current one. For example, calls at
    /// 10.0 s, 10.5 s and 11.2 s set the flag at 10.0 and again at 11.2.
    /// </summary>
    public void CheckUpAndRedPointData()
    {
        
        if (Time.time - lastSortTime > 1)
        {
            NeedSortUpdateLst = true;
            lastSortTime = Time.time;
        }
    }
    /// <summary>
    /// Runs between passes. Entries already checked get an UpdateTime 1 to 3 seconds ahead and are
    /// re-armed. Entries still pending, including multi-call ones still in frameIngLst, keep their
    /// state. The new times only take effect at the following sort, and CheckAll never waits for
    /// them.
    /// </summary>
    void ReSortUpdatelst()
    {
        updatelst.Sort(sortFunc);
        for (int i = 0; i < updatelst.Count; i++)
        {
            var u = updatelst[i];
            if (!u.needUpdate)
            {
                u.UpdateTime = Time.time + UnityEngine.Random.Range(1f, 3f);
                u.needUpdate = true;
            }
        }
        NeedSortUpdateLst = false;
    }
    /// <summary>
    /// Orders by UpdateTime descending, so the entry with the later time comes first. For example,
    /// times 5 and 8 place the entry at 8 before the entry at 5.
    /// </summary>
    private int sortFunc(RedPointUpdate rq1, RedPointUpdate rq2)
    {
        if (rq1 != null && rq2 != null)
        {
            if (rq1.UpdateTime > rq2.UpdateTime)
            {
                return -1;
            }
            return 1;
        }
        return 0;
    }


    /// <summary>
    /// One scheduling step. A pending top-right refresh uses up the whole call. Otherwise one
    /// updatelst entry is visited, every multi-call check takes one step, and only after the last
    /// entry may the list be re-sorted.
    /// </summary>
    public void CheckAll()
    {
        try
        {
            if (!CheckCommonCondition() || !DataOpt.IsInit)
                return;

            if (refreshTopRightMenu)
            {//延时刷新，上一帧更新数据，下一帧发消息，避免一次To生成多个；
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateTopRightMenu);
                refreshTopRightMenu = false;
                return;
            }
            // Local to this call, so the refresh below is raised only when the entry just run was
            // the last one in the list.
            var topRightMenuDirty = false;
            if (UpdateIdx < updatelst.Count) 
            {
                // The index advances before the check runs. A check that throws is therefore
                // passed over for this pass, and because needUpdate stays true it is visited again
                // in the next pass.
                var updater = updatelst[UpdateIdx++];
                if (updater.needUpdate)
                {
                    // frameMode 0 runs the whole check at once. frameMode 1 moves the entry to
                    // frameIngLst and sets it to 2, so a visit in a later pass skips it while it
                    // is still running.
                    if (updater.frameMode == 0)
                    {
                        ProfilerUtil.BeginSample(updater.funcName);
                        updater.func();
                        ProfilerUtil.EndSample();
                        updater.UpdateTime = Time.time;
                        updater.needUpdate = false;
                        topRightMenuDirty = true;
                    }
                    else if (updater.frameMode == 1)
                    {
                        // Removing before adding keeps at most one copy of the entry in
                        // frameIngLst.
                        frameIngLst.Remove(updater);
                        frameIngLst.Add(updater);
                        updater.frameMode = 2;
                    }
                }
            }
           
            // Every multi-call check takes one step per call. A true result from func2 finishes
            // it: the entry leaves the list, goes back to frameMode 1 so the next pass can enlist
            // it again, and asks for a top-right refresh.
            if(frameIngLst.Count>0)
            {
                for (int i = frameIngLst.Count-1; i >= 0; i--)
                {
                    var updater = frameIngLst[i];
                    if (updater.frameMode == 2)
                    {
                        if (updater.func2())
                        {
                          
                            frameIngLst.RemoveAt(i);
                            updater.frameMode = 1;//设为非帧
                            updater.needUpdate = false;
                            refreshTopRightMenu = true;
                        }  
                    }
                }
            }
           

            // At the end of the list nothing more is visited until a re-sort has been requested;
            // multi-call checks keep stepping in the meantime.
            if (UpdateIdx >= updatelst.Count)
            {
                if (topRightMenuDirty)
                {
                    refreshTopRightMenu = true;
                }
                if (NeedSortUpdateLst)
                {
                    ReSortUpdatelst();
                    UpdateIdx = 0;
                }
               
            }
        }
        catch (System.Exception ex)
        {
            // Exceptions are swallowed so one failing check cannot stop the scheduler. They are
            // logged only in development builds and the editor.
            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
            {
                LogModule.ErrorLog(ex.ToString());
            }
        }
    }
    /// <summary>
    /// While function bit 206 is off, the method returns without touching Type_LingGangSkill, so a
    /// point set earlier stays. Otherwise the point follows CanShowSkillLevelUpRedPoint.
    /// </summary>
    void CheckLingGangSkillRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 206))
        {
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.LingGangData.CanShowSkillLevelUpRedPoint())
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_LingGangSkill);
        } 
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_LingGangSkill);
        }
    }
    /// <summary>
    /// Same gate as the other LingGang checks (bit 206); the step point follows
    /// CanShowFenJieRedPoint.
    /// </summary>
    void CheckLingGangStepRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 206))
        {
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.LingGangData.CanShowFenJieRedPoint())
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_LingGangStep);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_LingGangStep);
        }
    }
    /// <summary>
    /// Bit 206 again. The level point follows CanShowLevelUpRedPoint and is left as it was while
    /// the bit is off.
    /// </summary>
    void CheckLingGangLevelRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 206))
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.m_LingGangData.CanShowLevelUpRedPoint())
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_LingGangLevel);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_LingGangLevel);
        }
    }
    /// <summary>
    /// Gated on function bit 13 like CheckCardActiveRedPoint, so with the bit off neither card
    /// point is changed.
    /// </summary>
    public void CheckCardFetterRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 13))
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.m_cardGameData.IsJiBanCanLevelUp())
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_CardFetter);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_CardFetter);
        }
    }
    public void CheckCardActiveRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 13))
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.m_cardGameData.CheckCardLevelRed())
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_CardActive);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_CardActive);
        }
    }

    /// <summary>
    /// Function bit 149 gates the JuHun equip point, which shows when any JuHun piece can be
    /// equipped.
    /// </summary>
    void CheckJuHunRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 149))
        {
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.JuHunData.CanEquipJuHunAny())
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_JuHunEquiped);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_JuHunEquiped);
        }
    }


    /// <summary>
    /// Both ShenPu checks share function bit 1 and return early together when it is off.
    /// </summary>
    void CheckShenPuJinHua()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 1))
        {
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.m_StarSoulData.CanLevelUp())
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_ShenPuJinHua);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_ShenPuJinHua);
        }
    }
    /// <summary>
    /// Passes 2 to CanShowRedPoint; the result alone decides Type_ShenPuShenPo.
    /// </summary>
    void CheckShenPuShenPo()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 1))
        {
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.m_PetSoulStoneData.CanShowRedPoint(2))
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_ShenPuShenPo);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_ShenPuShenPo);
        }
    }

    void CheckRole()
    {
        
    }
    /// <summary>
    /// Fires Event_SetAnalyzeBtnState with true only when the id is new, so checks that keep
    /// finding the same state raise no events. Contains is a linear scan of the list.
    /// </summary>
    public void AddUpAndRedPoint(EUpAndRedPointType eType)
    {
        int iType = (int)eType;
        if (!m_UpAndRedPointList.Contains(iType))
        {
            m_UpAndRedPointList.Add(iType);
            CEventManager.Instance.FireEvent(EEventType.Event_SetAnalyzeBtnState,true);
        }
    }

    /// <summary>
    /// List.Remove returns false when the id was absent, so the false event fires only on a real
    /// removal.
    /// </summary>
    public void DelUpAndRedPoint(EUpAndRedPointType eType)
    {
        int iType = (int)eType;
        if (m_UpAndRedPointList.Remove(iType))
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SetAnalyzeBtnState, false);
        }
    }

    /// <summary>
    /// Fires Event_ShowRedPointOnSwitchUI only when the set actually changes.
    /// </summary>
    public void AddOtherRedPoint(ETopLeftRedPointType eType)
    {
        int iType = (int)eType;
        if (!m_OtherRedPointList.Contains(iType))
        {
            m_OtherRedPointList.Add(iType);
            
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnSwitchUI, true);
        }
    }

    /// <summary>
    /// Also fires with true, as AddOtherRedPoint does, so the event argument alone does not say
    /// whether a point was added or removed.
    /// </summary>
    public void DelOtherRedPoint(ETopLeftRedPointType eType)
    {
        int iType = (int)eType;
        if (m_OtherRedPointList.Remove(iType))
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnSwitchUI, true);
        }
    }

  
    
    /// <summary>
    /// bCanShow is fixed at false, so every call removes Type_HeCheng if it is present.
    /// </summary>
    public void CheckHeCheng()
    {
        bool bCanShow = false;
        if (bCanShow)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_HeCheng);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_HeCheng);
        }
    }

    /// <summary>
    /// Function bit 69 gates both this and ShowRealmRedPoint. The promote result sets the up point
    /// and is then passed on, where the top-left realm point may still show for other reasons.
    /// </summary>
    public void CheckRealmLevelUp()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 69))
        {
            return;
        }

        bool bCanShow = GameManager.gameManager.PlayerDataPool.RealmData.IsCanPromote();
        if (bCanShow)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_RealmLevelUp);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_RealmLevelUp);
        }
        ShowRealmRedPoint(bCanShow);
    }

    /// <summary>
    /// Also the Event_ShowRedPointOnRealmBtn handler, where isShow comes from the event. With bit
    /// 69 on, Event_UpdateBottomMenuRedPoint fires whether or not the top-left realm point changes.
    /// </summary>
    private void ShowRealmRedPoint(bool isShow)
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 69))
        {
            return;
        }

        int nRoleMissionID = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)((int)MissionValue.MV_MenPaiJinjieJobLevel));

        int nUnlockedNum = 0;
        int nNowCount = 0;
        int nPromotingJobLevel = GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel;

        //境界未解开数量
        List<Tab_AdvancedBase> tJobAdvancedValues = DataInstance<Tab_AdvancedBase>.Instance.ListData;
        // A row counts as unlocked when its Job is below the job level being processed and its ID
        // is at most nRoleMissionID. For example, with job level 3 and mission data 5, a row with
        // Job 2 and ID 5 counts, while a row with Job 3 or ID 6 does not.
        for (int i = 0; i < tJobAdvancedValues.Count; i++)
        {
            if (nPromotingJobLevel > tJobAdvancedValues[i].Job && nRoleMissionID + 1 > tJobAdvancedValues[i].ID)
            {
                nUnlockedNum++;
            }
        }

        //境界见识，未领取奖励个数or可进阶个数
        bool vIsCanLevelUp = false;
        var strengthenLst = DataInstance<Tab_StrengthenSubClass>.Instance.ListData;
        // Only the first nUnlockedNum rows are examined, in table order. Null rows still use up a
        // slot because nNowCount increases after the null check. With nUnlockedNum 0 the loop
        // breaks at once.
        for (int i = 0; i < strengthenLst.Count; i++)
        {
            if (nNowCount >= nUnlockedNum)
            {
                break;
            }
            Tab_StrengthenSubClass strengthen = strengthenLst[i];
            if (strengthen != null)
            {
                int vMissionData = GameManager.Instance.MissionManager.Missions.GetMissionDataById((EMissionDataId)strengthen.FlagID);

                // A row qualifies if its flag mission is finished or one of its missions still has
                // a reward to take, and the first such row is enough.
                if (vMissionData == (int)EMissionOperation.MO_FINISH || WhetherHaveUnReceived(strengthen))
                {
                    vIsCanLevelUp = true;
                    break;
                }
            }
            nNowCount++;
        }

        // Short-circuit evaluation means CheckRealmPracticeRedPoint runs only when neither the
        // argument nor the strengthen rows already show the point.
        isShow = isShow || vIsCanLevelUp || CheckRealmPracticeRedPoint();
        if (isShow)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_Realm);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_Realm);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

    /// <summary>
    /// 该境界是否有未领取的奖励
    /// </summary>
    /// <returns></returns>
    public bool WhetherHaveUnReceived(Tab_StrengthenSubClass vStrengthen)
    {
        // A mission counts when its id is in the finish list but not in RealmAddAttributeID. Slots
        // of -1 and ids with no table row are skipped. If either list is null the method returns
        // false at once, even if later missions would match.
        bool vIsReceived = false;
        for (int i = 0; i < vStrengthen.MissionIDList.Count; i++)
        {
            if (vStrengthen.MissionIDList[i] == -1)
            {
                continue;
            }
            Tab_StrengthenBase tableData = DataInstance<Tab_StrengthenBase>.Instance.GetDataById(vStrengthen.MissionIDList[i]);
            if (tableData == null)
            {
                continue;
            }
            List<int> finishList = GameManager.gameManager.PlayerDataPool.CombatUpData.GetFinishList();
            if (finishList == null)
            {
                return false;
            }
            if (finishList.Contains(tableData.ID))
            {
                List<int> RealmAddAttributeID = GameManager.gameManager.PlayerDataPool.RealmAddAttributeID;
                if (RealmAddAttributeID == null)
                {
                    return false;
                }
                if (!RealmAddAttributeID.Contains(tableData.ID))
                {
                    vIsReceived = true;
                    break;
                }
            }
        }
        return vIsReceived;
    }

    /// <summary>
    /// 典藏修习是否能升级
    /// 攻伐修习|防御修习|根骨修习|悟性修习|奇门修习
    /// </summary>
    public bool CheckRealmPracticeRedPoint()
    {
        // With function bit 535 off no practice can show, so the realm point depends only on its
        // other two sources.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 535)) 
        {
            return false;
        }

        bool vIsCanLevelUP = false;
        int vMenPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        // Pooled list of the practice types the player already has; it is cleared and returned to
        // MyListPool before the method returns.
        List<int> vTypeIDs = MyListPool<int>.Get();
        List<SMDRealmPracticeData> practiceDatas = GameManager.gameManager.PlayerDataPool.RealmData.RealmPracticeData;
        if (practiceDatas != null)
        {
            for (int i = 0; i < practiceDatas.Count; i++)
            {
                vTypeIDs.Add(practiceDatas[i].RealmPracticeId);
                // The row id packs type, MenPai and current level in decimal as type*10000 +
                // MenPai*100 + level. For example, type 3, MenPai 2 and level 15 give 30215. This
                // stays unambiguous only while MenPai and level are below 100.
                Tab_RealmPracticeLevelUp vLevelUp = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(practiceDatas[i].RealmPracticeId * 10000 + vMenPai * 100 + practiceDatas[i].RealmPracticeLevel);
                if (vLevelUp != null)
                {
                    int vHaveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vLevelUp.CostItemId);
                    if (vHaveCount >= vLevelUp.CostItemCount)
                    {
                        // Holding enough items is not sufficient: a row whose BreakThrough is Lock
                        // does not count.
                        if (vLevelUp.BreakThrough != (int)ERealmPracticeBreak.Lock)
                        {
                            vIsCanLevelUP = true;
                            break;
                        }
                    }
                }
            }
        }
        if (!vIsCanLevelUP)
        {
            // Types 1 to 5 with no record are checked at level 0; for example, type 4 with MenPai
            // 2 reads row 40200, so a practice that can be started also lights the point.
            for (int type = 1; type <= 5; type++)
            {
                if (vTypeIDs.Contains(type))
                {
                    continue;
                }
                Tab_RealmPracticeLevelUp vLevelUp = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(type * 10000 + vMenPai * 100);
                if (vLevelUp != null)
                {
                    int vHaveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vLevelUp.CostItemId);
                    if (vHaveCount >= vLevelUp.CostItemCount)
                    {
                        if (vLevelUp.BreakThrough != (int)ERealmPracticeBreak.Lock)
                        {
                            vIsCanLevelUP = true;
                            break;
                        }
                    }
                }
            }
        }
        vTypeIDs.Clear();
        MyListPool<int>.Recycle(vTypeIDs);
        return vIsCanLevelUP;
    }

    /// <summary>
    /// The role point follows the event's isShowAchv or any unclaimed achievement reward. The
    /// new-title point is set separately from HonorData, and the bottom-menu event fires afterwards
    /// in both cases.
    /// </summary>
    void ShowRoleRedPoint(bool isShowAchv, bool isCheckTitle)
    {
        bool isShowAchievement = !GameManager.gameManager.PlayerDataPool.HonorData.IsNoMoreAchvReward();
        bool isShowTitle = GameManager.gameManager.PlayerDataPool.HonorData.IsHasNewTitle();
        if (isShowAchv || isShowAchievement)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_Role);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_Role);
        }

        if (isShowTitle)
            AddOtherRedPoint(ETopLeftRedPointType.Type_Role_New);
        else
            DelOtherRedPoint(ETopLeftRedPointType.Type_Role_New);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

    /// <summary>
    /// Has no function-open gate, so the point follows ShenBingCanLevelUp on every visit.
    /// </summary>
    public void CheckShenBingRedPoint()
    {
        if (GameManager.gameManager.PlayerDataPool.m_ArtifactData.ShenBingCanLevelUp())
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_ShenBing);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_ShenBing);
        }
    }

    private int nCheckEquipTunShi = 0;
    private int nTunShiItemCount = 0;
    private long nTunShiVal = 0;
    /// <summary>
    /// 装备吞噬
    /// 优先级：吞噬积分>=60000>30件蓝装及以上>不红点
    /// </summary>
    public bool CheckEquipTunShi()
    {
        // Returning true while the feature is closed, or while the pack is empty, ends a
        // multi-call run at once without changing the point.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 68))
        {
            return true;
        }

        List<CItem> vItems = GameManager.gameManager.PlayerDataPool.m_oBackPack.m_Items;

        if (vItems.Count <= 0) return true;

        int itemCount = 0;  //蓝色可吞噬装备数量
        long tunshiVal = 0;
       
        // The cursor wraps at the item count, so a pack that shrank since the last call still
        // starts inside it. A scan that starts at the first item clears the running totals.
        int curIdx = nCheckEquipTunShi = nCheckEquipTunShi % vItems.Count;
        if (curIdx == 0)
        {
            nTunShiItemCount = 0;
            nTunShiVal = 0;
        }
        // Each call scans about a thirtieth of the pack. For example, 90 items gives 3 per call.
        // With fewer than 30 items, one item is scanned per call.
        int num = Mathf.Max(1, vItems.Count/(30));
        for (int i = curIdx; i < vItems.Count&&i< nCheckEquipTunShi+ num; i++)
        {
            CItem vItemData = vItems[i];
            if (vItemData == null)
            {
                continue;
            }
            if (vItemData.m_vItemInfo == null)
                continue;

            // The consumable value adds UseParam times the stack count. For example, UseParam 2000
            // on a stack of 10 adds 20000 toward 60000.
            if (vItemData.m_vItemInfo.ClassID == (int)EItemType.EIT_EquipTunShi)
            {//装备吞噬
                tunshiVal += vItemData.m_vItemInfo.UseParam * vItemData.m_nItemCount;
            }
            // A piece counts only if all of these hold: blue or better by table Quality, at most
            // orange by GetQuality, a MenPai requirement other than -1, StartCount at most 1 and
            // RMBAttribute at most -1.
            if (vItemData.IsEquipMent() && vItemData.m_vItemInfo.Quality >= (int)EItemColor.EM_BLUE && vItemData.m_vItemInfo.MenPaiRequire != -1 && vItemData.StartCount <= 1 && vItemData.m_vEquipInfo.RMBAttribute <= -1 && vItemData.GetQuality() <= (int)EItemColor.ITEMCOLOR_ORANGE)
            {//【新手指引】不能显示护身装备（新手指引），神装不能吞噬；
                itemCount++;
            }
        }
        nTunShiItemCount += itemCount;
        nTunShiVal += tunshiVal;
        nCheckEquipTunShi += num;
        // Wrapping to 0 marks a finished scan. For example, with 90 items at 3 per call the cursor
        // goes 0, 3, … 87, then reaches 90 and wraps to 0 on the 30th call.
        if (nCheckEquipTunShi >= vItems.Count)
        {
            nCheckEquipTunShi = 0;
        }
        // Either total consumable value of at least 60000, or more than 30 qualifying
        // blue-or-better equipment items, shows the badge. Both totals cover the items scanned
        // so far in this run; the badge is removed only once the whole pack has been scanned.
        bool vIsCanTunshi = nTunShiVal >= 60_000 || nTunShiItemCount > 30;
        if (vIsCanTunshi)
        {
            // Resetting the cursor when the point is shown makes the next run start from the first
            // item with cleared totals.
            nCheckEquipTunShi = 0;
            AddUpAndRedPoint(EUpAndRedPointType.Type_EquipTunShi);
        }
        else if (nCheckEquipTunShi == 0)
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_EquipTunShi);
        }
        // Fired on every call, even when neither badge set changed.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
        // A true return ends the multi-frame run, once the badge is shown or the whole pack has
        // been scanned.
        return vIsCanTunshi|| nCheckEquipTunShi==0;
    }

    private int nCheckChangeEquip = 0;
    private int[] m_NewRechargeTabId = new int[] { 1600, 1601, 1602, 1700, 1701, 1702, 1800, 1801, 1802 };
    private List<int> SCLst = new List<int>();
    private Tab_GaoBaoReward mCurRewardTab = null;
    /// <summary>
    /// Above level 400 with XiLianPanelOpen, the XiLian check is skipped and counts as false. The
    /// || chain below stops at the first true check, so later checks run only when earlier ones are
    /// false.
    /// </summary>
    public void CheckEquipRedPoint()
    {
        bool Type_XiLianbool = false;
        int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        if (level > 400 && GameManager.gameManager.PlayerDataPool.XiLianPanelOpen)
        {
            Type_XiLianbool = false;
        }
        else
        {
            Type_XiLianbool = IsXiLianRedPoint();
        }

        if (Type_XiLianbool || CheckEquipQH()|| CheckInlayRedPoint()|| CheckEquipFusionRedPoint()|| CheckSuiStoneRedPoint()|| CheckEquipGhostRedPoint()|| CheckEquipZhuHun()|| CheckShenZhuangEquipBool())
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_Equip);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_Equip);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);

        // The XiLian up point reuses the same flag that fed the equip entry, and is set after the
        // bottom-menu event has fired.
        if (Type_XiLianbool)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_XiLian);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_XiLian);
        }
    }

    /// <summary>
    /// The origin (BenYuan) points: the top-left entry while anything can be done, and the
    /// equip, level-up and step-up points of its screen.
    /// </summary>
    public void CheckBenYuanRedPoint()
    {
        // A null BenYuanData returns before any point or event changes.
        BenYuanData data = GameManager.gameManager.PlayerDataPool.BenYuanData;
        if (data == null)
        {
            return;
        }
        if (data.CheckRedPoint())
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_BenYuan);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_BenYuan);
        }
        // The bottom-menu event follows the top-left change. The three screen points below are
        // then set independently of each other and of the top-left result.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);

        if (data.CheckEquipRedPoint()) AddUpAndRedPoint(EUpAndRedPointType.Type_BenYuanEquip);
        else DelUpAndRedPoint(EUpAndRedPointType.Type_BenYuanEquip);

        if (data.CheckLevelUpByItemCount()) AddUpAndRedPoint(EUpAndRedPointType.Type_BenYuanLevelUp);
        else DelUpAndRedPoint(EUpAndRedPointType.Type_BenYuanLevelUp);

        if (data.CheckStepUpRedPoint()) AddUpAndRedPoint(EUpAndRedPointType.Type_BenYuanStepUp);
        else DelUpAndRedPoint(EUpAndRedPointType.Type_BenYuanStepUp);
    }

    /// <summary>
    /// The equipment spirit (FuLing) point: a worn piece whose spirit can be opened or raised,
    /// or the spirit halls (HuLing) can be raised.
    /// </summary>
    public bool CheckEquipGhostRedPoint()
    {
        Games.Item.CItemContainer equipPack = GameManager.gameManager.PlayerDataPool.EquipPack;
        if (equipPack == null || equipPack.ItemList == null)
        {
            return false;
        }
        // Worn items whose slot cannot be resolved (a negative component) are skipped, and the
        // first slot that can open or raise its spirit ends the scan with true.
        for (int i = 0; i < equipPack.ItemList.Count; i++)
        {
            Games.Item.CItem item = equipPack.ItemList[i];
            if (item == null)
            {
                continue;
            }
            int nComponent = equipPack.GetEquipComponetByGuId(item.ItemGuid);
            if (nComponent < 0)
            {
                continue;
            }
            if (EquipGhostData.CheckEquipGhostCanOpen(nComponent) || EquipGhostData.CheckFuLingLevelUp(nComponent))
            {
                return true;
            }
        }
        // HuLing is checked only when no worn slot qualifies.
        return EquipGhostData.CheckHuLingLevelUp();
    }

    /// <summary>
    /// The artifact (ShenQi) point: once the system is open, until the artifact screen has been
    /// opened once, and whenever an artifact can be raised or unlocked.
    /// </summary>
    public void CheckArtifactRedPoint()
    {
        ArtifactData data = GameManager.gameManager.PlayerDataPool.ArtifactData;
        bool bShow = false;
        // Unlike the checks that return early when closed, a closed system or missing data here
        // removes the point.
        if (data != null && BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.EFO_ShenQi))
        {
            // Until the screen has been opened once, bShow is true without looking at any
            // artifact.
            bShow = !data.FirstOpenArtifactUI;
            if (!bShow)
            {
                // Otherwise every Tab_ArtifactBase key is tried until one can show, passing true
                // as CanShowRedPoint's second argument.
                foreach (var pair in DataInstance<Tab_ArtifactBase>.Instance.GetData())
                {
                    if (data.CanShowRedPoint(pair.Key, true))
                    {
                        bShow = true;
                        break;
                    }
                }
            }
        }
        if (bShow)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_ShenQiQiangHua);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_ShenQiQiangHua);
        }
    }
}
