/*
 * Keeps the pending events of several kinds. AddCacheEventQueue puts invite and activity events
 * into a cache queue, CurEventList holds the current ones, and the wait list holds deferred ones.
 * Units produced by the Check methods go into NewCacheEventQueue, which keeps at most one unit per
 * event type. EventUnit carries the payload, and its event type decides which field is filled.
 * Updates to current units fire Event_UpdateCurEvent through CEventManager, and invite lists that
 * become empty fire Event_FindEventUnit. A one-slot LeaveCopySceneEventUnit stores an activity to
 * open later, which ExcetueLeaveEvent runs once and then clears.
 */
using Games.GlobeDefine;
using Games.Item;
using Shark;
using System.Collections.Generic;

/// <summary>
/// One event of a given EventType together with its payload. Type 3 collects GC_TeamInvite messages
/// and type 4 collects GC_InviteGuildToPlayer_Ret messages. Type 6 carries AcitivityID, type 7
/// carries GuaJiTunShiData, and type 10 carries an item id in nIndexShouhu, which the other Check
/// methods set to -1.
/// </summary>
public class EventUnit
{
	private int m_EventType;

	private List<GC_TeamInvite> m_TeamDataList;

	private List<GC_InviteGuildToPlayer_Ret> m_GuildDataList;

	public List<GC_TeamInvite> TeamDataList => m_TeamDataList;

	public List<GC_InviteGuildToPlayer_Ret> GuildDataList => m_GuildDataList;

	public GC_EquipTunSHiByGuaJi_Ret GuaJiTunShiData
	{
		get;
		set;
	}

	public int EventType
	{
		get
		{
			return m_EventType;
		}
		set
		{
			m_EventType = value;
		}
	}

	public int AcitivityID
	{
		get;
		set;
	}

	public int nIndexShouhu
	{
		get;
		set;
	}

	/// <summary>
	/// Both lists are created here, so code reading TeamDataList or GuildDataList on a unit built
	/// with this constructor needs no null check.
	/// </summary>
	public EventUnit()
	{
		m_TeamDataList = new List<GC_TeamInvite>();
		m_GuildDataList = new List<GC_InviteGuildToPlayer_Ret>();
	}
}
public class FuncEventManager
{
    /// <summary>
    /// Filled by the Check methods; AddNewEventQueue keeps it to one unit per EventType.
    /// </summary>
    private Queue<EventUnit> m_NewCacheEventQueue;

    private EventUnit m_CacheEventUnitData;

    /// <summary>
    /// Units enqueued by AddCacheEventQueue, kept in arrival order, with no merging of units that
    /// share a type.
    /// </summary>
    private Queue<EventUnit> m_CacheEventQueue;

    private List<EventUnit> m_WaitEventList;

    private List<EventUnit> m_CurEventList;

    /// <summary>
    /// Single pending leave action. A new SetLeaveCopySceneEvent call replaces it, and
    /// ExcetueLeaveEvent clears it.
    /// </summary>
    private LeaveCopySceneEventUnit m_LeaveCopySceneEventUnit;

    public List<EventUnit> CurEventList => m_CurEventList;

    public Queue<EventUnit> CacheEventQueue => m_CacheEventQueue;

    public List<EventUnit> WaitEventQueue => m_WaitEventList;

    public EventUnit CacheEventUnitData
    {
        get
        {
            return m_CacheEventUnitData;
        }
        set
        {
            m_CacheEventUnitData = value;
        }
    }

    public int CacheActivityID
    {
        get;
        set;
    }

    public Queue<EventUnit> NewCacheEventQueue => m_NewCacheEventQueue;

    public FuncEventManager()
    {
        m_CacheEventQueue = new Queue<EventUnit>();
        m_WaitEventList = new List<EventUnit>();
        m_CurEventList = new List<EventUnit>();
        m_NewCacheEventQueue = new Queue<EventUnit>();
        m_LeaveCopySceneEventUnit = null;
    }

