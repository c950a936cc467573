using System;
using System.Collections;
using System.Collections.Generic;
using Shark;
using UnityEngine;
using LitJson;
using System.Text;

public class FriendManager
{
    Dictionary<long, ChatContainer> m_ChatInfoDict = new Dictionary<long, ChatContainer>();
    Dictionary<long, int> m_NoReadCountDict = new Dictionary<long, int>();
    // 系统消息
    private ChatContainer m_FriendSysMsg = new ChatContainer();
    // 缓存最后一个 ChatInfo
    private ChatInfo m_LastChatInfo = null;

    private FriendContainer m_FriendContainer;

    private const long FiveMin = 300000L;

    public List<FriendUnit> GiftList
    {
        get { return m_GiftList; }
    }

    public List<FriendUnit> RecentList
    {
        get { return m_FriendContainer.RecentList; }
    }

    public Dictionary<long, FriendUnit> FriendDict
    {
        get { return m_FriendContainer.FriendDict; }
    }

    public Dictionary<int, List<long>> FriendGroup
    {
        get { return m_FriendContainer.FriendGroup; }
    }

    public List<long> NoReadMsgList
    {
        get { return m_FriendContainer.NoReadMsgList; }
    }

    public List<ChatInfo> FriendSysMsgList
    {
        get { return m_FriendSysMsg.ChatInfoList; }
    }

    // 最大最近联系人数量
    public const int MAX_RECENT_COUNT = 20;

    public long CacheFriendGuid { get; set; }
    public long CacheFriendMsgGuid { get; set; } 
    public bool IsGetSysmsg { get { return m_IsGetSysMsg; } }
    /// <summary>
    /// 系统消息的红点时间
    /// </summary>
    public long SysMsgRedPointTime
    {
        get { return m_lSysMsgRedPointTime; }
        set { m_lSysMsgRedPointTime = value; }
    }
    // 通知驱动器，玩家最后收到系统聊天消息的时间
    long m_lSysMsgRedPointTime = 0;

    bool m_IsGetSysMsg = false;

    /// <summary>
    /// 礼物列表
    /// </summary>
    List<FriendUnit> m_GiftList = new List<FriendUnit>();

    /// <summary>
    /// Rebuilds the gift list with the chosen friend first, followed by every other friend in
    /// sorted friend-group order. If the guid is not a friend, the list stays empty.
    /// </summary>
    public void AddGiftList(long lGuid)
    {
        m_GiftList.Clear();
        FriendUnit _FriendUnit = m_FriendContainer.GetFriendUnit(lGuid);
        if (_FriendUnit != null)
        {
            m_GiftList.Add(_FriendUnit);
            List<FriendUnit> _FriendUnitList = GetSortFriendList(Shark.EFriendGroup.EFG_FRIEND);
            for (int i = 0; i < _FriendUnitList.Count; i++)
            {
                if (_FriendUnitList[i].Guid != lGuid)
                {
                    m_GiftList.Add(_FriendUnitList[i]);
                }
            }
            // The sorted list comes from a pool and is returned here. After this line only the
            // copies in m_GiftList may be used.
            MyListPool<FriendUnit>.Recycle(_FriendUnitList);
        }
    }

    Dictionary<long, long> m_ChatTimeDict = new Dictionary<long, long>();

    /// <summary>
    /// 添加好友卡片
    /// </summary>
    /// <param name="lGuid"></param>
    public void AddFriend(long lGuid)
    {
        // Adding yourself and going past 80 friends are rejected on the client before any request
        // is sent.
        if (lGuid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
        {
            MessageTipManager.ShowTips(520001);
            return;
        }
        if (m_FriendContainer.GetFrienCount() >= 80)
        {
            MessageTipManager.ShowTips(2704);    // 好友数目已经达到最大值
            return;
        }

        CG_AddFriend _CG_AddFriend = new CG_AddFriend();
        _CG_AddFriend.Guid = lGuid;
        // FriendType 2 is used to add a friend and 1 to add to the blacklist.
        _CG_AddFriend.FriendType = 2;

        NetworkSystem.Instance.SendMessage(_CG_AddFriend);
    }

    /// <summary>
    /// 添加黑名单
    /// </summary>
    /// <param name="lGuid"></param>
    /// <param name="nLevel"></param>
    /// <param name="nVipLvl"></param>
    /// <param name="strName"></param>
    /// <param name="strContent"></param>
    public void AddBlackName(long lGuid, int nLevel = 0, int nVipLvl = 0, string strName = null, string strContent = null)
    {
        CG_AddFriend _CG_AddFriend = new CG_AddFriend();
        _CG_AddFriend.Guid = lGuid;
        _CG_AddFriend.FriendType = 1;
        // Level 0 and empty name or content are left unset. VIP is always sent.
        if (nLevel != 0)
        {
            _CG_AddFriend.Level = nLevel;
        }
        _CG_AddFriend.VipLvl = nVipLvl;
        if (!string.IsNullOrEmpty(strName))
        {
            _CG_AddFriend.PlayerName = strName;
        }
        if (!string.IsNullOrEmpty(strContent))
        {
            _CG_AddFriend.ChatContent = strContent;
        }
        NetworkSystem.Instance.SendMessage(_CG_AddFriend);
    }

    /// <summary>
    /// 删除好友卡片
    /// </summary>
    /// <param name="lGuid"></param>
    public void DelFriend(int nFriendType, long lGuid)
    {
        long _patnerGuid = GameManager.gameManager.PlayerDataPool.PartnerGuid;
        //查看是否是伙伴 不能删除伙伴
        if (_patnerGuid > 0 && lGuid == _patnerGuid)
        {
            // 无法删除要解除关系的好友
            MessageTipManager.ShowTips(2030438);
            return;
        }
        CG_DelFriend _CG_DelFriend = new CG_DelFriend();
        _CG_DelFriend.Guid = lGuid;
        _CG_DelFriend.FriendType = nFriendType;

        NetworkSystem.Instance.SendMessage(_CG_DelFriend);
    }

    /// <summary>
    /// 删除最近联系人卡片
    /// </summary>
    /// <param name="lGuid"></param>
    public void DelRecentRequest(long lGuid)
    {
        CG_DelRecent _CG_DelRecent = new CG_DelRecent();
        _CG_DelRecent.Guid = lGuid;

        NetworkSystem.Instance.SendMessage(_CG_DelRecent);
        // The delete request is always sent. The local list is updated and saved only when it is
        // non-empty.
        if (RecentList.Count > 0)
        {
            int index = -1;
            for (int i = 0; i < RecentList.Count; i++)
            {
                if (RecentList[i].Guid == lGuid)
                {
                    index = i;
                    break;
                }
            }
            if (index >= 0)
            {
                RecentList.RemoveAt(index);
            }
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateRecent);

            GameManager.gameManager.FriendManager.SaveRecent();
        }
    }

    /// <summary>
    /// 添加到最近联系人
    /// </summary>
    /// <param name="lGuid">Guid.</param>
    public void AddRecent(long lGuid, bool InitiativeOrPassive)
    {
        // 顶部好友不往顶部加
        if (m_FriendContainer.IsRecentOnTop(lGuid))
        {
            return;
        }

        FriendUnit _FriendUnit = m_FriendContainer.GetRecentFriendUnit(lGuid);
        if (_FriendUnit == null)
        {
            //在好友列表
            FriendUnit _Unit = m_FriendContainer.GetFriendUnit(lGuid);
            // A known friend is added to recent locally. A stranger's data is requested from the
            // server, and UpdateFriendListResponse adds them when the reply comes.
            if (_Unit != null)
            {
                m_FriendContainer.AddRecent(_Unit);
                OnRecentListUpdate();
            }
            else
            {

                CG_UpdateFriendList _CG_UpdateFriendList = new CG_UpdateFriendList();
                _CG_UpdateFriendList.Guid.Add(lGuid);

                if (InitiativeOrPassive)
                {
                    _CG_UpdateFriendList.type = (int)EFriendUpdateOptType.EFUOT_Active;
                }
                else
                {
                    _CG_UpdateFriendList.type = (int)EFriendUpdateOptType.EFUOT_Passive;
                }

                NetworkSystem.Instance.SendMessage(_CG_UpdateFriendList);
            }
        }

    }

