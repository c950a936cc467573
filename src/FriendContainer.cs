using System.Collections.Generic;
using Shark;

public class FriendContainer
{
    private List<FriendUnit> m_RecentList = new List<FriendUnit>();

    private Dictionary<int, List<long>> m_FriendGroup = new Dictionary<int, List<long>>();

    private Dictionary<long, FriendUnit> m_FriendDict = new Dictionary<long, FriendUnit>();

    private List<long> m_NoReadMsgList = new List<long>();

    public List<long> NoReadMsgList
    {
        get
        {
            return m_NoReadMsgList;
        }
    }

    private Dictionary<long, SMDFriendSendItemRecord> m_SendItemRecords = new Dictionary<long, SMDFriendSendItemRecord>();

    private List<long> m_beAddedFriendMsgList = new List<long>();

    /// <summary>
    /// 待处理的好友请求信息列表
    /// </summary>
    public List<long> BeAddedFriendMsgList
    {
        get { return m_beAddedFriendMsgList; }
    }

    public FriendContainer(SMDFriend vSmdFriend)
    {
        m_FriendGroup.Add(0, new List<long>());
        m_FriendGroup.Add(5, new List<long>());
        List<SMDFriendUnit> friendList = vSmdFriend.Friends;

        for(int i = 0; i<friendList.Count; i++)
        {
            SMDFriendUnit smdFriendUnit = friendList[i];
            AddFriend(smdFriendUnit);
        }

        for(int i = 0 ;i<vSmdFriend.SendItemRecord.Count;i++)
        {
            SMDFriendSendItemRecord SendItemRecord = vSmdFriend.SendItemRecord[i];
            SetSendItemRecord(SendItemRecord);
        }
    }

    public void SetSendItemRecord(SMDFriendSendItemRecord vSendItemRecord)
    {
        if(vSendItemRecord != null)
        {
            long lGuid = vSendItemRecord.Guid;
            if(lGuid > 0)
            {
                if(m_SendItemRecords.ContainsKey(lGuid))
                {
                    m_SendItemRecords[lGuid] = vSendItemRecord;
                }
                else
                {
                    m_SendItemRecords.Add(lGuid, vSendItemRecord);
                }
            }
        }
    }

    public int GetSendItemCount(long lGuid)
    {
        SMDFriendSendItemRecord SendItemRecord;
        if(m_SendItemRecords.TryGetValue(lGuid, out SendItemRecord))
        {
            return SendItemRecord.SendCount;
        }
        else
        {
            return 0;
        }
    }

    private void AddFriendToGroup(int nGroup, long lGuid)
    {
        List<long> lFriendList = MyListPool<long>.Get();
        if (!m_FriendGroup.ContainsKey(nGroup))
        {
            m_FriendGroup.Add(nGroup, lFriendList);
        }
        else
        {

            lFriendList = m_FriendGroup[nGroup];
        }
        lFriendList.Add(lGuid);
    }

    public void AddFriend(SMDFriendUnit vSmdFriendUnit)
    {
        if (vSmdFriendUnit.Member.Guid == -1) return;
        int nGroup = vSmdFriendUnit.Group;
        FriendUnit friendUnit = new FriendUnit(vSmdFriendUnit);

        if (nGroup > 0 && nGroup < 5)
        {
            AddFriendToGroup(0, friendUnit.Guid);
        }
        AddFriendToGroup(nGroup, friendUnit.Guid);
        m_FriendDict[friendUnit.Guid] = friendUnit;
    }

    public int GetFrienCount()
    {
        int count = 0;
        foreach (long lGuid in m_FriendDict.Keys)
        {
            FriendUnit friend = m_FriendDict[lGuid];
            if (friend.Group == 0)
            {
                count++;
            }
        }
        return count;
    }

    public void DelFriend(long lGuid)
    {
        m_FriendDict.Remove(lGuid);
        for (int i = 0; i < m_RecentList.Count; i++)
        {
            if (m_RecentList[i].Guid == lGuid)
            {
                m_RecentList[i].FriendPoint = 0;
            }
        }        

        foreach (int nGroup in m_FriendGroup.Keys)
        {
            List<long> lFriendList = m_FriendGroup[nGroup];
            lFriendList.Remove(lGuid);
        }
    }

