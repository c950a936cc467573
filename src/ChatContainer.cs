/*
 * Keeps an oldest-first list of ChatInfo entries, taken from MyListPool, with a cap on how many it
 * holds. When an add would go over the cap, the oldest entry is removed and recycled. Adding a
 * SYS-channel entry through AddChatInfo also calls FriendManager.SaveSysMsg. Dispose hands the
 * list back to the pool.
 */
using System;
using System.Linq;
using Shark;
using UnityEngine;
using System.Collections.Generic;
public class ChatContainer : IDisposable 
{   
    public List<ChatInfo> ChatInfoList { get { return m_ChatInfoList; } }
    public int MaxCount { get { return m_MaxCount; } }
    private List<ChatInfo> m_ChatInfoList;
    /// <summary>
    /// The default cap is 100, and CleanUp resets it to 100, discarding any value set through
    /// SetMaxCount.
    /// </summary>
    private int m_MaxCount = 100;
    
    public ChatContainer()
    {
        m_ChatInfoList = MyListPool<ChatInfo>.Get();
        CleanUp();
    }

    public void CleanUp()
    {
        for(int i = 0;i < m_ChatInfoList.Count;++i)
        {
            m_ChatInfoList[i].CleanUp();
        }
        m_ChatInfoList.Clear();
        m_MaxCount = 100;
    }

    public ChatInfo GetChatInfoByIndex(int nIndex)
    {
        if(nIndex < 0 || nIndex >= m_ChatInfoList.Count)
        {
            return null;
        }
        return m_ChatInfoList[nIndex];
    }

    public void RemoveChatInfo(int nIndex)
    {
        if(nIndex < 0 || nIndex >= m_ChatInfoList.Count)
        {
            return;
        }

        var vInfo = m_ChatInfoList[nIndex];
        m_ChatInfoList.Remove(vInfo);
        vInfo.Recycle();
    }

    public void SetMaxCount(int nMax)
    {
        m_MaxCount = nMax;
    }

    public int GetCount()
    {
        return m_ChatInfoList.Count;
    }

    public void AddChatInfo(ChatInfo vChatInfo)
    {
        // An entry already in the list is ignored, so it is not added a second time through this
        // path.
        if(m_ChatInfoList.Contains(vChatInfo))
        {
            return;
        }

        // Only one entry is evicted per add, so if SetMaxCount lowers the cap below the current
        // count, the count does not shrink. For example, 150 entries with a cap of 100 are still
        // 150 after an add.
        if(m_ChatInfoList.Count >= m_MaxCount)
        {
            var vInfo = m_ChatInfoList.First();

            m_ChatInfoList.Remove(vInfo);
            vInfo.Recycle();
        }

        m_ChatInfoList.Add(vChatInfo);
        if(vChatInfo.Channal == EChannalType.SYS)
        {
            GameManager.gameManager.FriendManager.SaveSysMsg();
        }
    }

    public void AddFriendSysMsg(ChatInfo vChatInfo)
    {
        // Unlike AddChatInfo, there is no duplicate check and no system-message save here.
        if(m_ChatInfoList.Count >= m_MaxCount)
        {
            var vInfo = m_ChatInfoList.First();

            m_ChatInfoList.Remove(vInfo);
            vInfo.Recycle();
        }
        m_ChatInfoList.Add(vChatInfo);
    }

    public void AddChatInfo(ChatContainer vChatContainer)
    {
        // The entries are appended without checking the cap or duplicates. The source list is then
        // cleared without recycling, so this container now owns those entries.
        m_ChatInfoList.AddRange(vChatContainer.ChatInfoList);
        vChatContainer.ClearChatInfo();
    }

    public void ClearChatInfo()
    {
        m_ChatInfoList.Clear();
    }

    public void Enqueue(ChatInfo vChatInfo)
    {
        AddChatInfo(vChatInfo);
    }

    public ChatInfo Dequeue()
    {
        if(m_ChatInfoList.Count <= 0)
        {
            return null;
        }

        // The oldest entry goes to the caller without being recycled.
        var vInfo = m_ChatInfoList.First();

        m_ChatInfoList.Remove(vInfo);

        return vInfo;
    }
    
    public void Dispose()
    {
        MyListPool<ChatInfo>.Recycle(m_ChatInfoList);
    }
}