    public void MoveFirstRecent(long lGuid)
    {
        FriendUnit _Unit = m_FriendContainer.GetRecentFriendUnit(lGuid);
        if (_Unit != null)
        {
            CacheFriendGuid = lGuid;
            // Moves this guid to the top of the recent order. It does nothing unless the guid is
            // already a recent contact.
            GetSortRecentList(lGuid);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateFriend);
        }
    }

    public void ClearChatByGuid(long lGuid)
    {
        ChatContainer container;
        if (m_ChatInfoDict.TryGetValue(lGuid, out container))
        {
            container.CleanUp();
        }
        else
            LogModule.ErrorLog("m_ChatInfoDict is not have Guid : " + lGuid);
    }

    /// <summary>
    /// 只能在内存读。
    /// </summary>
    /// <param name="lGuid"></param>
    public void SetSelectTure(long lGuid)
    {
        if (IsRecent(lGuid))
        {
            for (int i = 0; i < m_FriendContainer.RecentList.Count; i++)
            {
                FriendUnit _FriendUnit = m_FriendContainer.RecentList[i];
                if (lGuid == _FriendUnit.Guid)
                {
                    _FriendUnit.IsSelect = true;
                    break;
                }
            }
        }
        if (IsFriend(lGuid))
        {
            // IsFriend is checked before indexing, so the indexer does not throw for non-friends.
            m_FriendContainer.FriendDict[lGuid].IsSelect = true;
        }
    }

    public void SetGiftListSelectTrue(long lGuid)
    {
        for (int i = 0; i < m_GiftList.Count; i++)
        {
            if (m_GiftList[i].Guid == lGuid)
            {
                m_GiftList[i].IsSelect = true;
                return;
            }
        }
    }

    /// <summary>
    /// 只能在内存读。
    /// </summary>
    /// <param name="lGuid"></param>
    public void SetSelectFalse(long lGuid)
    {
        if (IsRecent(lGuid))
        {
            for (int i = 0; i < m_FriendContainer.RecentList.Count; i++)
            {
                FriendUnit _FriendUnit = m_FriendContainer.RecentList[i];
                if (lGuid == _FriendUnit.Guid)
                {
                    _FriendUnit.IsSelect = false;
                    break;
                }
            }
        }
        if (IsFriend(lGuid))
        {
            m_FriendContainer.FriendDict[lGuid].IsSelect = false;
        }
    }

    public FriendUnit GetRecentFriendUnit(long lGuid)
    {
        return m_FriendContainer.GetRecentFriendUnit(lGuid);
    }

    /// <summary>
    /// 删除最近联系人
    /// </summary>
    /// <param name="vFriendUnit"></param>
    public void DelRecent(FriendUnit vFriendUnit)
    {
        m_FriendContainer.DelRecent(vFriendUnit);
        DelRecentRequest(vFriendUnit.Guid);
        OnRecentListUpdate();
    }

    /// <summary>
    /// 是否是好友
    /// </summary>
    /// <param name="lGuid"></param>
    /// <returns></returns>
    public bool IsFriend(long lGuid)
    {
        return m_FriendContainer.IsFriend(lGuid);
    }

    /// <summary>
    /// 是否是黑名单
    /// </summary>
    /// <param name="lGuid"></param>
    /// <returns></returns>
    public bool IsBlackList(long lGuid)
    {
        return m_FriendContainer.IsBlackList(lGuid);
    }

    public List<ChatInfo> GetChatlistByGuid(long lGuid)
    {
        ChatContainer container;
        if (m_ChatInfoDict.TryGetValue(lGuid, out container))
            return container.ChatInfoList;
        else
            return null;
    }
    /// <summary>
    /// 查找 好友组有没有该玩家
    /// </summary>
    /// <returns>The friend by group.</returns>
    /// <param name="lGuid">Guid.</param>
    public bool IsFriendByGroup(long lGuid)
    {
        return m_FriendContainer.IsFriendByGroup(lGuid);
    }

    /// <summary>
    /// 查找 黑名单组有没有该玩家
    /// </summary>
    /// <returns>The black name by group.</returns>
    /// <param name="lGuid">Guid.</param>
    public bool IsBlackNameByGroup(long lGuid)
    {
        return m_FriendContainer.IsBlackNameByGroup(lGuid);
    }

    /// <summary>
    /// 查找 最近联系人有没有该玩家
    /// </summary>
    /// <returns>The recent by group.</returns>
    /// <param name="lGuid">Guid.</param>
    public bool IsRecent(long lGuid)
    {
        return m_FriendContainer.IsRecent(lGuid);
    }

    /// <summary>
    /// 获取排序好的好友列表
    /// </summary>
    /// <returns>The sort friend list.</returns>
    /// <param name="vGroup">Group.</param>
    public List<FriendUnit> GetSortFriendList(EFriendGroup vGroup)
    {
        return m_FriendContainer.GetSortFriendList(vGroup);
    }
    

    /// <summary>
    /// 获取排序好的差异化的好友列表
    /// </summary>
    /// <returns>The sort friend list.</returns>
    public List<FriendUnit> GetSortDiffFriendList()
    {
        return m_FriendContainer.GetSortFriendList();
    }

    /// <summary>
    /// 获取排序好的最近联系人列表
    /// </summary>
    public void GetSortRecentList(long lTopGuid = -1)
    {
        m_FriendContainer.GetSortRecentList(lTopGuid);
    }

    /// <summary>
    /// 全局所有的卡片都设置成未选中状态
    /// </summary>
    public void SetAllSelectFalse()
    {
        // Only flags are changed while enumerating, so the dictionary itself is not modified
        // during the loop.
        foreach (long guid in FriendDict.Keys)
        {
            FriendUnit friend = FriendDict[guid];
            friend.IsSelect = false;
        }

        for (int i = 0; i < RecentList.Count; i++)
        {
            RecentList[i].IsSelect = false;
        }

    }

    /// <summary>
    /// 设置所有的好友都为离线状态
    /// </summary>
    public void SetAllFriendOffLine()
    {
        foreach (long guid in FriendDict.Keys)
        {
            FriendUnit friend = FriendDict[guid];
            friend.IsOnline = false;
        }
    }

    #region 请求查找玩家
    /// <summary>
    /// 通过角色名字查找
    /// </summary>
    /// <param name="name"></param>
    public void SearchByName(string name)
    {
        CG_SearchFriend_Ask _CG_SearchFriend_Ask = new CG_SearchFriend_Ask();
        _CG_SearchFriend_Ask.Name = name;
        _CG_SearchFriend_Ask.SearchType = 0;

        NetworkSystem.Instance.SendMessage(_CG_SearchFriend_Ask);
    }

    /// <summary>
    /// 通过角色Guid查找
    /// </summary>
    /// <param name="lGuid"></param>
    public void SearchByGuid(long lGuid)
    {
        CG_SearchFriend_Ask _CG_SearchFriend_Ask = new CG_SearchFriend_Ask();
        _CG_SearchFriend_Ask.Guid = lGuid;
        _CG_SearchFriend_Ask.SearchType = 1;

        NetworkSystem.Instance.SendMessage(_CG_SearchFriend_Ask);
    }

    /// <summary>
    /// 推荐
    /// </summary>
    public void SearchByRemmend()
    {
        CG_SearchFriend_Ask _CG_SearchFriend_Ask = new CG_SearchFriend_Ask();
        _CG_SearchFriend_Ask.SearchType = 2;

        NetworkSystem.Instance.SendMessage(_CG_SearchFriend_Ask);
    }

    #endregion

    #region 响应事件
    /// <summary>
    /// 同步好友数据
    /// </summary>
    /// <param name="vFriends"></param>
    public void SyncFriendsResponse(SMDFriend vFriends)
    {
        // Each full sync replaces the container, so the unit references held elsewhere no longer
        // point to the current data. Recent contacts are then reloaded from preferences.
        m_FriendContainer = new FriendContainer(vFriends);
        Load();
    }

    /// <summary>
    /// 添加角色到好友卡片的返回
    /// </summary>
    /// <param name="vSmdFriendUnit"></param>
    public void AddFriendResponse(SMDFriendUnit vSmdFriendUnit)
    {
        // A response in the opposite group shows tip 2729 and drops the player from recent. It is
        // still added to the container.
        if (vSmdFriendUnit.Group == (sbyte)EFriendGroup.EFG_OPPOSITE)
        {
            string str = StrDictionary.GetClientDictionaryString(2729, vSmdFriendUnit.Member.Name);
            MessageTipManager.ShowTips(str);
            DelRecentRequest(vSmdFriendUnit.Member.Guid);
        }

        m_FriendContainer.AddFriend(vSmdFriendUnit);
        OnFriendListUpdate();
    }

    /// <summary>
    /// 删除角色到好友卡片的返回
    /// </summary>
    /// <param name="lGuid"></param>
    public void DelFriendResponse(long lGuid)
    {
        m_FriendContainer.DelFriend(lGuid);
        OnFriendListUpdate();
    }

    public void AddToBeAddedFriendList(long guid)
    {
        m_FriendContainer.AddToBeAddedList(guid);
    }

    public void RemoveBeAddedFriendList(long guid)
    {
        m_FriendContainer.RemoveBeAddedList(guid);
    }
    /// <summary>
    /// 好友状态改变等信息
    /// </summary>
    public void UpdateFriendUnitResponse(SMDFriendUnit vSmdFriendUnit) 
    {
        m_FriendContainer.UpdateFriendUnit(vSmdFriendUnit);
    }

    /// <summary>
    /// 更新好友列表
    /// </summary>
    /// <param name="vSmdFriendUnitList"></param>
    public void UpdateFriendListResponse(int nType, List<SMDFriendUnit> vSmdFriendUnitList)
    {
        switch ((EFriendUpdateOptType)nType)
        {
            case EFriendUpdateOptType.EFUOT_Login:
                m_FriendContainer.UpdateRecentList(vSmdFriendUnitList);
                OnRecentListUpdate();
                break;
            case EFriendUpdateOptType.EFUOT_Online:
                m_FriendContainer.UpdateFriendList(vSmdFriendUnitList);
                OnFriendListUpdate();
                break;
            case EFriendUpdateOptType.EFUOT_Active:
                // An empty Active reply shows tip 108 instead of adding anyone.
                if (vSmdFriendUnitList.Count > 0)
                {
                    FriendUnit _FriendUnit = new FriendUnit(vSmdFriendUnitList[0]);
                    m_FriendContainer.AddRecent(_FriendUnit);
                    CEventManager.Instance.FireEvent(EEventType.Event_SyncRecnetList);
                    //0.1秒后再同步跨服玩家
                    StartCoroutineManager.inst.StartCoroutine(UpdateFriendList(_FriendUnit.Guid));                               
                }
                else
                {
                    Tab_OperateResultTips _Tips = DataInstance<Tab_OperateResultTips>.Instance.GetDataById(108);
                    if (_Tips != null && !string.IsNullOrEmpty(_Tips.Tips))
                    {
                        MessageTipManager.ShowTips(_Tips.Tips);
                    }
                }
                break;
            case EFriendUpdateOptType.EFUOT_Passive:
                if (vSmdFriendUnitList.Count > 0)
                {
                    FriendUnit _FriendUnit = new FriendUnit(vSmdFriendUnitList[0]);
                    m_FriendContainer.AddRecent(_FriendUnit);
                    OnRecentListUpdate();
                }
                break;

        }
    }

    /// <summary>
    /// 添加玩家成功后延迟0.1秒后去同步跨服玩家
    /// </summary>
    /// <returns></returns>
    private IEnumerator UpdateFriendList(long lGuid)
    {
        yield return new WaitForSeconds(0.1f);
        CEventManager.Instance.FireEvent(EEventType.Event_DoSendMessageTroubleOperation, lGuid);
        CEventManager.Instance.FireEvent(EEventType.Event_DoSendGiftTroubleOperation, lGuid);
    }

    /// <summary>
    /// 查询角色的返回
    /// </summary>
    /// <param name="nType"></param>
    /// <param name="vSearchUnits"></param>
    public void SearchFriendRet(int nType, List<SearchUnit> vSearchUnits)
    {
        switch ((EFriendSearchType)nType)
        {
            case EFriendSearchType.EFST_GUID:
                if (vSearchUnits.Count > 0)
                {
                    OnSearchResponse(vSearchUnits[0]);
                }
                break;
            case EFriendSearchType.EFST_NAME:
                if (vSearchUnits.Count > 0)
                {
                    OnSearchResponse(vSearchUnits[0]);
                }
                break;
            case EFriendSearchType.ESFT_Remmend:
                OnRemmendResponse(vSearchUnits);
                break;
        }
    }
