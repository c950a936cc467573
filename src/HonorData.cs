/*
 * Holds the client-side copy of the player's achievements and titles, fed by server replies and
 * turned into UI refreshes through CEventManager events. Server messages enter through
 * AchieveInit, GetAchvReward, TitleInit and ChangeTitle, which overwrite the stored lists and then
 * fire events for panels, red dots and the main player's head info. The query methods filter and
 * sort those same lists against the Tab_AchievementBase table for the panels. Achievements that
 * arrive before login are buffered and replayed through HandleOneNewAchv once login is done, and
 * new ones during play are queued for the notify window. CleanUp must run first, since the lists
 * and queues start out null.
 */
using UnityEngine;
using System.Collections;
using Shark;
using System.Collections.Generic;
using System.Linq;
using Games.GlobeDefine;

/// <summary>
/// Several methods reach honor state through GameManager.gameManager.PlayerDataPool.HonorData
/// rather than through this, so their effect lands on whichever instance the player data pool
/// holds.
/// </summary>
public class HonorData
{
    /// <summary>
    /// Scratch dictionary reused by GetAchvedDic; it is cleared and refilled on every call, so the
    /// returned object is the same instance each time.
    /// </summary>
    private Dictionary<int, SMDAchievementUnitData> list = new Dictionary<int, SMDAchievementUnitData>();

    /// <summary>
    /// 成就数据
    /// </summary>
    public List<SMDAchievementUnitData> AchievementData;

    public const int MAX_WARE_TITLE_PROP_COUNT = 4;
    public const int RECENT_SHOW_COUNT = 5;

    /// <summary>
    /// Tab currently shown in the main property window; ChangeTitle and HandleOneNewAchv read it to
    /// decide whether to re-request a list, and no method in this class writes it.
    /// </summary>
    public GameDefine_Globe.MainProperUITabType MainProperUICurTabIndex;

    /// <summary>
    /// New achievement IDs waiting for the in-game notify window; PushNewAchvOnPlaying appends to
    /// it and IsShouldNotifyNewAchv checks whether any remain.
    /// </summary>
    public List<int> m_qeueNewAchvOnPlaying;
    /// <summary>
    /// Achievement IDs that arrived before login finished, kept in arrival order until
    /// PopAllNewAchvsAfterLogin replays them.
    /// </summary>
    public List<int> m_qeueNewAchvBeforeLogin;
    /// <summary>
    /// Title ID to read flag; a false value marks an unread title and makes IsHasNewTitle return
    /// true.
    /// </summary>
    public Dictionary<int, bool> m_titleReadFlagDict;

    /// <summary>
    /// 当前使用的称号ID
    /// </summary>
    public int CurrentTitleId
    {
        get;
        set;
    }

    /// <summary>
    /// 称号列表
    /// </summary>
    public List<SMDTitleUnitData> TitleList
    {
        get;
        set;
    }

    /// <summary>
    /// 成就的状态
    /// </summary>
    public enum eAchvState
    {
        /// <summary>
        /// Values are compared as ints against SMDAchievementUnitData.Status, and the filters use
        /// &gt;= and &gt;, so the numeric order (unachieved, achieved and unclaimed, claimed) must
        /// stay as it is.
        /// </summary>
        UN_ACHIEVED = 0,
        ACHIEVED_BUT_NOT_DRAW = 1,
        ACHIEVED_AND_DRAWN = 2,
    }

    public enum eChatChnType
    {
        WORLD,
        CURRENT,
        GUILD,
        TEAM,
    }

    /// <summary>
    /// 是否获得了新成就
    /// </summary>
    public bool IsGetNewAchievement
    {
        // Cleared by GetAchvReward once no claimable reward remains; CleanUp does not reset it.
        get;
        set;
    }

    public bool IsCombatPowerOnShow
    {
        get;
        set;
    }

    public bool IsRequestedAchvListOnLogin
    {
        get;
        set;
    }

    public int ToShowAchvId
    {
        get;
        set;
    }

    /// <summary>
    /// Chooses in PushNewAchvOnPlaying between opening the notify window and just firing the
    /// continue event; CleanUp resets it to false.
    /// </summary>
    public bool IsOnNotifying
    {
        get;
        set;
    }

    public bool IsFirstTimeRequest
    {
        get;
        set;
    }

    public bool IsSkipThisAchievement
    {
        get;
        set;
    }