    /// <summary>
    /// Looks in both the cache queue and the current list, so a type counts as present whether it
    /// is still queued or already current.
    /// </summary>
    public bool IsContainsCurList(int nType)
    {
        Queue<EventUnit>.Enumerator enumerator = m_CacheEventQueue.GetEnumerator();
        while (enumerator.MoveNext())
        {
            EventUnit current = enumerator.Current;
            if (current.EventType == nType)
            {
                return true;
            }
        }
        for (int i = 0; i < m_CurEventList.Count; i++)
        {
            if (m_CurEventList[i].EventType == nType)
            {
                return true;
            }
        }
        return false;
    }

    public bool IsContainsWaitList(int nType)
    {
        for (int i = 0; i < m_WaitEventList.Count; i++)
        {
            if (m_WaitEventList[i].EventType == nType)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Scans from the end and removes only the last unit of that type; earlier units with the same
    /// type stay in the list.
    /// </summary>
    public void RemoveCurList(int nType)
    {
        if (m_CurEventList.Count <= 0)
        {
            return;
        }
        for (int num = m_CurEventList.Count - 1; num >= 0; num--)
        {
            if (m_CurEventList[num].EventType == nType)
            {
                m_CurEventList.RemoveAt(num);
                break;
            }
        }
    }

    /// <summary>
    /// Merges a new payload into every current unit of type nType, since the loop does not stop at
    /// the first match. vParam[0] must hold the message for types 3 and 4, or a value whose text
    /// parses as an int for type 6. Other types are left untouched.
    /// </summary>
    public void UpdateCurList_Common(int nType, params object[] vParam)
    {
        int i = 0;
        while (i < m_CurEventList.Count)
        {
            EventUnit eventUnit = m_CurEventList[i];
            if (eventUnit.EventType == nType)
            {
                switch (nType)
                {
                    case 3:
                        {
                            // Walking backwards lets RemoveAt drop several older invites without
                            // skipping entries. An old invite is dropped when both carry a
                            // SenderGuid and the two match, else when UserGuid matches, else when
                            // TeamId matches. For example, an older invite with a different sender
                            // and user but the same TeamId is replaced.
                            GC_TeamInvite gC_TeamInvite = vParam[0] as GC_TeamInvite;
                            for (int num2 = eventUnit.TeamDataList.Count - 1; num2 >= 0; num2--)
                            {
                                GC_TeamInvite gC_TeamInvite2 = eventUnit.TeamDataList[num2];
                                if (gC_TeamInvite2.SenderGuidSpecified && gC_TeamInvite.SenderGuidSpecified && gC_TeamInvite2.SenderGuid == gC_TeamInvite.SenderGuid)
                                {
                                    eventUnit.TeamDataList.RemoveAt(num2);
                                }
                                else if (gC_TeamInvite2.UserGuid == gC_TeamInvite.UserGuid)
                                {
                                    eventUnit.TeamDataList.RemoveAt(num2);
                                }
                                else if (gC_TeamInvite2.TeamId == gC_TeamInvite.TeamId)
                                {
                                    eventUnit.TeamDataList.RemoveAt(num2);
                                }
                            }
                            // The new invite is added at the end after the removals, so the list
                            // keeps only the newest invite for each matched sender, user or team.
                            m_CurEventList[i].TeamDataList.Add(vParam[0] as GC_TeamInvite);
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateCurEvent, m_CurEventList[i]);
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateInviteList);
                            break;
                        }
                    case 4:
                        {
                            GC_InviteGuildToPlayer_Ret gC_InviteGuildToPlayer_Ret = vParam[0] as GC_InviteGuildToPlayer_Ret;
                            // Only the first invite with the same PlayerId and GuildId is removed
                            // before the new one is appended, so a repeated invite moves to the
                            // end instead of appearing twice.
                            for (int num = 0; num < m_CurEventList[i].GuildDataList.Count; num++)
                            {
                                GC_InviteGuildToPlayer_Ret gC_InviteGuildToPlayer_Ret2 = m_CurEventList[i].GuildDataList[num];
                                if (gC_InviteGuildToPlayer_Ret.PlayerId == gC_InviteGuildToPlayer_Ret2.PlayerId && gC_InviteGuildToPlayer_Ret.GuildId == gC_InviteGuildToPlayer_Ret2.GuildId)
                                {
                                    m_CurEventList[i].GuildDataList.RemoveAt(num);
                                    break;
                                }
                            }
                            m_CurEventList[i].GuildDataList.Add(vParam[0] as GC_InviteGuildToPlayer_Ret);
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateCurEvent, m_CurEventList[i]);
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateInviteList);
                            break;
                        }
                    case 5:
                        break;
                    case 6:
                        {
                            // The activity id arrives as any object and is parsed from its text;
                            // int.Parse throws FormatException on text that is not a number.
                            int result2 = int.Parse(vParam[0].ToString());
                            m_CurEventList[i].AcitivityID = result2;
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateCurEvent, m_CurEventList[i]);
                            break;
                        }
                }
            }
            int num3 = i + 1;
            i = num3;
        }
    }

    /// <summary>
    /// Removes vMsg by reference rather than by field values, and only from the first current unit
    /// of type 3, so the caller must pass the same instance that was added. The update event fires
    /// even when nothing matched. Event_FindEventUnit with 3 follows once that unit's list is
    /// empty.
    /// </summary>
    public void UpdateCurList_Team(GC_TeamInvite vMsg)
    {
        for (int i = 0; i < m_CurEventList.Count; i++)
        {
            if (m_CurEventList[i].EventType != 3)
            {
                continue;
            }
            List<GC_TeamInvite> teamDataList = m_CurEventList[i].TeamDataList;
            for (int j = 0; j < teamDataList.Count; j++)
            {
                if (!object.ReferenceEquals(teamDataList[j], vMsg))
                {
                    continue;
                }
                teamDataList.RemoveAt(j);
                break;
            }
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateCurEvent, m_CurEventList[i]);
            if (teamDataList.Count == 0)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_FindEventUnit, 3);
            }
            break;
        }
    }

    /// <summary>
    /// Works like UpdateCurList_Team for type 4, but it matches on GuildId alone and searches from
    /// the end. The invite from that guild added most recently is the one removed.
    /// </summary>
    public void UpdateCurList_Guild(GC_InviteGuildToPlayer_Ret vMsg)
    {
        for (int i = 0; i < m_CurEventList.Count; i++)
        {
            if (m_CurEventList[i].EventType != 4)
            {
                continue;
            }
            List<GC_InviteGuildToPlayer_Ret> guildDataList = m_CurEventList[i].GuildDataList;
            for (int num = guildDataList.Count - 1; num >= 0; num--)
            {
                if (guildDataList[num].GuildId == vMsg.GuildId)
                {
                    guildDataList.RemoveAt(num);
                    break;
                }
            }
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateCurEvent, m_CurEventList[i]);
            if (guildDataList.Count == 0)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_FindEventUnit, 4);
            }
            break;
        }
    }

    /// <summary>
    /// Empties the invites of the first current type-3 unit but keeps the unit itself in
    /// CurEventList. It then always fires the update and Event_FindEventUnit with 3, as an emptied
    /// list does in UpdateCurList_Team.
    /// </summary>
    public void CleanUpListTeamInvite()
    {
        for (int i = 0; i < m_CurEventList.Count; i++)
        {
            if (m_CurEventList[i].EventType != 3)
            {
                continue;
            }
            List<GC_TeamInvite> teamDataList = m_CurEventList[i].TeamDataList;
            if (teamDataList != null)
            {
                teamDataList.Clear();
            }
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateCurEvent, m_CurEventList[i]);
            CEventManager.Instance.FireEvent(EEventType.Event_FindEventUnit, 3);
            break;
        }
    }

    /// <summary>
    /// Appends vData's invites onto every waiting unit of the same type, and vData itself is not
    /// added. A type with no waiting unit therefore gains nothing here; AddWaitEventList adds whole
    /// units.
    /// </summary>
    public void UpdateWaitListe(EventUnit vData)
    {
        for (int i = 0; i < m_WaitEventList.Count; i++)
        {
            if (m_WaitEventList[i].EventType != vData.EventType)
            {
                continue;
            }
            switch (vData.EventType)
            {
                case 3:
                    {
                        List<GC_TeamInvite> teamDataList = vData.TeamDataList;
                        for (int num2 = 0; num2 < teamDataList.Count; num2++)
                        {
                            m_WaitEventList[i].TeamDataList.Add(teamDataList[num2]);
                        }
                        break;
                    }
                case 4:
                    {
                        List<GC_InviteGuildToPlayer_Ret> guildDataList = vData.GuildDataList;
                        for (int j = 0; j < guildDataList.Count; j++)
                        {
                            m_WaitEventList[i].GuildDataList.Add(guildDataList[j]);
                        }
                        break;
                    }
                case 5:
                    break;
            }
        }
    }

    /// <summary>
    /// Builds a fresh unit on each call and enqueues it without looking for an existing unit of the
    /// same type, so repeated calls queue several units of one type. The payload comes from
    /// vParam[0] for types 3, 4 and 6; types 5 and 16 carry none.
    /// </summary>
    public void AddCacheEventQueue(int nType, params object[] vParam)
    {
        EventUnit eventUnit = new EventUnit();
        eventUnit.EventType = nType;
        if (vParam != null)
        {
            switch (nType)
            {
                case 3:
                    eventUnit.TeamDataList.Add(vParam[0] as GC_TeamInvite);
                    break;
                case 4:
                    eventUnit.GuildDataList.Add(vParam[0] as GC_InviteGuildToPlayer_Ret);
                    break;
                case 5:
                    break;
                case 6:
                    {
                        int result = int.Parse(vParam[0].ToString());
                        eventUnit.AcitivityID = result;
                        break;
                    }
                case 16:
                    break;
            }
        }
        m_CacheEventQueue.Enqueue(eventUnit);
    }

    public void AddWaitEventList(EventUnit vData)
    {
        m_WaitEventList.Add(vData);
    }

    /// <summary>
    /// Takes the oldest waiting unit. The list must not be empty, because indexing [0] on an empty
    /// List throws ArgumentOutOfRangeException.
    /// </summary>
    public EventUnit DequeueWaitEventList()
    {
        EventUnit result = m_WaitEventList[0];
        m_WaitEventList.RemoveAt(0);
        return result;
    }

    /// <summary>
    /// Does a linear scan of the queue. A unit whose EventType is already queued is dropped, so the
    /// first unit of each type wins for as long as it stays queued.
    /// </summary>
    public void AddNewEventQueue(EventUnit vData)
    {
        bool flag = false;
        Queue<EventUnit>.Enumerator enumerator = m_NewCacheEventQueue.GetEnumerator();
        while (enumerator.MoveNext())
        {
            EventUnit current = enumerator.Current;
            if (current.EventType == vData.EventType)
            {
                flag = true;
                break;
            }
        }
        if (!flag)
        {
            m_NewCacheEventQueue.Enqueue(vData);
        }
    }

    public bool IsContainsNewQueue(int nType)
    {
        Queue<EventUnit>.Enumerator enumerator = m_NewCacheEventQueue.GetEnumerator();
        while (enumerator.MoveNext())
        {
            EventUnit current = enumerator.Current;
            if (current.EventType == nType)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Handles only type 7: the first queued unit of type 7 gets the message from vParam[0], and
    /// the as-cast leaves null when the object is another type. For any other nType, or when no
    /// type-7 unit is queued, nothing changes.
    /// </summary>
    public void UpdateNewQueue(int nType, params object[] vParam)
    {
        Queue<EventUnit>.Enumerator enumerator = m_NewCacheEventQueue.GetEnumerator();
        while (enumerator.MoveNext())
        {
            EventUnit current = enumerator.Current;
            if (current.EventType == nType && nType == 7)
            {
                GC_EquipTunSHiByGuaJi_Ret gC_EquipTunSHiByGuaJi_Ret = vParam[0] as GC_EquipTunSHiByGuaJi_Ret;
                current.GuaJiTunShiData = gC_EquipTunSHiByGuaJi_Ret;
                break;
            }
        }
    }

    /// <summary>
    /// Runs the checks in a fixed order, which decides the order in which their units enter the
    /// queue. The VIP check does anything only when IsInit is true.
    /// </summary>
    public void CheckNewEventQueue(bool IsInit = false)
    {
        CheckGuJiEvene();
        CheckMedicne();
        CheckShouHu();
        CheckFindReward();
        CheckVIPExpires(IsInit);
    }

    /// <summary>
    /// Queues type 8 when OCMinutes is below 60 and the level is above 60; a player at exactly
    /// level 60 does not qualify.
    /// </summary>
    public void CheckGuJiEvene()
    {
        if (GameManager.gameManager.PlayerDataPool.OCMinutes < 60 && GameManager.gameManager.PlayerDataPool.AttrData.Level > 60)
        {
            EventUnit eventUnit = new EventUnit();
            eventUnit.EventType = 8;
            eventUnit.nIndexShouhu = -1;
            AddNewEventQueue(eventUnit);
        }
    }

    public void CheckVIPExpires(bool IsShowVIPExpires)
    {
        if (!IsShowVIPExpires)
        {
            return;
        }
        PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
        // All four conditions must hold: VipLvl is 0, VipTime is non-zero, OldVipLvl is non-zero,
        // and the EMFId_VIP_EXPIRES mission flag is set.
        if (playerDataPool.VipLvl == 0 && playerDataPool.VipTime != 0L && playerDataPool.OldVipLvl != 0 && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMFId_VIP_EXPIRES))
        {
            EventUnit eventUnit = new EventUnit();
            eventUnit.EventType = 14;
            eventUnit.nIndexShouhu = -1;
            AddNewEventQueue(eventUnit);
            // Clearing the flag after queueing means later calls do not queue type 14 again until
            // the flag is set back.
            GameManager.gameManager.MissionManager.Missions.SetMissionFlagById(EMissionFlagId.EMFId_VIP_EXPIRES, false);
        }
    }

    public void CheckMedicne()
    {
        // Queues type 9 when the level is at least 20, IsGuaJiOpen reports EGST_MUSTAUTO as not
        // open, and the backpack holds fewer than 10 of item 102000001. For example, a count of 9
        // qualifies and a count of 10 does not.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 20 && !GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.EGST_MUSTAUTO) && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102000001) < 10)
        {
            EventUnit eventUnit = new EventUnit();
            eventUnit.EventType = 9;
            eventUnit.nIndexShouhu = -1;
            AddNewEventQueue(eventUnit);
        }
    }

    public void CheckFindReward()
    {
        int num = 0;
        // Covers mission data ids 751 through 779, which is 29 entries, and counts those whose
        // value modulo 100 is positive. For example, values 205, 300, 101 and 7 leave 5, 0, 1 and
        // 7, so three entries count and the threshold of 3 is met. Negative values never count,
        // because C# % keeps the sign.
        for (int i = 751; i < 780; i++)
        {
            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)i) % 100 > 0)
            {
                num++;
            }
        }
        if (num >= 3)
        {
            EventUnit eventUnit = new EventUnit();
            eventUnit.EventType = 11;
            eventUnit.nIndexShouhu = -1;
            AddNewEventQueue(eventUnit);
        }
    }

    public void CheckShouHu()
    {
        // num tracks items 110010043 and 110010053, and num2 tracks 110010063 and 110010073. In
        // each slot, 0 means nothing found yet and -1 means it is blocked. Any other value is the
        // item id to report.
        int num = 0;
        int num2 = 0;
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.BackPack.GetList().Count; i++)
        {
            CItem cItem = GameManager.gameManager.PlayerDataPool.BackPack.GetList()[i];
            // Only backpack equipment whose ActiveTime is not -1 is considered.
            if (cItem.ActiveTime != -1 && cItem.IsEquipMent())
            {
                if (cItem.ActiveTime < ServerTimeHelper.CurServerTime)
                {
                    // When ActiveTime is before the current server time, the first id of a pair
                    // fills its slot only while the slot is 0, and the second id overwrites it
                    // unless the slot is blocked. With both items past, 110010053 wins over
                    // 110010043 whichever comes first in the list.
                    if (110010043 == cItem.ItemId && num == 0 && num != -1)
                    {
                        num = cItem.ItemId;
                    }
                    else if (110010053 == cItem.ItemId && num != -1)
                    {
                        num = cItem.ItemId;
                    }
                    else if (110010063 == cItem.ItemId && num2 == 0 && num2 != -1)
                    {
                        num2 = cItem.ItemId;
                    }
                    else if (110010073 == cItem.ItemId && num2 != -1)
                    {
                        num2 = cItem.ItemId;
                    }
                }
                else
                {
                    // An item whose ActiveTime is not before the server time blocks its slot with
                    // -1. The branches above test for -1, so a later item with a past time cannot
                    // unblock the slot.
                    if (cItem.ItemId == 110010043 || cItem.ItemId == 110010053)
                    {
                        num = -1;
                    }
                    if (cItem.ItemId == 110010063 || cItem.ItemId == 110010073)
                    {
                        num2 = -1;
                    }
                }
            }
        }
        // The equip pack is also checked, without the ActiveTime -1 filter: any item of either
        // pair whose ActiveTime has not passed blocks its slot.
        for (int j = 0; j < GameManager.gameManager.PlayerDataPool.EquipPack.GetList().Count; j++)
        {
            CItem cItem2 = GameManager.gameManager.PlayerDataPool.EquipPack.GetList()[j];
            if (cItem2.ActiveTime >= ServerTimeHelper.CurServerTime)
            {
                if (cItem2.ItemId == 110010053 || cItem2.ItemId == 110010043)
                {
                    num = -1;
                }
                else if (cItem2.ItemId == 110010063 || cItem2.ItemId == 110010073)
                {
                    num2 = -1;
                }
            }
        }
        // Each slot holding an item id queues its own type-10 unit with that id in nIndexShouhu;
        // for example, num 110010053 and num2 -1 give one unit. AddNewEventQueue keeps one unit
        // per type, so the num2 unit is dropped when a type-10 unit is already queued.
        if (num != 0 && num != -1 && (num == 110010043 || num == 110010053))
        {
            EventUnit eventUnit = new EventUnit();
            eventUnit.EventType = 10;
            eventUnit.nIndexShouhu = num;
            AddNewEventQueue(eventUnit);
        }
        if (num2 != 0 && num2 != -1 && (num2 == 110010063 || num2 == 110010073))
        {
            EventUnit eventUnit2 = new EventUnit();
            eventUnit2.EventType = 10;
            eventUnit2.nIndexShouhu = num2;
            AddNewEventQueue(eventUnit2);
        }
    }

    /// <summary>
    /// Only ELCSET_COMMON is stored, with vParams[0] parsed as the activity id. The new unit
    /// replaces any pending one, so only the last call before ExcetueLeaveEvent takes effect.
    /// </summary>
    public void SetLeaveCopySceneEvent(ELeaveCopySceneEventType eType, params object[] vParams)
    {
        if (eType != ELeaveCopySceneEventType.ELCSET_COMMON)
        {
            return;
        }
        int result = int.Parse(vParams[0].ToString());
        LeaveCopySceneEventUnit leaveCopySceneEventUnit = new LeaveCopySceneEventUnit();
        leaveCopySceneEventUnit.LeaveType = eType;
        leaveCopySceneEventUnit.ActivityID = result;
        m_LeaveCopySceneEventUnit = leaveCopySceneEventUnit;
    }

    /// <summary>
    /// Runs the stored action at most once. It looks the activity up in Tab_ActivityBase and opens
    /// it with ActivityUtils.ActivityOnClick when the row exists, and it clears the slot either
    /// way.
    /// </summary>
    public void ExcetueLeaveEvent()
    {
        if (m_LeaveCopySceneEventUnit != null)
        {
            switch (m_LeaveCopySceneEventUnit.LeaveType)
            {
                case ELeaveCopySceneEventType.ELCSET_COMMON:
                    {
                        Tab_ActivityBase dataById = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_LeaveCopySceneEventUnit.ActivityID);
                        if (dataById != null)
                        {
                            ActivityUtils.ActivityOnClick(dataById);
                        }
                        break;
                    }
            }
            m_LeaveCopySceneEventUnit = null;
        }
    }
}
/// <summary>
/// Payload of a deferred leave action, filled by SetLeaveCopySceneEvent.
/// </summary>
public class LeaveCopySceneEventUnit
{
    public ELeaveCopySceneEventType LeaveType
    {
        get;
        set;
    }

    public int ActivityID
    {
        get;
        set;
    }

    public int CopySceneID
    {
        get;
        set;
    }
}