#endregion

    /// <summary>
    /// 更新好友上下线状态
    /// </summary>
    public void UpdateFriendOnlineState(long lGuid, bool bIsOnline)
    {
        if (IsFriend(lGuid))
        {
            m_FriendContainer.GetFriendUnit(lGuid).IsOnline = bIsOnline;
            OnFriendListUpdate();
        }

        if (IsRecent(lGuid))
        {
            m_FriendContainer.GetRecentFriendUnit(lGuid).IsOnline = bIsOnline;
            OnRecentListUpdate();
        }
    }

    /// <summary>
    /// 获取好友在线状态
    /// </summary>
    /// <returns></returns>
    public bool GetFriendOnlineState(long  lGuid)
    {
        if(IsFriend(lGuid))
        {
            return m_FriendContainer.GetFriendUnit(lGuid).IsOnline;
        }
        return false;
    }

    /// <summary>
    /// 获取伙伴在线状态
    /// </summary>
    /// <returns></returns>
    public bool GetPartnerOnlineState()
    {
        long _patnerGuid = GameManager.gameManager.PlayerDataPool.PartnerGuid;
        if (_patnerGuid > 0 && IsFriend(_patnerGuid))
        {
            return m_FriendContainer.GetFriendUnit(_patnerGuid).IsOnline;
        }
        return false;
    }
    /// <summary>
    /// 好友列表变化后，发事件通知界面去更新好友列表
    /// </summary>
    private void OnFriendListUpdate()
    {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateBlackName);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateAddFreiendPanel);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateFriend);
            CEventManager.Instance.FireEvent(EEventType.Event_ClearSystemItemSelect);
    }

    /// <summary>
    /// 最近联系人列表变化后，发事件通知界面去更新最近联系人列表
    /// </summary>
    private void OnRecentListUpdate()
    {   
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateRecent);
    }

    /// <summary>
    /// 收到消息后，发事件通知界面去更新聊天信息
    /// </summary>
    private void OnMsgReceive(long lGuid, bool IsMainPlayerSend)
    {
        //更新好友消息界面
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateFriendMessage);

        if (!IsMainPlayerSend)
        {
            // The guid is added to the unread list only once. The count is still bumped every
            // time.
            if (!NoReadMsgList.Contains(lGuid))
            {
                NoReadMsgList.Add(lGuid);
            }
            SaveNoRead(lGuid);
            CEventManager.Instance.FireEvent(EEventType.Event_SetRedPointActive);   //最近联系人后的红点
        }

        //先记录，因为最近联系人变化，选中对象会变化
        CacheFriendGuid = lGuid;

        //更新最近联系人的顺序
        GetSortRecentList(lGuid);

        //更新好友的头像
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateFriend);

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateRecent);
    }
    /// <summary>
    /// 设置未读状态
    /// </summary>
    /// <param name="lGuid"></param>
    /// <param name="vFlag"></param>
    public void SetNoReadMsgStatus(long lGuid, bool vFlag)
    {
        for (int i = 0; i < m_FriendContainer.RecentList.Count; i++)
        {
            if (m_FriendContainer.RecentList[i].Guid == lGuid)
            {
                m_FriendContainer.RecentList[i].IsHaveNoReadMsg = vFlag;
                return;
            }
        }
    }

    /// <summary>
    /// 查找角色的返回
    /// </summary>
    /// <param name="vSearchUnit"></param>
    private void OnSearchResponse(SearchUnit vSearchUnit)
    {
        if (vSearchUnit != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateSearchByNameOrGuid, vSearchUnit);
        }
        else
        {
            MessageTipManager.ShowTips(2703);
        }
    }

    /// <summary>
    /// 获取推荐返回
    /// </summary>
    /// <param name="vSearchUnits"></param>
    private void OnRemmendResponse(List<SearchUnit> vSearchUnits)
    {
        if (vSearchUnits.Count > 0)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateSearchByRecommend, vSearchUnits);
        }
        else
        {
            MessageTipManager.ShowTips(2703);
        }
    }

    /// <summary>
    /// 发送私聊信息 交互用的消息 直接发送的消息可以在聊天里体现
    /// </summary>
    /// <param name="vChatInfo"></param>
    public void AddPrivateMsg(ChatInfo vChatInfo)
    {
        ChatContainer container = null;
        // A conversation is keyed by the other player. For our own messages that is the receiver,
        // for incoming ones the sender, so both directions land in the same container.
        long _guid = -1;
        if (vChatInfo.IsMainPlayerSend)
        {
            _guid = vChatInfo.RecGuid;

        }
        else
        {
            _guid = vChatInfo.Guid;
        }
        if (m_ChatInfoDict.ContainsKey(_guid))
            container = m_ChatInfoDict[_guid];
        else
        {
            container = new ChatContainer();
            m_ChatInfoDict.Add(_guid, container);
        }
        // A timestamp line is a separate ChatInfo, built from this message by Init(..., true), and
        // added before the message. The first message to a contact always gets one.
        long time;
        if (m_ChatTimeDict.TryGetValue(_guid, out time))
        {
            // SendTime is in 100-nanosecond ticks, so 5 * 60 * 10000000 is five minutes
            // (3,000,000,000 ticks). A new time stamp is stored only when a message comes at least
            // that long after the last stamped one, so a steady stream of messages gets one stamp
            // per five-minute window, not one per gap.
            if (vChatInfo.SendTime - time >= 5 * 60 * 10000000L) //5分钟的时间间隔 20200108策划需求改为5分钟
            {
                m_ChatTimeDict[_guid] = vChatInfo.SendTime;
                ChatInfo _ChatInfo = ChatTool.AllocChat();
                _ChatInfo.Init(vChatInfo,true);
                container.AddChatInfo(_ChatInfo);
            }
        }
        else
        {
            m_ChatTimeDict.Add(_guid, vChatInfo.SendTime);
            ChatInfo _ChatInfo = ChatTool.AllocChat();
            _ChatInfo.Init(vChatInfo, true);
            container.AddChatInfo(_ChatInfo);
        }
        // The message itself is always added, whether or not a timestamp line was added first.
        container.AddChatInfo(vChatInfo);

        SaveFriendChat();
        // OnMsgReceive runs before AddRecent. For a contact not yet in the recent list, the sort
        // and the events in OnMsgReceive run before the contact is added. AddRecent may only ask
        // the server, and the contact is added when the reply comes back.
        OnMsgReceive(_guid, vChatInfo.IsMainPlayerSend);
        // IsMainPlayerSend is passed as "initiative". Our own message asks the server in Active
        // mode, a received one in Passive mode.
        AddRecent(_guid, vChatInfo.IsMainPlayerSend);
    }

    /// <summary>
    /// 删除私聊信息
    /// </summary>
    /// <param name="lGuid"></param>
    public void DelPrivateMsg(long lGuid)
    {
        m_ChatInfoDict.Remove(lGuid);
    }

    /// <summary>
    /// 赠送物品 个人或者帮会
    /// </summary>
    /// <param name="lRecGuid">被赠送Guid 个人如果是0代表帮会</param>
    /// <param name="eSendItemType">赠送类型</param>
    /// <param name="vItemIdList">礼物物品ID</param>
    /// <param name="vItemCountList">礼物数量列表</param>
    public void SendItemToFriend(long lRecGuid, ESendItemType eSendItemType, List<int> vItemIdList, List<int> vItemCountList, string message)
    {
        CG_SendItemToFriend _CSSendItemToFriend = new CG_SendItemToFriend();
        _CSSendItemToFriend.Type = (int)eSendItemType;
        _CSSendItemToFriend.Message = message;
        _CSSendItemToFriend.RecGuid = lRecGuid;
        // IDs and counts are copied separately, so the caller has to keep the two lists the same
        // length.
        for (int i = 0; i < vItemIdList.Count; i++)
        {
            _CSSendItemToFriend.ItemIdList.Add(vItemIdList[i]);
        }
        for (int i = 0; i < vItemCountList.Count; i++)
        {
            _CSSendItemToFriend.ItemCountList.Add(vItemCountList[i]);
        }
        NetworkSystem.Instance.SendMessage(_CSSendItemToFriend);
    }

    /// <summary>
    /// 赠送物品
    /// </summary>
    public void SendItem(long lGuid, Dictionary<int, int> vGiftDict)
    {

        // An empty dictionary sends nothing. Keys and counts are added in pairs so the two lists
        // stay aligned by index.
        if (vGiftDict.Count > 0)
        {
            CG_SendItemToFriend _CSSendItemToFriend = new CG_SendItemToFriend();

            _CSSendItemToFriend.Type = 0;
            _CSSendItemToFriend.RecGuid = lGuid;
            //玩家没有selectCacheFriend所以重发要注意是否离线
            foreach (int itemId in vGiftDict.Keys)
            {
                int itemKey = itemId;
                int count = vGiftDict[itemKey];
                _CSSendItemToFriend.ItemIdList.Add(itemKey);
                _CSSendItemToFriend.ItemCountList.Add(count);
            }

            NetworkSystem.Instance.SendMessage(_CSSendItemToFriend);
        }

    }

    /// <summary>
    /// 赠送礼物
    /// </summary>
    public void SendGift(long lGuid, Dictionary<int, int> vGiftDict, string msg)
    {
        if (vGiftDict.Count > 0)
        {
            CG_SendItemToFriend _CSSendItemToFriend = new CG_SendItemToFriend();
            _CSSendItemToFriend.Type = 1;
            _CSSendItemToFriend.RecGuid = lGuid;

            foreach (int itemId in vGiftDict.Keys)
            {
                int itemKey = itemId;
                int count = vGiftDict[itemKey];
                _CSSendItemToFriend.ItemIdList.Add(itemKey);
                _CSSendItemToFriend.ItemCountList.Add(count);
            }
            _CSSendItemToFriend.Message = msg;
            NetworkSystem.Instance.SendMessage(_CSSendItemToFriend);
        }

    }

    /// <summary>
    /// 同步赠送记录
    /// </summary>
    public void SyncSendItemRecord(SMDFriendSendItemRecord vSendItemRecord)
    {
        m_FriendContainer.SetSendItemRecord(vSendItemRecord);

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateSendItemCount);
    }

    /// <summary>
    /// 获取赠送个数
    /// </summary>
    /// <returns></returns>
    public int GetSendItemCount(long lGuid)
    {
        return m_FriendContainer.GetSendItemCount(lGuid);
    }

    /// <summary>
    /// 服务器发来的友情提示
    /// </summary>
    public void AddFriendSysMsg(ChatInfo vChatInfo)
    {
        // The server packs a notice as comma-separated fields. Field 0 is an EFriendSysResult code
        // and the rest depend on that code. A field that is missing or not a number throws from
        // Parse, and a name containing a comma shifts every later field.
        if (vChatInfo.Contents != null && !string.Empty.Equals(vChatInfo.Contents))
        {
            // This flag is set for any non-empty notice, even one whose code matches no case
            // below.
            m_IsGetSysMsg = true;
            string[] splits = vChatInfo.Contents.Split(',');
            
            switch ((EFriendSysResult)int.Parse(splits[0]))
            {
                case EFriendSysResult.EFSR_Outline:   //玩家下线
                    m_FriendContainer.SetFriendIsOutLine(long.Parse(splits[1]));
                    OnFriendListUpdate();
                    break;
                case EFriendSysResult.EFSR_Online:   //玩家上线
                    m_FriendContainer.SetFriendIsOnLine(long.Parse(splits[1]));
                    OnFriendListUpdate();
                    break;
                case EFriendSysResult.EFSR_AddFriend:   //请求交友成功
                    AddAddFriendMsg(splits, vChatInfo);
                    break;
                case EFriendSysResult.EFSR_PlayerAddFriend:   //您被对方添加为好友
                    SaveNoRead(-1);
                    AddOtherAddFriendMsg(splits, vChatInfo);
                    break;
                case EFriendSysResult.EFSR_SendItem:   //赠送道具给对方
                    SaveNoRead(-1);
                    AddSendItemMsg(splits, vChatInfo);
                    break;
                case EFriendSysResult.EFSR_RecItem:   //收到赠送的道具
                    SaveNoRead(-1);
                    AddRecItemMsg(splits, vChatInfo);
                    break;
                case EFriendSysResult.EFSR_RecGift:   //收到赠送的礼物
                    SaveNoRead(-1);
                    AddRecGiftMsg(splits, vChatInfo);
                    break;
                case EFriendSysResult.EFST_OfflineExp:
                    SaveNoRead(-1);
                    AddOfflineExpMsg(splits, vChatInfo);
                    break;
                case EFriendSysResult.EFST_OnlineExp:
                    SaveNoRead(-1);
                    AddOnlineExpMsg(splits, vChatInfo);
                    break;
                case EFriendSysResult.EFSR_Auction_Manual_Msg:   //拍卖求助消息
                    SaveNoRead(-1);
                    AddAuctionManualMsg(splits, vChatInfo);
                    break;
                case EFriendSysResult.EFSR_Auction_CommonItem_Msg:   //一般物品上架通知
                    SaveNoRead(-1);
                    AddAuctionCommonItemMsg(splits, vChatInfo);
                    break;
                case EFriendSysResult.EFSR_Auction_RreviewItem_Msg:   //待审核物品上架通知
                    SaveNoRead(-1);
                    AddAuctionReviewItem(splits, vChatInfo);
                    break;
                case EFriendSysResult.EFSR_Auction_RareItem_Msg:   //稀有物品上架通知
                    SaveNoRead(-1);
                    AddAuctionRareItem(splits, vChatInfo);
                    break;
                case EFriendSysResult.EFSR_Auction_SoldOut_Msg:   //寄售
                    SaveNoRead(-1);
                    AddAuctionSoldOutItem(splits, vChatInfo);
                    break;
                case EFriendSysResult.EFSR_PlayerChangeName_ToFriend:   //玩家改名通知好友
                    SaveNoRead(-1);
                    AddFriendChangeNameMsg(splits, vChatInfo);
                    break;
                case EFriendSysResult.EFSR_PlayerChangeName_ToGuild:   //玩家改名通知帮会
                    SaveNoRead(-1);
                    AddGuildTipChangeNameMsg(splits, vChatInfo);
                    break;
                case EFriendSysResult.EFSR_PlayerJoinBangPai:   //玩家加入帮派通知系统聊天
                    SaveNoRead( - 1);
                    AddJoinBangPaiMsg(splits, vChatInfo);
                    break;
            }


        }
    }

    /// <summary>
    /// 拍卖求助
    /// </summary>
    /// <param name="splits"></param>
    /// <param name="vChatInfo"></param>
    private void AddAuctionManualMsg(string[] splits, ChatInfo vChatInfo)
    {
        string str = StrDictionary.GetClientDictionaryString(3336);
        vChatInfo.Contents = str;
        vChatInfo.Channal = EChannalType.ECT_FRIEND;
        CheckFriendSysMsg(vChatInfo);
        CEventManager.Instance.FireEvent(EEventType.Event_SetRedPointActive);   //最近联系人后的红点
    }

    /// <summary>
    /// 一般物品上架
    /// </summary>
    /// <param name="splits"></param>
    /// <param name="vChatInfo"></param>
    private void AddAuctionCommonItemMsg(string[] splits, ChatInfo vChatInfo)
    {
        int id = int.Parse(splits[1]);
        long guid = long.Parse(splits[2]);
        int stageIndex = int.Parse(splits[3]);
        int moneyType = int.Parse(splits[4]);
        StringBuilder _StringBuilder = MyStrBuilder.Get();
        _StringBuilder.Append("****");
        // Only the last four digits of the seller guid are shown after the mask. For example, guid
        // 123456789 shows as "****6789". A guid ending in 0042 shows as "****42" because leading
        // zeros are not padded.
        _StringBuilder.Append(guid % 10000);
        string str = _StringBuilder.ToString();
        MyStrBuilder.Recycle(_StringBuilder);

        string from = str;

        Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(id);
        if (item == null)
        {
            return;
        }
        else
        {
            string content = StrDictionary.GetClientDictionaryString(3336, item.Name, from, stageIndex, moneyType);
            vChatInfo.Contents = content;
            vChatInfo.Channal = EChannalType.ECT_FRIEND;
            CheckFriendSysMsg(vChatInfo);
            CEventManager.Instance.FireEvent(EEventType.Event_SetRedPointActive);   //最近联系人后的红点
        }
    }

    /// <summary>
    /// //待审核物品上架通知
    /// </summary>
    /// <param name="splits"></param>
    /// <param name="vChatInfo"></param>
    private void AddAuctionReviewItem(string[] splits, ChatInfo vChatInfo)
    {
        int id = int.Parse(splits[1]);
        long guid = long.Parse(splits[2]);
        int moneyType = int.Parse(splits[3]);
        StringBuilder _StringBuilder = MyStrBuilder.Get();
        _StringBuilder.Append("****");
        // Same masking as the common-item notice: "****" followed by guid % 10000.
        _StringBuilder.Append(guid % 10000);
        string str = _StringBuilder.ToString();
        MyStrBuilder.Recycle(_StringBuilder);

        string from = str;
        // ItemReviewTime is treated as milliseconds and turned into minutes. For example, 1800000
        // gives 30.
        float waitTime = (float)(GameManager.gameManager.AuctionManager.ItemReviewTime / 1000f / 60f);

        Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(id);
        if (item == null)
        {
            return;
        }
        else
        {
            string content = StrDictionary.GetClientDictionaryString(3335, item.Name, from, waitTime, moneyType);
            vChatInfo.Contents = content;
            vChatInfo.Channal = EChannalType.ECT_FRIEND;
            CheckFriendSysMsg(vChatInfo);
            CEventManager.Instance.FireEvent(EEventType.Event_SetRedPointActive);   //最近联系人后的红点
        }
    }

    /// <summary>
    /// 稀有物品上架通知
    /// </summary>
    /// <param name="splits"></param>
    /// <param name="vChatInfo"></param>
    private void AddAuctionRareItem(string[] splits, ChatInfo vChatInfo)
    {
        int id = int.Parse(splits[1]);
        int stageIndex = int.Parse(splits[2]);
      
        Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(id);
        if (item == null)
        {
            return;
        }
        else
        {
            string content = StrDictionary.GetClientDictionaryString(3334, item.Name, stageIndex);
            vChatInfo.Contents = content;
            vChatInfo.Channal = EChannalType.ECT_FRIEND;
            CheckFriendSysMsg(vChatInfo);
            CEventManager.Instance.FireEvent(EEventType.Event_SetRedPointActive);   //最近联系人后的红点
        }
    }

    /// <summary>
    /// //寄售
    /// </summary>
    /// <param name="splits"></param>
    /// <param name="vChatInfo"></param>
    private void AddAuctionSoldOutItem(string[] splits, ChatInfo vChatInfo)
    {
        int id = int.Parse(splits[1]);

        Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(id);
        if (item == null)
        {
            return;
        }
        else
        {
            // This indexes ItemQualityColor by item.Quality, so a quality outside that table
            // throws.
            string itemName = ColorManager.ItemQualityColor[item.Quality] + item.Name;
            string content = StrDictionary.GetClientDictionaryString(3341, itemName);
            vChatInfo.Contents = content;
            vChatInfo.Channal = EChannalType.ECT_FRIEND;
            CheckFriendSysMsg(vChatInfo);
            CEventManager.Instance.FireEvent(EEventType.Event_SetRedPointActive);   //最近联系人后的红点
        }
    }

    /// <summary>
    /// 友情提示下线消息
    /// </summary>
    /// <param name="splits"></param>
    /// <param name="vChatInfo"></param>
    private void  AddGoOfflineMsg(string[] splits, ChatInfo vChatInfo)
    {
        long _guid = long.Parse(splits[1]);
        string _name = splits[2];
        string _content = string.Format("{0}go offline", _name);
        vChatInfo.Contents = _content;
        vChatInfo.Channal = EChannalType.ECT_COMMON;
        MessageTipManager.ShowTips(_content);
    }

    /// <summary>
    /// 友情提示上线消息
    /// </summary>
    /// <param name="splits"></param>
    /// <param name="vChatInfo"></param>
    private void AddGoOnlineMsg(string[] splits, ChatInfo vChatInfo)
    {
        long _guid = long.Parse(splits[1]);
        string _name = splits[2];
        string _content = string.Format("{0}go online", _name);
        vChatInfo.Contents = _content;
        vChatInfo.Channal = EChannalType.ECT_COMMON;
        MessageTipManager.ShowTips(_content);
    }

    /// <summary>
    /// 友情提示添加好友请求消息(对方不同意)
    /// </summary>
    /// <param name="splits"></param>
    /// <param name="vChatInfo"></param>
    private void AddAddFriendMsg(string[] splits, ChatInfo vChatInfo)
    {
        MessageTipManager.ShowTips(2701);
    }

    /// <summary>
    /// 玩家改名通知好友
    /// </summary>
    /// <param name="splits"></param>
    /// <param name="vChatInfo"></param>
    private void AddFriendChangeNameMsg(string[] splits, ChatInfo vChatInfo)
    {
        List<UrlData> _UrlDatas = new List<UrlData>();
        string oldName = splits[3];
        // The offset 11 + oldName.Length is where the new-name link starts in the text of string
        // 2715. It has to change if that string's wording before the link changes.
        UrlData _Urldata = ChatTool.CreateUrlData(splits[2], 11 + oldName.Length, EChatUrlType.CUT_PLAYER, splits[1]);
        string _content = StrDictionary.GetClientDictionaryString(2715, oldName, _Urldata.ShowStr);

        vChatInfo.Contents = _content;
        _UrlDatas.Add(_Urldata);
        vChatInfo.UrlData = _UrlDatas;

        vChatInfo.Channal = EChannalType.ECT_FRIEND;
        vChatInfo.IsMainPlayerSend = false;
        CheckFriendSysMsg(vChatInfo);
        CEventManager.Instance.FireEvent(EEventType.Event_SetRedPointActive);   //最近联系人后的红点
    }

    /// <summary>
    /// 玩家改名通知帮派
    /// </summary>
    /// <param name="splits"></param>
    /// <param name="vChatInfo"></param>
    private void AddGuildTipChangeNameMsg(string[] splits, ChatInfo vChatInfo)
    {
        string _content = StrDictionary.GetClientDictionaryString(2003173, splits[2], splits[1]);

        vChatInfo.Contents = _content;
        vChatInfo.Channal = EChannalType.ECT_FRIEND;
        vChatInfo.IsMainPlayerSend = false;

        CheckFriendSysMsg(vChatInfo);
        CEventManager.Instance.FireEvent(EEventType.Event_SetRedPointActive);   //最近联系人后的红点
    }

    /// <summary>
    /// 玩家加入帮派系统聊天
    /// </summary>
    /// <param name="splits"></param>
    /// <param name="vChatInfo"></param>
    private void AddJoinBangPaiMsg(string[] splits, ChatInfo vChatInfo)
    {
        string _content = StrDictionary.GetClientDictionaryString(2736, splits[1]);

        vChatInfo.Contents = _content;
        vChatInfo.Channal = EChannalType.ECT_FRIEND;
        vChatInfo.IsMainPlayerSend = false;
        // CurServerTime is multiplied by 10000 to match the tick scale of SendTime. If
        // CurServerTime is in milliseconds, 1 ms = 10000 ticks.
        vChatInfo.SendTime = ServerTimeHelper.CurServerTime * 10000;
        CheckFriendSysMsg(vChatInfo);
        CEventManager.Instance.FireEvent(EEventType.Event_SetRedPointActive);   //最近联系人后的红点
    }

    /// <summary>
    /// 友情提示添加好友请求消息(对方同意)
    /// </summary>
    /// <param name="splits"></param>
    /// <param name="vChatInfo"></param>
    private void AddOtherAddFriendMsg(string[] splits, ChatInfo vChatInfo)
    {
        List<UrlData> _UrlDatas = new List<UrlData>();

        // If the sender is already a friend, only the name link and text 2702 are shown. Otherwise
        // an add-friend link is also added, built from fields 1 to 5.
        if (IsFriend(System.Convert.ToInt64(splits[1])))
        {
            UrlData _Urldata = ChatTool.CreateUrlData(splits[2], 0, EChatUrlType.CUT_PLAYER, splits[1]);
            vChatInfo.Contents = _Urldata.ShowStr;
            vChatInfo.Contents += StrDictionary.GetClientDictionaryString(2702, "");
            _UrlDatas.Add(_Urldata);
            vChatInfo.UrlData = _UrlDatas;
        }
        else
        {
            //20200824 为了接受添加好友 后打开玩家详细信息界面需求 
            //加#{2719}
            //把玩家姓名、等级、性别、门宗
            UrlData _Urldata = ChatTool.CreateUrlData(splits[2], 0, EChatUrlType.CUT_PLAYER, splits[1]);

            vChatInfo.Contents = _Urldata.ShowStr;

            vChatInfo.Contents += StrDictionary.GetClientDictionaryString(2719);
            //                                                                             玩家姓名、       等级、      性别、      门派ID、头像ID
            UrlData _AddFriendNewData = ChatTool.CreateUrlData(StrDictionary.GetClientDictionaryString(2003174),
                vChatInfo.Contents.Length, EChatUrlType.CUT_ADD_FRIEND_TIP, splits[1], splits[2], splits[3], splits[4], splits[5]);

            vChatInfo.Contents += _AddFriendNewData.ShowStr;
            _UrlDatas.Add(_Urldata);
            _UrlDatas.Add(_AddFriendNewData);
            vChatInfo.UrlData = _UrlDatas;
        }

        vChatInfo.Channal = EChannalType.ECT_FRIEND;
        vChatInfo.IsMainPlayerSend = false;
        CheckFriendSysMsg(vChatInfo);

        StringBuilder _SB = MyStrBuilder.Get();
        _SB.Append(splits[2]);
        _SB.Append("(");
        _SB.Append(Utils.GetLvlString(int.Parse(splits[3]), true));
        _SB.Append(Utils.Ji);
        _SB.Append(")");
        string _tipStr = _SB.ToString();
        MyStrBuilder.Recycle(_SB);
        // The level is parsed from field 3, so this notice needs at least four fields even when
        // the sender is already a friend.
        MessageTipManager.ShowTips(2702, _tipStr);
        CEventManager.Instance.FireEvent(EEventType.Event_SetRedPointActive);   //最近联系人后的红点
    }

    /// <summary>
    /// 检查一下友情提示是不是满了  满了就删除一条
    /// </summary>
    /// <param name="vChatInfo"></param>
    private void CheckFriendSysMsg(ChatInfo vChatInfo)
    {
        // The system notice list holds at most 10 entries. When it is exactly full, the oldest
        // entry (index 0) is dropped before the new one is added. This relies on entries being
        // added only through this method. A count above 10 is never trimmed.
        if (m_FriendSysMsg.GetCount() == 10)
        {
            m_FriendSysMsg.RemoveChatInfo(0);
        }
        m_FriendSysMsg.AddChatInfo(vChatInfo);
    }

    /// <summary>
    /// 赠送物品给对方
    /// </summary>
    /// <param name="splits"></param>
    private void AddSendItemMsg(string[] splits, ChatInfo vChatInfo)
    {
        long _guid = long.Parse(splits[1]);
        // This throws if the receiver is no longer in the friend dictionary.
        string _content = StrDictionary.GetClientDictionaryString(2707, m_FriendContainer.GetFriendUnit(_guid).Name);
        CEventManager.Instance.FireEvent(EEventType.Event_ClearCacheGift);
        MessageTipManager.ShowTips(_content);
    }

    /// <summary>
    /// 对方赠送物品给自己
    /// </summary>
    /// <param name="splits"></param>
    private void AddRecItemMsg(string[] splits, ChatInfo vChatInfo)
    {
        long _guid = long.Parse(splits[1]);
        string _name = splits[2];
        int _itemId = int.Parse(splits[3]);
        int _num = int.Parse(splits[4]);
        string _msg = splits[5];

        List<UrlData> _UrlDatas = new List<UrlData>();
        UrlData _Urldata = ChatTool.CreateUrlData(splits[2], 0, EChatUrlType.CUT_PLAYER, splits[1]);
        vChatInfo.Contents = _Urldata.ShowStr;
        vChatInfo.Contents += StrDictionary.GetClientDictionaryString(2708, "", _num, "");
        // The item link offset is the length of Contents so far, so the name link and string 2708
        // have to be added before it. A missing item id throws here.
        UrlData _urlData = ChatTool.CreateUrlData(DataInstance<Tab_CommonItem>.Instance.GetDataById(_itemId).Name
        , vChatInfo.Contents.Length, EChatUrlType.CUT_ITEM, splits[3]);
        vChatInfo.Contents += _urlData.ShowStr;
        _UrlDatas.Add(_Urldata);
        _UrlDatas.Add(_urlData);
        vChatInfo.UrlData = _UrlDatas;

        vChatInfo.Channal = EChannalType.ECT_FRIEND;
        vChatInfo.IsMainPlayerSend = false;
        CheckFriendSysMsg(vChatInfo);

        string _tipStr = StrDictionary.GetClientDictionaryString(2708, _name, _num, DataInstance<Tab_CommonItem>.Instance.GetDataById(_itemId).Name);
        MessageTipManager.ShowTips(_tipStr);
    }

    private void AddOfflineExpMsg(string[] splits, ChatInfo vChatInfo)
    {
        string _content = null;
        int offlineMinute = int.Parse(splits[1]);
        int offlineExp = int.Parse(splits[2]);
        // A fourth field only changes which text is shown (2727 instead of 2723). Its value is not
        // read.
        if (splits.Length > 3)
        {
            _content = StrDictionary.GetClientDictionaryString(2727, offlineMinute, offlineExp);
        }
        else
        {
            _content = StrDictionary.GetClientDictionaryString(2723, offlineMinute, offlineExp);
        }  
        vChatInfo.Channal = EChannalType.ECT_FRIEND;
        vChatInfo.IsMainPlayerSend = false;
        vChatInfo.Contents = _content;
        CheckFriendSysMsg(vChatInfo);
    }

    private void AddOnlineExpMsg(string[] splits, ChatInfo vChatInfo)
    {
        string _content = null;
        int onlineMinute = int.Parse(splits[1]);
        int onlineExp = int.Parse(splits[2]);
        _content = StrDictionary.GetClientDictionaryString(2222, onlineMinute, onlineExp);

        vChatInfo.Channal = EChannalType.ECT_FRIEND;
        vChatInfo.IsMainPlayerSend = false;
        vChatInfo.Contents = _content;
        CheckFriendSysMsg(vChatInfo);
    }

    /// <summary>
    /// 对方赠送礼物给自己
    /// </summary>
    /// <param name="splits"></param>
    private void AddRecGiftMsg(string[] splits, ChatInfo vChatInfo)
    {
        long _guid = long.Parse(splits[1]);
        string _name = splits[2];
        int _itemId = int.Parse(splits[3]);
        int _num = int.Parse(splits[4]);
        string _msg = splits[5];

        List<UrlData> _UrlDatas = new List<UrlData>();

        UrlData _Urldata = ChatTool.CreateUrlData(splits[2], 0, EChatUrlType.CUT_PLAYER, splits[1]);

        StringBuilder _SB = MyStrBuilder.Get();
        _SB.Append(_Urldata.ShowStr);
        _SB.Append(StrDictionary.GetClientDictionaryString(2708, "", _num, ""));
        // The offset is taken from the builder length before the item name is added, matching
        // where that text will start.
        UrlData _urlData = ChatTool.CreateUrlData(DataInstance<Tab_CommonItem>.Instance.GetDataById(_itemId).Name
            , _SB.Length, EChatUrlType.CUT_ITEM, splits[3]);
        _SB.Append(_urlData.ShowStr);
        // The gift message is added in quotes only when one was sent.
        if (!string.IsNullOrEmpty(_msg))
        {
            _SB.Append(StrDictionary.GetClientDictionaryString(2003175));
            _SB.Append("\"");
            _SB.Append(_msg);
            _SB.Append("\"");
        }

        vChatInfo.Contents = _SB.ToString();
        MyStrBuilder.Recycle(_SB);

        _UrlDatas.Add(_Urldata);
        _UrlDatas.Add(_urlData);
        vChatInfo.UrlData = _UrlDatas;

        vChatInfo.Channal = EChannalType.ECT_FRIEND;
        vChatInfo.IsMainPlayerSend = false;
        CheckFriendSysMsg(vChatInfo);

        string _tipStr = StrDictionary.GetClientDictionaryString(2708, _name, _num, DataInstance<Tab_CommonItem>.Instance.GetDataById(_itemId).Name);
        MessageTipManager.ShowTips(_tipStr);
        CEventManager.Instance.FireEvent(EEventType.Event_SetRedPointActive);   //最近联系人后的红点
    }

    /// <summary>
    /// 发送私聊消息
    /// </summary>
    /// <param name="lGuid"></param>
    public void SendMessage(long lGuid)
    {
        // Chat and friend add or delete are allowed only at level 125 and above.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 125)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            MessageTipManager.ShowTips(1662219);
            return;
        }

        // A friend sync is requested first, but the blacklist check below uses local data without
        // waiting for it.
        CG_SyncFriends _CG_SyncFriends = new CG_SyncFriends();
        NetworkSystem.Instance.SendMessage(_CG_SyncFriends);
        if (IsBlackList(lGuid))
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            MessageTipManager.ShowTips(2726);
        }
        else
        {
            // A contact not yet in recent is added through AddRecent when the UI opens. A recent
            // contact is selected and moved to the top.
            if (!IsRecent(lGuid))
            {
                UIManager.ShowUI(UIInfo.FriendUI,
                    delegate (bool bSync, object[] vParams)
                    {
                        AddRecent(lGuid, true);
                    });
            }
            else
                UIManager.ShowUI(UIInfo.FriendUI, OpFriendUI_SendMessage, lGuid);
        }
    }

    /// <summary>
    /// 创建好友界面后的回调里设置
    /// </summary>
    /// <param name="vParam"></param>
    private void OpFriendUI_SendMessage(bool bSync, object[] vParam)
    {
        // The guid arrives boxed in the params and is parsed back from its string form.
        long _Guid = Int64.Parse(vParam[0] + "");
        GameManager.gameManager.FriendManager.SetAllSelectFalse();
        GameManager.gameManager.FriendManager.MoveFirstRecent(_Guid);
        GameManager.gameManager.FriendManager.SetSelectTure(_Guid);
        CacheSelectRecent = _Guid;
        CEventManager.Instance.FireEvent<long>(EEventType.Event_DoSendMessageTroubleOperation, _Guid);
    }

    /// <summary>
    /// 使用PlayerPrefs 进行存储 1级key 是该玩家的GUID 2级key 是存储对象的key 用LitJson进行对对象进行序列化和反序列化
    /// 1.保存 最近好友的联系人
    /// 注意: 当前Guid 一定要非-1 非登陆场景
    /// </summary>
    public void SaveRecent()
    {
        JsonData _jsonData = new JsonData();
        for (int i = 0; i < RecentList.Count; i++)
        {
            FriendUnit _friendUnit = RecentList[i];
            JsonData __jsonData = new JsonData();
            __jsonData["Group"] = _friendUnit.Group;
            __jsonData["Type"] = _friendUnit.Type;
            __jsonData["FriendPoint"] = _friendUnit.FriendPoint;
            __jsonData["Guid"] = _friendUnit.Guid;
            __jsonData["Level"] = _friendUnit.Level;
            __jsonData["MenPai"] = _friendUnit.Menpai;
            __jsonData["Name"] = _friendUnit.Name;
            __jsonData["Portrait"] = _friendUnit.Portrait;
            __jsonData["GulidId"] = _friendUnit.GulidId;
            __jsonData["IsOnLine"] = _friendUnit.IsOnline;
            __jsonData["ObjId"] =_friendUnit.ObjId;
            __jsonData["IsVerrf"] = _friendUnit.IsVerif;
            __jsonData["GuildName"] = _friendUnit.GuildName;
            // VIP is always saved as 0.
            __jsonData["Vip"] = 0;
            // A realm level of 0 is saved as 1.
            if (_friendUnit.RealmLvl == 0)
            {
                __jsonData["RealmLvl"] = 1;
            }
            else
            {
                __jsonData["RealmLvl"] = _friendUnit.RealmLvl;
            }

            __jsonData["Sex"] = _friendUnit.Sex;

            _jsonData[_friendUnit.Guid.ToString()] = __jsonData;
        }
        PlayerPreferenceData.FriendRecentList = _jsonData.ToJson();
    }

    public void SaveFriendChat()
    {
    }

    public void SaveSysMsg()
    {
    }

    public bool IsOffLineSysMsg
    {
        // The getter returns m_IsGetSysMsg, not the field that the setter writes.
        get { return m_IsGetSysMsg; }
        set { m_IsOffLineSysMsg = value; }
    }

    bool m_IsOffLineSysMsg = false;

    /// <summary>
    /// 从本地存储加载
    /// </summary>
    public void Load()
    {
        // Nothing is loaded before the main player exists, because the account check below
        // compares against its GUID.
        if (Singleton<ObjManager>.Instance.MainPlayer == null)
            return;
        //如果是切换角色的情况 需要进行初始化当前角色聊天 消息相关的信息
        if ((PlayerPreferenceData.LastGuid != Singleton<ObjManager>.Instance.MainPlayer.GUID) && PlayerPreferenceData.IsLoadFriend == 0)
        {
            PlayerPreferenceData.FriendRecentList = "";
            PlayerPreferenceData.ChatInfos = "";
            PlayerPreferenceData.SysChatInfos = "";
            PlayerPreferenceData.ChatInfosKey = "";
            PlayerPreferenceData.IsLoadFriend = 1;
            PlayerPreferenceData.NoReadCountDict = "";
        }
        else
        {
            if (RecentList == null)
                return;
            RecentList.Clear();
            //最近联系人
            string _FriendRecent = PlayerPreferenceData.FriendRecentList;
            if (_FriendRecent != null && !_FriendRecent.Equals(string.Empty))
            {
                // SaveRecent writes an object keyed by guid. Here the data is read by index, which
                // walks those values in order.
                JsonData _jsonData = JsonMapper.ToObject(_FriendRecent);
                for (int i = 0; i < _jsonData.Count; i++)
                {
                    FriendUnit _FriendUnit = new FriendUnit(_jsonData[i]);
                    // The main player is never restored as their own recent contact.
                    if (_FriendUnit.Guid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
                        continue;
                    // For a friend, the live FriendUnit from the friend dictionary is used instead
                    // of the stored copy, so both lists share one object and its online state.
                    if (IsFriend(_FriendUnit.Guid))
                    {
                        if (!IsRecent(_FriendUnit.Guid))
                        {
                            if (m_FriendContainer != null)
                                RecentList.Add(m_FriendContainer.GetFriendUnit(_FriendUnit.Guid));
                        }
                    }
                    else
                    {
                        // A duplicate guid in the stored data is skipped.
                        if (!IsRecent(_FriendUnit.Guid))
                        {
                            RecentList.Add(_FriendUnit);
                        }
                    }
                }
            }
            LoadNoRead();
        }
    }

    public Dictionary<long, int> NoReadCountDict
    {
        get { return m_NoReadCountDict; }
    }

    /// <summary>
    /// Bumps the unread count for one conversation. The count for the chat currently open
    /// (CacheFriendMsgGuid) is never bumped, but -1 is always bumped, so system notices go under
    /// the key -1 even if -1 is cached.
    /// </summary>
    private void SaveNoRead(long lTargetGuid)
    {
        // The -1 check keeps system notices counting even when CacheFriendMsgGuid holds -1.
        if (CacheFriendMsgGuid == lTargetGuid && lTargetGuid != -1)
        {
            return;
        }

        if (!m_NoReadCountDict.ContainsKey(lTargetGuid))
        {
            m_NoReadCountDict.Add(lTargetGuid, 1);
        }
        else
        {
            int removeCount = m_NoReadCountDict[lTargetGuid];
            removeCount++;
            m_NoReadCountDict[lTargetGuid] = removeCount;
        }
    }

    private void LoadNoRead()
    {
    }

    /// <summary>
    /// Removes one entry and writes the remaining counts back to preferences under the keys "0",
    /// "1" and so on. If the guid has no entry, nothing is written.
    /// </summary>
    public void ResetNoReadCount(long lGuid)
    {
        if (m_NoReadCountDict.ContainsKey(lGuid))
        {
            m_NoReadCountDict.Remove(lGuid);
            JsonData _no_Read_JsonData = new JsonData();
            int index = 0;
            foreach (long guid in m_NoReadCountDict.Keys)
            {
                JsonData _no_Read_jsonData = new JsonData();
                _no_Read_jsonData["Guid"] = guid;
                _no_Read_jsonData["Count"] = m_NoReadCountDict[guid];
                _no_Read_JsonData[index.ToString()] = _no_Read_jsonData;
                index++;
            }
            PlayerPreferenceData.NoReadCountDict = _no_Read_JsonData.ToJson();
        }
    }

    /// <summary>
    /// A guid with no entry reads as 0, never -1.
    /// </summary>
    public int GetNoReadCount(long lGuid)
    {
        int _count = -1;
        if (m_NoReadCountDict.TryGetValue(lGuid, out _count))
        {
            return _count;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// 判断属于加好友还是删好友
    /// </summary>
    public void PreAddOrDelFriend(string vName, int nMenPai, int nLevel, long lGuid,bool bAddOrDel, int vSex=1)
    {
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 125)
        {
            MessageTipManager.ShowTips(1662219);
            return;
        }

        // The order of these params must match the order OpenUIOnCall_AddFriend reads them in.
        object[] _Params = new object[6];
        _Params[0] = vName;
        _Params[1] = nMenPai;
        _Params[2] = nLevel;
        _Params[3] = lGuid;
        _Params[4] = bAddOrDel;
        _Params[5] = vSex;
        UIManager.ShowUI(UIInfo.AddOrDelUI, OpenUIOnCall_AddFriend, _Params);
    }
    private void OpenUIOnCall_AddFriend(bool bSync, params object[] vParam)
    {
        string vName = vParam[0].ToString();
        int nMenPai = int.Parse(vParam[1].ToString());
        int nLevel = int.Parse(vParam[2].ToString());
        long lGuid = long.Parse(vParam[3].ToString());
        bool bAddOrDel = bool.Parse(vParam[4].ToString());
        int nSex = int.Parse(vParam[5].ToString());
        //注意加Sex
        CEventManager.Instance.FireEvent <string, int, int, long, bool,int>(EEventType.Event_AddOrDelPanel, 
            vName, nMenPai, nLevel, lGuid, bAddOrDel, nSex);
    }

    public static long CacheTopGuid = 0;
    public static long CacheSelectRecent = 0;
}