    /// <summary>
    /// 添加到好友请求列表
    /// </summary>
    /// <param name="guid"></param>
    public void AddToBeAddedList(long guid)
    {
        if (guid == 1) return;
        m_beAddedFriendMsgList.Add(guid);
    }

    /// <summary>
    /// 移除好友请求
    /// </summary>
    /// <param name="guid"></param>
    public void RemoveBeAddedList(long guid)
    {
        m_beAddedFriendMsgList.Remove(guid);
    }

    public void RemoveGroup(int nGroup)
    {

        List<long> lFriendList = m_FriendGroup[nGroup];
        m_FriendGroup.Remove(nGroup);
        MyListPool<long>.Recycle(lFriendList);
    }
    public void UpdateRecentToFriend(SMDFriendUnit vSmdFriendUnit)
    {
        for (int i = 0; i < RecentList.Count; i++)
        {
            if (RecentList[i].Guid == vSmdFriendUnit.Member.Guid)
            {
                RecentList[i].InitData(vSmdFriendUnit);
                break;
            }
        }
    }

    public void UpdateFriendUnit(SMDFriendUnit vSmdFriendUnit)
    {

        long lGuid = vSmdFriendUnit.Member.Guid;
        m_FriendDict[lGuid].InitData(vSmdFriendUnit);
    }

    public void UpdateFriendList(List<SMDFriendUnit> vSmdFriendUnitList)
    {
        for (int i = 0; i < vSmdFriendUnitList.Count; i++)
        {
            SMDFriendUnit vSmdFriendUnit = vSmdFriendUnitList[i];
            long lGuid = vSmdFriendUnit.Member.Guid;
            if (m_FriendDict.ContainsKey(lGuid))
            {
                m_FriendDict[lGuid].InitData(vSmdFriendUnit);
            }
        }
    }

    public void UpdateRecentList(List<SMDFriendUnit> vSmdFriendUnitList)
    {
        Dictionary<long, SMDFriendUnit> vSmdFriendUnitDict = new Dictionary<long, SMDFriendUnit>();

        for (int i = 0; i < vSmdFriendUnitList.Count; i++)
        {
            vSmdFriendUnitDict.Add(vSmdFriendUnitList[i].Member.Guid, vSmdFriendUnitList[i]);
        }

        for (int i = 0; i < m_RecentList.Count; i++)
        {
            FriendUnit vFriendUnit = m_RecentList[i];
            vFriendUnit.IsOnline = false;            

            if (vSmdFriendUnitDict.ContainsKey(vFriendUnit.Guid))
            {
                vFriendUnit.InitData(vSmdFriendUnitDict[vFriendUnit.Guid]);
            }
        }
    }

    public bool IsFriend(long lGuid)
    {
        return m_FriendDict.ContainsKey(lGuid);
    }

    public bool IsFriendByGroup(long lGuid)
    {
        return m_FriendGroup[(int)EFriendGroup.EFG_friend].Contains(lGuid);
    }

    public bool IsBlackNameByGroup(long lGuid)
    {
        return m_FriendGroup[(int)EFriendGroup.EFG_blackName].Contains(lGuid);
    }

    public bool IsBlackList(long lGuid)
    {
        List<long> blackList = m_FriendGroup[(int)EFriendGroup.EFG_blackName];
        if (blackList.Contains(lGuid))
        {
            return true;
        }
        return false;
    }
    public bool IsRecent(long lGuid)
    {

        for (int i = 0; i < m_RecentList.Count; i++)
        {
            if (m_RecentList[i].Guid == lGuid)
            {
                return true;
            }
        }
        return false;
    }

    public FriendUnit GetFriendUnit(long lGuid)
    {
        FriendUnit vFriendUnit;
        if (m_FriendDict.TryGetValue(lGuid, out vFriendUnit))
        {
            return vFriendUnit;
        }
        else
        {
            for (int i = 0; i < m_RecentList.Count; i++)
            {
                if (m_RecentList[i].Guid == lGuid)
                {
                    return m_RecentList[i];
                }
            }
        }
        return null;
    }

    public List<FriendUnit> RecentList
    {
        get
        {
            return m_RecentList;
        }
    }

    public Dictionary<long, FriendUnit> FriendDict
    {
        get
        {
            return m_FriendDict;
        }
    }