    /// <summary>
    /// Resets the lists and flags to an empty state; it must run before any method that iterates
    /// AchievementData, TitleList, the two queues or m_titleReadFlagDict, because those fields have
    /// no initializer. IsGetNewAchievement and MainProperUICurTabIndex keep their values.
    /// </summary>
    public void CleanUp()
    {
        m_qeueNewAchvOnPlaying = new List<int>();
        m_qeueNewAchvBeforeLogin = new List<int>();
        IsOnNotifying = false;

        AchievementData = new List<SMDAchievementUnitData>();
        CurrentTitleId = 0;
        TitleList = new List<SMDTitleUnitData>();
        IsCombatPowerOnShow = false;
        IsRequestedAchvListOnLogin = false;
        ToShowAchvId = -1;//刚登录时还没有更新数据，暂时定为-1

        IsFirstTimeRequest = true;

        m_titleReadFlagDict = new Dictionary<int, bool>();
        IsSkipThisAchievement = false;
    }

    /// <summary>
    /// 响应请求成就列表
    /// </summary>
    /// <param name="vMsg"></param>
    public void AchieveInit(GC_RetAchievement vMsg)
    {
        //获取成就列表
        AchievementData = vMsg.Data;
        // Panels are told to redraw before the red dots are decided; the dots depend only on
        // whether any visible, rewarded achievement is achieved but unclaimed.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePanelByAchievementList);
        //如果有可领取的成就，显示红点
        List<SMDAchievementUnitData> achvDate = GetAchvedButNotDrawList();
        // GetAchvedButNotDrawList always returns a new list, so only the count decides here.
        if (achvDate != null && achvDate.Count > 0)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_AchievementTabShowRedPoint, true);
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnSwitchUI, true);
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnRoleBtn, true, true);
        }
        else
        {
            // The role button dot is cleared with the same second argument, true, that is used
            // when it is set.
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnRoleBtn, false, true);//包含了头衔
        }
    }
    /// <summary>
    /// 根据ID获取成就任务的SMD数据
    /// </summary>
    public SMDAchievementUnitData GetAchvSMDDataById(int achvId)
    {
        // Linear search by server ID; returns null both when no list has arrived and when the ID
        // is absent, so callers must check.
        if (AchievementData == null) return null;
        for (int i = 0; i < AchievementData.Count; i++)
        {
            if (AchievementData[i].Id == achvId)
                return AchievementData[i];
        }

        return null;
    }
    /// <summary>
    /// 判断是否所有成就都领过奖了
    /// </summary>
    public bool IsNoMoreAchvReward()
    {
        // Uses the same filter as GetAchvedButNotDrawList: shown on client, ClassID not -1, status
        // achieved but unclaimed, and first bonus ID not -1. Returns true for an empty list;
        // AchievementData must not be null.
        Tab_AchievementBase data = null;
        for (int i = 0; i < AchievementData.Count; ++i)
        {
            data = DataInstance<Tab_AchievementBase>.Instance.GetDataById(AchievementData[i].Id);

            if (data != null && data.ShowAtClient &&
                data.ClassID != -1 &&
                AchievementData[i].Status == (int)eAchvState.ACHIEVED_BUT_NOT_DRAW &&
                data.BonusIDList[0] != -1)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 获得成就奖励
    /// </summary>
    /// <param name="vMsg"></param>
    public void GetAchvReward(GC_RetAchievementAward vMsg)
    {
        // Result 1 is the success code; any other value only shows tip 7007 and leaves local state
        // untouched.
        if (vMsg.Result == 1)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(21035, 1f);

            SMDAchievementUnitData data = GetAchvSMDDataById(vMsg.Id);
            if (data != null)
            {
                // The local entry is marked claimed right away, so the IsNoMoreAchvReward check
                // below already counts it as done.
                data.Status = (int)eAchvState.ACHIEVED_AND_DRAWN;
            }

            Tab_AchievementBase achievementBase = DataInstance<Tab_AchievementBase>.Instance.GetDataById(vMsg.Id);
            if (achievementBase != null)
            {
                // Tips come from the table row's bonus list, not from the message, so each title
                // or pose bonus listed in the table is announced.
                ShowHonorTips(achievementBase);             
            }

            //判断是否所有成就都领过奖了
            //如果所有成就都领过奖了，则去掉主界面上的红色小亮点并显示获得新成就
            if (IsNoMoreAchvReward())
            {
                //判断是否获得了新成就
                GameManager.gameManager.PlayerDataPool.HonorData.IsGetNewAchievement = false;
                // The three red dots are cleared only when nothing claimable remains; otherwise
                // they stay lit.
                CEventManager.Instance.FireEvent(EEventType.Event_AchievementTabShowRedPoint, false);
                CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnSwitchUI, false);
                CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnRoleBtn, false, true);//包含了头衔
            }
        }
        else
        {
            MessageTipManager.ShowTips(7007);
        }
    }

    private void ShowHonorTips(Tab_AchievementBase vAchievementBase)
    {
        if (vAchievementBase == null) return;
        // The loop walks every bonus ID of the row; IDs of other item classes produce no tip.
        int count = vAchievementBase.BonusIDList.Count;
        for (int i = 0; i < count; i++)
        {
            // Integer division drops the lower seven digits of the bonus ID and the rest is cast
            // to EItemClass, e.g. 123456789 / 10000000 = 12; only the title and pose cases act,
            // others fall through the switch.
            EItemClass ec = (EItemClass)(vAchievementBase.BonusIDList[i] / 10000000);
            switch (ec)
            {
                case EItemClass.EIC_Title:
                    // The full bonus ID, not the class number, is the key into the title table.
                    Tab_TitleBase tabTitle = DataInstance<Tab_TitleBase>.Instance.GetDataById(vAchievementBase.BonusIDList[i]);
                    if (tabTitle != null)
                    {
                        //恭喜您获得新头衔【%s】！
                        MessageTipManager.ShowTips(7010, tabTitle.Name);
                    }
                    break;
                case EItemClass.EIC_Pose:
                    Tab_PoseBase tabPose = DataInstance<Tab_PoseBase>.Instance.GetDataById(vAchievementBase.BonusIDList[i]);
                    if (tabPose != null)
                    {
                        // 恭喜您获得新动作【%s】！
                        MessageTipManager.ShowTips(7011, tabPose.Name);
                    }
                    break;      
            }
        }
    }

    /// <summary>
    /// 获取称号数据SMDUnit
    /// </summary>
    /// <param name="titleId"></param>
    /// <returns></returns>
    public SMDTitleUnitData GetTitleSMDData(int titleId)
    {
        // Linear search by title ID; null when the player does not own that title. TitleList must
        // already be set.
        for (int i = 0; i < TitleList.Count; i++)
        {
            if (TitleList[i].Id == titleId)
                return TitleList[i];
        }

        return null;
    }
    /// <summary>
    /// 刷新称号基本数据
    /// </summary>
    /// <param name="vMsg"></param>
    public void TitleInit(GC_RetTitle vMsg)
    {
        // Type 0 replaces the whole list and the current title; any other type patches one entry.
        if (vMsg.Type == 0)
        {
            TitleList = vMsg.Data;
            CurrentTitleId = vMsg.CurTitle;
        }
        else
        {
            // The patch uses only Data[0] and overwrites the matching entry in place; if no entry
            // matches, nothing is added, and CurrentTitleId is kept.
            for (int i = 0; i < TitleList.Count; i++)
            {
                if (TitleList[i].Id == vMsg.Data[0].Id)
                {
                    TitleList[i] = vMsg.Data[0];
                }
            }
        }
        // Head info is redrawn in both cases with CurrentTitleId, which in this method only a full
        // refresh changes.
        ChangeHeadInfoTitle(CurrentTitleId);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainTitlePanel);

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateWareTitleByNewList_1);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateWareTitleByNewList_2);
        // The title tab dot follows the unread flags in m_titleReadFlagDict, not the list just
        // received.
        if (IsHasNewTitle())
        {
            CEventManager.Instance.FireEvent(EEventType.Event_TitleTabShowRedPoint, true);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateTitleRedPoint, IsHasNewTitle());
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnRoleBtn, false, true);
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_TitleTabShowRedPoint, false);
        }
        // Fired in every case, after the tab dot has been settled.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTitleBtnRedPoint);
    }

    /// <summary>
    /// Returns the display text for titleId and pushes title, guild and partner lines onto the main
    /// player's head info. With titleId 0 or no player data, tabTitle stays null, the text stays
    /// empty and the level stays 1.
    /// </summary>
    private string ChangeHeadInfoTitle(int titleId)
    {
        string title = "";
        Tab_TitleBase tabTitle = null;
        int tLevel = 1;
        if (GameManager.gameManager.PlayerDataPool != null)
        {
            if (titleId != 0)
            {
                // This one ID takes its text from the guild: the level still comes from the table,
                // but the name is MakeGuildTitleName of guild name and position, and it stays
                // empty when the player has no guild name.
                if (130000001 == titleId)
                {
                    tabTitle = DataInstance<Tab_TitleBase>.Instance.GetDataById(130000001);
                    if (tabTitle != null) tLevel = tabTitle.Quality;
                    int pos = GameManager.gameManager.PlayerDataPool.GuildPosition;
                    if ( !string.IsNullOrEmpty(GameManager.gameManager.PlayerDataPool.GuildName))
                        title = GameManager.gameManager.PlayerDataPool.HonorData.MakeGuildTitleName(GameManager.gameManager.PlayerDataPool.GuildName, pos);
                }
                else
                {
                    tabTitle = DataInstance<Tab_TitleBase>.Instance.GetDataById(titleId);
                    if (tabTitle != null)
                    {
                        title = tabTitle.Name;
                        tLevel = tabTitle.Quality;
                    }
                }
            }//END IF titleId != 0
        }//END IF GameManager.gameManager.PlayerDataPool != null
        // The head info is touched only when the main player and its head info exist; the title
        // string is returned either way.
        if (ObjManager.GetInstance().MainPlayer != null)
        {
            if (ObjManager.GetInstance().MainPlayer.m_playerHeadInfo != null)
            {
                PlayerData pData = GameManager.gameManager.PlayerDataPool;
                ObjManager.GetInstance().MainPlayer.m_playerHeadInfo.UpdateTitle(tabTitle, title, tLevel);

                // UpdateGuildName's result is passed to UpdatePartner, so the guild line must be
                // updated before the partner line.
                bool haveGuild = ObjManager.GetInstance().MainPlayer.m_playerHeadInfo.UpdateGuildName(pData.GuildName, pData.GuildPosition, pData.MainPlayerBaseAttr.ServerName, pData.MainPlayerBaseAttr.IsInOtherWorld);

                if (GameManager.gameManager.PlayerDataPool.PartnerGuid > 0)
                {
                    string parnter = "";
                    // Sex 1 and every other value pick different dictionary suffixes appended to
                    // the partner's name.
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 1)
                    {
                        parnter = GameManager.gameManager.PlayerDataPool.PartnerName + StrDictionary.GetClientDictionaryString(2003239);
                    }
                    else
                    {
                        parnter = GameManager.gameManager.PlayerDataPool.PartnerName + StrDictionary.GetClientDictionaryString(2003240);
                    }
                    ObjManager.GetInstance().MainPlayer.m_playerHeadInfo.UpdatePartner(parnter, haveGuild);
                }
                else
                {
                    // A PartnerGuid of 0 or below clears any partner line.
                    ObjManager.GetInstance().MainPlayer.m_playerHeadInfo.ClearPartner();
                }
            }
        }

        return title;
    }

    /// <summary>
    /// 更改称号响应
    /// </summary>
    /// <param name="vMsg"></param>
    public void ChangeTitle(GC_RetChangeTitle vMsg)
    {
        // On success CurrentTitleId is stored first, so the head info and the stored ID agree and
        // the returned name can be used in the tip.
        if (vMsg.Result == 1)
        {
            CurrentTitleId = vMsg.Id;
            string titleName = ChangeHeadInfoTitle(CurrentTitleId);
            if (vMsg.Id == 0)
            {//称号为空
             //您已经取消激活称号！
                MessageTipManager.ShowTips(7012);
            }
            else
            {
                // An empty name, such as the guild title for a player without a guild name, shows
                // no tip.
                if (!string.IsNullOrEmpty(titleName))
                {//您已激活【%s】称号
                    MessageTipManager.ShowTips(7005, titleName);
                }
            }

            CEventManager.Instance.FireEvent(EEventType.Event_UpdateWareTitle_1);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateWareTitle_2);

            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainTitlePanel);

            CEventManager.Instance.FireEvent(EEventType.Event_UpdatePlayerShowTitleSprite);

            //取消称号, 重置数据 2016/6/6【2016/7/5 最新需求，取消称号，继续留在界面】【2016/7/18 最新需求，取消称号，不留在界面】
            if (vMsg.Id == 0)
            {
                // After a title is removed, the list is requested again only if the main property
                // window is open and its current tab is the title tab.
                GameObject ui = UIManager.GetUIByUIInfo(UIInfo.MainPlayerPropertyRoot);
                if(null != ui)
                {
                    if (GameDefine_Globe.MainProperUITabType.TitleTab == MainProperUICurTabIndex)
                    {
                        RequestTitleList();
                    }
                }
            }
        }
        else
        {
            //称号激活失败
            MessageTipManager.ShowTips(7008);
        }
    }

    /// <summary>
    /// 请求成就列表
    /// </summary>
    public void RequestAchievementList()
    {
        // Type is always 0 here; nothing local changes until a reply arrives.
        CG_RequestAchievement vMsg = new CG_RequestAchievement();
        vMsg.Type = 0;
        NetworkSystem.Instance.SendMessage(vMsg);
    }

    /// <summary>
    /// 获得成就成功，但成就奖励还未领取的成就列表
    /// </summary>
    /// <returns></returns>
    public List<SMDAchievementUnitData> GetAchvedButNotDrawList()
    {
        // Claimable achievements, newest first. It uses the same filter as IsNoMoreAchvReward, so
        // this list is empty exactly when that method returns true.
        List<SMDAchievementUnitData> achvDataList = new List<SMDAchievementUnitData>();

        SMDAchievementUnitData tmpData;
        Tab_AchievementBase tab = null;
        for (int i = 0; i < AchievementData.Count; ++i)
        {
            tmpData = AchievementData[i];
            tab = DataInstance<Tab_AchievementBase>.Instance.GetDataById(tmpData.Id);
            if (tab != null && tab.ShowAtClient &&
                tab.ClassID != -1 &&
                tmpData.Status == (int)eAchvState.ACHIEVED_BUT_NOT_DRAW && tab.BonusIDList[0] != -1)
            {
                achvDataList.Add(tmpData);
            }
        }

        //按获取时间倒序排列
        achvDataList = achvDataList.OrderByDescending(item => item.AchieveTime).ThenByDescending(item => item.Id).ToList<SMDAchievementUnitData>();

        return achvDataList;
    }
    /// <summary>
    /// 获得成就成功，但成就奖励还未领取的成就列表
    /// </summary>
    /// <returns></returns>
    public List<SMDAchievementUnitData> GetAchvedListButNotDrawFirst()
    {
        // Builds a short list: every unclaimed achievement first, then claimed ones filling up to
        // five entries in total. Unlike GetAchvedButNotDrawList, entries whose first bonus ID is
        // -1 are kept.
        List<SMDAchievementUnitData> achvDataList = new List<SMDAchievementUnitData>();

        SMDAchievementUnitData tmpData;
        Tab_AchievementBase tab = null;
        for (int i = 0; i < AchievementData.Count; ++i)
        {
            tmpData = AchievementData[i];
            tab = DataInstance<Tab_AchievementBase>.Instance.GetDataById(tmpData.Id);
            if (tab != null && tab.ShowAtClient &&
                tab.ClassID != -1 &&
                tmpData.Status == (int)eAchvState.ACHIEVED_BUT_NOT_DRAW)
            {
                achvDataList.Add(tmpData);
            }
        }
        // Free slots left after the unclaimed ones; the literal 5 has the same value as
        // RECENT_SHOW_COUNT. With 2 unclaimed there are 3 slots; with 7 it is -2, no claimed
        // entries are added, and the result holds more than five.
        int SpaceCount = 5 - achvDataList.Count;

        List<SMDAchievementUnitData> achvDataList1 = new List<SMDAchievementUnitData>();
        List<SMDAchievementUnitData> achvDataList2 = new List<SMDAchievementUnitData>();
        int nAchvCount = 0;
        for (int i = 0; i < AchievementData.Count; ++i)
        {
            tmpData = AchievementData[i];
            tab = DataInstance<Tab_AchievementBase>.Instance.GetDataById(tmpData.Id);
            if (tab != null && tab.ShowAtClient &&
                tab.ClassID != -1 &&
                tmpData.Status > (int)eAchvState.ACHIEVED_BUT_NOT_DRAW)
            {
                // Status above achieved-but-unclaimed means the reward was already claimed.
                achvDataList2.Add(tmpData);
            }
        }
        //按获取时间倒序排列
        achvDataList2 = achvDataList2.OrderByDescending(item => item.AchieveTime).ThenByDescending(item => item.Id).ToList<SMDAchievementUnitData>();

        for (int i = 0; i < achvDataList2.Count; i++)
        {
            // The post-increment compares the count before adding, so exactly SpaceCount entries
            // are taken when enough exist, and they are the newest since achvDataList2 is already
            // sorted.
            if (nAchvCount++ < SpaceCount)
            {
                achvDataList1.Add(achvDataList2[i]);
            }
        }
        // Unclaimed entries are sorted the same way and stay ahead of the appended claimed ones.
        achvDataList = achvDataList.OrderByDescending(item => item.AchieveTime).ThenByDescending(item => item.Id).ToList<SMDAchievementUnitData>();
        achvDataList.AddRange(achvDataList1);

        achvDataList2 = null;
        achvDataList1 = null;
        return achvDataList;
    }

    /// <summary>
    /// 成就完成的列表
    /// </summary>
    /// <returns></returns>
    public List<SMDAchievementUnitData> GetAchvedList()
    {
        // Achieved entries in either state, visible ones only, sorted newest first with the higher
        // Id breaking ties.
        List<SMDAchievementUnitData> achvDataList = new List<SMDAchievementUnitData>();

        SMDAchievementUnitData tmpData;
        Tab_AchievementBase tab = null;
        for (int i = 0; i < AchievementData.Count; ++i)
        {
            tmpData = AchievementData[i];
            tab = DataInstance<Tab_AchievementBase>.Instance.GetDataById(tmpData.Id);
            if (tab != null && tab.ShowAtClient &&
                tab.ClassID != -1 &&
                tmpData.Status >= (int)eAchvState.ACHIEVED_BUT_NOT_DRAW)
                achvDataList.Add(tmpData);
        }

        //按获取时间倒序排列
        achvDataList = achvDataList.OrderByDescending(item => item.AchieveTime).ThenByDescending(item => item.Id).ToList<SMDAchievementUnitData>();

        return achvDataList;
    }
    /// <summary>
    /// 成就完成的列表.以tabdata.id为键值
    /// </summary>
    /// <returns></returns>
    public Dictionary<int, SMDAchievementUnitData> GetAchvedDic()
    {
        // Fills the shared list field, keyed by the table row's ID, with every achieved entry;
        // unlike GetAchvedList it does not filter on ShowAtClient or ClassID. A caller keeping the
        // result sees it change on the next call. Each ID must occur once in AchievementData,
        // since Dictionary.Add throws on a repeated key.
        list.Clear();
        SMDAchievementUnitData data;
        Tab_AchievementBase tab = null;
        for (int i = 0; i < AchievementData.Count; ++i)
        {
            data = AchievementData[i];
            tab = DataInstance<Tab_AchievementBase>.Instance.GetDataById(data.Id);
            if (tab != null &&
                data.Status >= (int)eAchvState.ACHIEVED_BUT_NOT_DRAW)
                list.Add(tab.ID, data);
        }
        return list;
    }

    /// <summary>
    /// 还未完成的成就列表
    /// </summary>
    /// <returns></returns>
    public List<SMDAchievementUnitData> GetUnAchievedList()
    {
        // Visible entries still at UN_ACHIEVED, left in AchievementData order with no sorting.
        List<SMDAchievementUnitData> achvDataList = new List<SMDAchievementUnitData>();

        SMDAchievementUnitData tmpData;
        Tab_AchievementBase tab = null;
        for (int i = 0; i < AchievementData.Count; ++i)
        {
            tmpData = AchievementData[i];
            tab = DataInstance<Tab_AchievementBase>.Instance.GetDataById(tmpData.Id);
            if (tab != null && tab.ShowAtClient &&
                tab.ClassID != -1 &&
                tmpData.Status == (int)eAchvState.UN_ACHIEVED)
            {
                achvDataList.Add(tmpData);
            }
        }

        return achvDataList;
    }


    /// <summary>
    /// 请求称号列表
    /// </summary>
    public void RequestTitleList()
    {
        // Only sends the request; local title state changes when a reply arrives.
        CG_RequestTitle vMsg = new CG_RequestTitle();
        vMsg.Type = 0;
        NetworkSystem.Instance.SendMessage(vMsg);
    }

    /// <summary>
    /// 帮派头衔名字，帮派名+头衔名
    /// </summary>
    /// <param name="guilName">帮派名</param>
    /// <param name="position">头衔职位编号</param>
    /// <returns>帮派头衔名</returns>
    public string MakeGuildTitleName(string guilName, int position)
    {
        // Joins the guild name and the position's permission name with a "•"; if the position has
        // no row in Tab_GuildPermission, a fixed dictionary string takes the name's place.
        string title = guilName + "•";
        Tab_GuildPermission tabGuildPer = DataInstance<Tab_GuildPermission>.Instance.GetDataById(position);
        if (tabGuildPer != null) title += tabGuildPer.Name;
        else title += StrDictionary.GetClientDictionaryString(1662020);
        return title;
    }

    /// <summary>
    /// 显示公会的信息
    /// </summary>
    public void UpdateGuildTile()
    {
        // Redraws only the guild and partner lines of the head info, the same steps as the tail of
        // ChangeHeadInfoTitle, leaving the title as it is. Nothing happens without a main player
        // and its head info.
        string guildName = GameManager.gameManager.PlayerDataPool.GuildName;
        int position = GameManager.gameManager.PlayerDataPool.GuildPosition;
        if (ObjManager.GetInstance().MainPlayer != null &&
            ObjManager.GetInstance().MainPlayer.m_playerHeadInfo != null)
        {
            // 更新主角帮派称号其他变化
            BaseAttr attr = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr;
            bool haveGuild = ObjManager.GetInstance().MainPlayer.m_playerHeadInfo.UpdateGuildName(guildName, position, attr.ServerName, attr.IsInOtherWorld);

            if (GameManager.gameManager.PlayerDataPool.PartnerGuid > 0)
            {
                string parnter = "";
                if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 1)
                {
                    parnter = GameManager.gameManager.PlayerDataPool.PartnerName + StrDictionary.GetClientDictionaryString(2003239);
                }
                else
                {
                    parnter = GameManager.gameManager.PlayerDataPool.PartnerName + StrDictionary.GetClientDictionaryString(2003240);
                }
                ObjManager.GetInstance().MainPlayer.m_playerHeadInfo.UpdatePartner(parnter, haveGuild);
            }
            else
            {
                ObjManager.GetInstance().MainPlayer.m_playerHeadInfo.ClearPartner();
            }
        }//END IF
    }

    /// <summary>
    /// Marks one achievement as reached locally: an existing entry or a newly added one gets
    /// Progress set to the table's GoalNum and status achieved but unclaimed. IDs missing from the
    /// table are ignored, and AchievementData must be set.
    /// </summary>
    public void HandleOneNewAchv(int nNewAchvId)
    {
        Tab_AchievementBase achvData = DataInstance<Tab_AchievementBase>.Instance.GetDataById(nNewAchvId);
        if (achvData == null) return;
        SMDAchievementUnitData sMDAchievementUnitData = AchievementData.Find(a => { return a.Id == nNewAchvId; });
        if (null == sMDAchievementUnitData)
        {
            sMDAchievementUnitData = new SMDAchievementUnitData();
            sMDAchievementUnitData.Id = nNewAchvId;
            sMDAchievementUnitData.Progress = achvData.GoalNum;
            sMDAchievementUnitData.Status = (int)eAchvState.ACHIEVED_BUT_NOT_DRAW;
            AchievementData.Add(sMDAchievementUnitData);
        }
        else
        {
            sMDAchievementUnitData.Progress = achvData.GoalNum;
            sMDAchievementUnitData.Status = (int)eAchvState.ACHIEVED_BUT_NOT_DRAW;
        }
        // These two events fire even for achievements hidden from the client; everything after the
        // ShowAtClient return applies to visible ones only.
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateInheritEnterState);
        if (!achvData.ShowAtClient) return;
        GameManager.gameManager.SoundManager.PlaySoundEffect(21036, 1f);

        if (GameManager.gameManager.PlayerDataPool != null)
        {
            // Routed through the player data pool's HonorData, so the notify queue used is that
            // instance's.
            GameManager.gameManager.PlayerDataPool.HonorData.PushNewAchvOnPlaying(nNewAchvId);
        }
        //有成就可以领取时出现亮点,或者是有领取动作
        if (achvData != null && achvData.ShowAtClient && achvData.ClassID != -1 && achvData.BonusIDList[0] != -1)
        {
            // Dots light only when the achievement has a class and a first bonus ID other than -1;
            // otherwise it is announced without a dot.
            CEventManager.Instance.FireEvent(EEventType.Event_AchievementTabShowRedPoint, true);
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnSwitchUI, true);
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnRoleBtn, true, true);//包含了头衔
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAchvPanelHints);

        // While the property window is open on the achievement tab, an achievement whose
        // SubClassID is 13 makes the whole list be requested again.
        if (UIManager.GetUIByUIInfo(UIInfo.MainPlayerPropertyRoot) != null)
        {
            if (GameManager.gameManager != null)
            {
                if (GameManager.gameManager.PlayerDataPool != null)
                {
                    if (GameManager.gameManager.PlayerDataPool.HonorData.MainProperUICurTabIndex == GameDefine_Globe.MainProperUITabType.AchievementTab)
                    {
                        Tab_AchievementBase tabAchievementBase = DataInstance<Tab_AchievementBase>.Instance.GetDataById(nNewAchvId);
                        if (tabAchievementBase != null && tabAchievementBase.SubClassID == 13)
                        {
                            GameManager.gameManager.PlayerDataPool.HonorData.RequestAchievementList();
                        }
                    }
                }
            }
        }
    }

    public void PushNewAchvBeforeLogin(int nAchvId)
    {
        // No duplicate check; an ID pushed twice is handled twice after login.
        m_qeueNewAchvBeforeLogin.Add(nAchvId);
    }
    public void PopAllNewAchvsAfterLogin()
    {
        // The count is read once and the queue cleared only after every entry is handled;
        // HandleOneNewAchv does not add to this queue, so the count stays valid during the loop.
        int count = m_qeueNewAchvBeforeLogin.Count;
        if (count == 0)
            return;
        for (int i = 0; i < count; ++i)
        {
            HandleOneNewAchv(m_qeueNewAchvBeforeLogin[i]);
        }
        m_qeueNewAchvBeforeLogin.Clear();
    }

    //------------------------------------
    public void PushNewAchvOnPlaying(int achvId)
    {
        // Every ID is queued. When not notifying, the notify window is shown and the continue
        // event fires 0.1 s after its callback runs; while notifying, the event fires at once.
        m_qeueNewAchvOnPlaying.Add(achvId);
        if (!IsOnNotifying)
        {
            UIManager.ShowUI(UIInfo.AchievementNotify, (bSync, parms) =>
            {
                // The coroutine runs on StartCoroutineManager because this class is not a
                // MonoBehaviour and cannot start coroutines itself.
                StartCoroutineManager.inst.StartCoroutine(delayCall());
            });
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ContinueShowNewAchv);
        }
    }

    private IEnumerator delayCall()
    {
        yield return new WaitForSeconds(0.1f);
        CEventManager.Instance.FireEvent(EEventType.Event_ContinueShowNewAchv);
    }

    public bool IsShouldNotifyNewAchv()
    {
        // True while any queued ID remains; no method in this class removes single entries from
        // the queue, only CleanUp replaces it.
        return m_qeueNewAchvOnPlaying.Count > 0;
    }
    //---------------------------------------
    /// <summary>
    /// 是否有未查看头衔
    /// </summary>
    /// <returns></returns>
    public bool IsHasNewTitle()
    {
        // An empty dictionary gives false.
        foreach (int key in m_titleReadFlagDict.Keys)
        {
            if (!m_titleReadFlagDict[key])
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 删除已经失效的头衔（超时的：包括限时的，如果有）
    /// </summary>
    public void DeleteReadFlagTitle()
    {
        // Removes at most one read flag per call: the first key, in dictionary order, that matches
        // no title in TitleList. flag is reset after each matched key so the next key starts
        // fresh.
        bool flag = false;
        int key = -1;
        foreach (int tmpKey in m_titleReadFlagDict.Keys)
        {
            for (int i = 0; i < TitleList.Count; i++)
            {
                if (tmpKey == TitleList[i].Id)
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                key = tmpKey;
                break;
            }
            flag = false;
        }
        // Removal waits until after the loop because changing a Dictionary while enumerating its
        // Keys throws; only positive keys are removed.
        if (key > 0)
        {
            m_titleReadFlagDict.Remove(key);
        }
    }
    public int GetCurrentLevel(int tabId)
    {
        // Unowned titles report level 1, so an owned level-1 title looks the same here;
        // HasOwnTitle tells them apart.
        for (int i = 0; i < TitleList.Count; i++)
        {
            if (TitleList[i].Id == tabId) return TitleList[i].Level;
        }
        return 1;
    }

    public bool HasOwnTitle(int tabId)
    {
        for (int i = 0; i < TitleList.Count; i++)
        {
            if (TitleList[i].Id == tabId) return true;
        }
        return false;
    }
    /// <summary>
    /// 是否能激活称号或者升级称号
    /// </summary>
    public bool CanActiviatOrLvUp()
    {
        // True when the backpack holds at least one item whose data ID equals any title ID listed
        // in Tab_TitleClass; -1 entries are skipped. The break leaves only the inner loop, which
        // does not change the result.
        bool bCan = false;
        List<Tab_TitleClass> titleClassList = DataInstance<Tab_TitleClass>.Instance.ListData;
        for (int i = 0; i < titleClassList.Count; i++)
        {
            for (int j = 0; j < titleClassList[i].TitleIDList.Count; j++)
            {
                if (titleClassList[i].TitleIDList[j] == -1) continue;
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(titleClassList[i].TitleIDList[j]) > 0)
                {
                    bCan = true;
                    break;
                }
            }
        }
        return bCan;
    }
}