    public Dictionary<int, List<long>> FriendGroup
    {
        get
        {
            return m_FriendGroup;
        }
    }

    public void AddRecent(FriendUnit vFriendUnit)
    {
        if (!m_RecentList.Contains(vFriendUnit))
        {
            m_RecentList.Add(vFriendUnit);
            if (m_RecentList.Count > 20)
            {                
                GameManager.gameManager.FriendManager.DelRecentRequest(m_RecentList[0].Guid);
                m_RecentList.RemoveAt(0);                
            }
            GameManager.gameManager.FriendManager.SaveRecent();
        }
    }

    public bool IsRecentOnTop(long lGuid)
    {
        if (m_RecentList.Count <= 0)
        {
            return false;
        }
        return m_RecentList[m_RecentList.Count - 1].Guid == lGuid;
    }

    public void DelRecent(FriendUnit vFriendUnit)
    {
        m_RecentList.Remove(vFriendUnit);
    }

    public FriendUnit GetRecentFriendUnit(long lGuid)
    {
        for (int i = 0; i < m_RecentList.Count; i++)
        {
            if (lGuid == m_RecentList[i].Guid)
            {
                return m_RecentList[i];
            }
        }
        return null;
    }

    public void GetSortRecentList(long lTopGuid)
    {
        List<FriendUnit> lSortFriendList = MyListPool<FriendUnit>.Get();
        List<FriendUnit> lOnLineList = MyListPool<FriendUnit>.Get();
        List<FriendUnit> lOutLineList = MyListPool<FriendUnit>.Get();
        for (int i = 0; i < m_RecentList.Count; i++)
        {
            if (m_RecentList[i].IsOnline)
            {
                lOnLineList.Add(m_RecentList[i]);
            }
            else
            {
                lOutLineList.Add(m_RecentList[i]);
            }
        }
        for (int i = lOnLineList.Count; i > 0; --i)
        {
            for (int j = 0; j < i - 1; ++j)
            {
                if (GameManager.gameManager.FriendManager.NoReadCountDict.ContainsKey(lOnLineList[j + 1].Guid))
                {
                    FriendUnit tempFU = lOnLineList[j];
                    lOnLineList[j] = lOnLineList[j + 1];
                    lOnLineList[j + 1] = tempFU;
                }
            }
        }
        if (lTopGuid != -1)
        {
            int iTopIndex = -1;
            for (int i = 0; i < lOnLineList.Count; i++)
            {
                if (lOnLineList[i].Guid == lTopGuid)
                {
                    iTopIndex = i;
                    break;
                }
            }
            if (iTopIndex != -1)
            {
                FriendUnit topFriend = lOnLineList[iTopIndex];
                if (lOnLineList.Count > 1)
                {
                    for (int i = iTopIndex; i >= 1; i--)
                    {
                        lOnLineList[i] = lOnLineList[i - 1];
                    }
                }
                lOnLineList[0] = topFriend;
            }
        }
        //先排序
        lOutLineList.Sort((left, right) => {
            bool leftNoRead = GameManager.gameManager.FriendManager.NoReadCountDict.ContainsKey(left.Guid);
            bool rightNoRead = GameManager.gameManager.FriendManager.NoReadCountDict.ContainsKey(right.Guid);
            if (leftNoRead == rightNoRead)
            {
                return 0;
            }
            else if (leftNoRead)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        });
        //再排序
        for (int i = lOutLineList.Count; i > 0; --i)
        {
            for (int j = 0; j < i - 1; ++j)
            {
                if (GameManager.gameManager.FriendManager.NoReadCountDict.ContainsKey(lOutLineList[j + 1].Guid))
                {
                    FriendUnit tempFU = lOutLineList[j];
                    lOutLineList[j] = lOutLineList[j + 1];
                    lOutLineList[j + 1] = tempFU;
                }
            }
        }
        if (lTopGuid != -1)
        {
            int iTopIndex = -1;
            for (int i = 0; i < lOutLineList.Count; i++)
            {
                if (lOutLineList[i].Guid == lTopGuid)
                {
                    iTopIndex = i;
                    break;
                }
            }
            if (iTopIndex != -1)
            {
                FriendUnit topFriend = lOutLineList[iTopIndex];
                if (lOutLineList.Count > 1)
                {
                    for (int i = iTopIndex; i >= 1; i--)
                    {
                        lOutLineList[i] = lOutLineList[i - 1];
                    }
                }
                lOutLineList[0] = topFriend;                
            }
        }
        if (lOnLineList.Count > 0)
        {
            for (int i = 0; i < lOnLineList.Count; i++)
            {
                lSortFriendList.Add(lOnLineList[i]);
            }
        }
        if (lOutLineList.Count > 0)
        {
            for (int i = 0; i < lOutLineList.Count; i++)
            {
                lSortFriendList.Add(lOutLineList[i]);
            }
        }
        m_RecentList.Clear();
         m_RecentList.AddRange(lSortFriendList);
        if(FriendManager.CacheSelectRecent>0)
        {
            for (int i = 0; i < m_RecentList.Count; i++)
            {
                if(m_RecentList[i].Guid==FriendManager.CacheSelectRecent)
                {
                    m_RecentList[i].IsSelect = true;
                }
            }
        }
        MyListPool<FriendUnit>.Recycle(lSortFriendList);
        MyListPool<FriendUnit>.Recycle(lOnLineList);
        MyListPool<FriendUnit>.Recycle(lOutLineList);        
    }

    public List<FriendUnit> GetSortFriendList(EFriendGroup vGroup)
    {
        List<FriendUnit> lSortFriendList = MyListPool<FriendUnit>.Get();
        List<FriendUnit> lOnLineList = null;
        List<FriendUnit> lOutLineList = null;
        List<long> lFriendList = null;
        switch (vGroup)
        {
            case EFriendGroup.EFG_friend:
                lFriendList = this.FriendGroup[(int)EFriendGroup.EFG_friend];
                break;
            case EFriendGroup.EFG_blackName:
                lFriendList = this.FriendGroup[(int)EFriendGroup.EFG_blackName];
                break;
        }

        GetOnLineList(lFriendList, out lOnLineList);
        GetOutLineList(lFriendList, out lOutLineList);
        if (lOnLineList.Count > 0)
        {
            for (int i = 0; i < lOnLineList.Count; i++)
            {
                lSortFriendList.Add(lOnLineList[i]);
            }
        }
        if (lOutLineList.Count > 0)
        {
            for (int i = 0; i < lOutLineList.Count; i++)
            {
                lSortFriendList.Add(lOutLineList[i]);
            }
        }
        MyListPool<FriendUnit>.Recycle(lOnLineList);
        MyListPool<FriendUnit>.Recycle(lOutLineList);
        return lSortFriendList;
    }

    public List<FriendUnit> GetSortFriendList()
    {
        List<FriendUnit> lSortFriendList = MyListPool<FriendUnit>.Get();
        List<FriendUnit> lOnLineList = null;        
        List<long> lFriendList = null;
        lFriendList = this.FriendGroup[(int)EFriendGroup.EFG_friend];
        GetDiffOnLineList(lFriendList, out lOnLineList);
        if (lOnLineList.Count > 0)
        {
            for (int i = 0; i < lOnLineList.Count; i++)
            {
                lSortFriendList.Add(lOnLineList[i]);
            }
        }            
        return lSortFriendList;
    }

    private void GetDiffOnLineList(List<long> vGuidList, out List<FriendUnit> vList)
    {
        vList = MyListPool<FriendUnit>.Get();
        foreach (long lGuid in FriendDict.Keys)
        {
            FriendUnit vFriendUnit = FriendDict[lGuid];
            for (int j = 0; j < vGuidList.Count; j++)
            {
                if (vGuidList[j] == vFriendUnit.Guid && vFriendUnit.IsOnline 
                    && vFriendUnit.Sex != GameManager.gameManager.PlayerDataPool.AttrData.Sex
                    && vFriendUnit.Level >= 180)
                {
                    vList.Add(vFriendUnit);
                }
            }
        }
        for (int i = vList.Count; i > 0; --i)
        {
            for (int j = 0; j < i - 1; ++j)
            {
                if (GameManager.gameManager.FriendManager.NoReadCountDict.ContainsKey(vList[j + 1].Guid))
                {
                    FriendUnit tempFU = vList[j];
                    vList[j] = vList[j + 1];
                    vList[j + 1] = tempFU;
                }
            }
        }
        if (GameManager.gameManager.FriendManager.CacheFriendGuid != -1)
        {
            int iTopIndex = -1;
            for (int i = 0; i < vList.Count; i++)
            {
                if (vList[i].Guid == GameManager.gameManager.FriendManager.CacheFriendGuid)
                {
                    iTopIndex = i;
                    break;
                }
            }
            if (iTopIndex != -1)
            {
                FriendUnit topFriend = vList[iTopIndex];
                if (vList.Count > 1)
                {
                    for (int i = iTopIndex; i >= 1; i--)
                    {
                        vList[i] = vList[i - 1];
                    }
                }
                vList[0] = topFriend;
            }
        }
    }

    private void GetOnLineList(List<long> vGuidList, out List<FriendUnit> vList)
    {
        vList = MyListPool<FriendUnit>.Get();
        foreach (long lGuid in FriendDict.Keys)
        {
            FriendUnit vFriendUnit = FriendDict[lGuid];
            for (int j = 0; j < vGuidList.Count; j++)
            {
                if (vGuidList[j] == vFriendUnit.Guid && vFriendUnit.IsOnline)
                {
                    vList.Add(vFriendUnit);
                }
            }
        }
        for (int i = vList.Count; i > 0; --i)
        {
            for (int j = 0; j < i - 1; ++j)
            {
                if (GameManager.gameManager.FriendManager.NoReadCountDict.ContainsKey(vList[j + 1].Guid))
                {
                    FriendUnit tempFU = vList[j];
                    vList[j] = vList[j + 1];
                    vList[j + 1] = tempFU;
                }
            }
        }
        if (GameManager.gameManager.FriendManager.CacheFriendGuid != -1)
        {
            int iTopIndex = -1;
            for (int i = 0; i < vList.Count; i++)
            {
                if (vList[i].Guid == GameManager.gameManager.FriendManager.CacheFriendGuid)
                {
                    iTopIndex = i;
                    break;
                }
            }
            if (iTopIndex != -1)
            {
                FriendUnit topFriend = vList[iTopIndex];
                if (vList.Count > 1)
                {
                    for (int i = iTopIndex; i >= 1; i--)
                    {
                        vList[i] = vList[i - 1];
                    }
                }
                vList[0] = topFriend;
            }
        }
    }

    private void GetOutLineList(List<long> vGuidList, out List<FriendUnit> vList)
    {
        vList = MyListPool<FriendUnit>.Get();
        foreach (long lGuid in FriendDict.Keys)
        {
            FriendUnit vFriendUnit = FriendDict[lGuid];
            for (int j = 0; j < vGuidList.Count; j++)
            {
                if (vGuidList[j] == vFriendUnit.Guid && !vFriendUnit.IsOnline)
                {
                    vList.Add(vFriendUnit);
                }
            }
        }
        for (int i = vList.Count; i > 0; --i)
        {
            for (int j = 0; j < i - 1; ++j)
            {
                if (GameManager.gameManager.FriendManager.NoReadCountDict.ContainsKey(vList[j + 1].Guid))
                {
                    FriendUnit tempFU = vList[j];
                    vList[j] = vList[j + 1];
                    vList[j + 1] = tempFU;
                }
            }
        }
        if (GameManager.gameManager.FriendManager.CacheFriendGuid != -1)
        {
            int iTopIndex = -1;
            for (int i = 0; i < vList.Count; i++)
            {
                if (vList[i].Guid == GameManager.gameManager.FriendManager.CacheFriendGuid)
                {
                    iTopIndex = i;
                    break;
                }
            }
            if (iTopIndex != -1)
            {
                FriendUnit topFriend = vList[iTopIndex];
                if (vList.Count > 1)
                {
                    for (int i = iTopIndex; i >= 1; i--)
                    {
                        vList[i] = vList[i - 1];
                    }
                }
                vList[0] = topFriend;
            }
        }
    }

    public void SetFriendIsOnLine(long lGuid)
    {
        FriendUnit vFriendUnit;
        if (m_FriendDict.TryGetValue(lGuid, out vFriendUnit))
        {
            vFriendUnit.IsOnline = true;
        }
    }

    public void SetFriendIsOutLine(long lGuid)
    {
        FriendUnit vFriendUnit;
        if (m_FriendDict.TryGetValue(lGuid, out vFriendUnit))
        {
            vFriendUnit.IsOnline = false;
        }
    }
}
