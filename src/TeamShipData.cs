/*
 * Keeps the player's team ship units with their expiry times, plus the selected ship, whose setter
 * forwards the id to FittingManager. The activity, time-left and heartbeat checks treat an
 * ExpireTime of -1 as permanent. HearBeat drops expired units and fires a timeout event for each
 * one.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;

public class TeamShipData 
{

    private List<SMDTeamShipUnit>  m_lstTeamShip = new List<SMDTeamShipUnit>();

    private int m_nSelectedId = -1;
    /// <summary>
    /// Setting the property, directly or through SetSelectedIndex, also pushes the id to
    /// FittingManager for the team ship fitting.
    /// </summary>
    public int SelectedId { get{ return m_nSelectedId; } set { m_nSelectedId = value; Singleton<FittingManager>.Instance.SetEquipId(EFittingType.TeamShip, m_nSelectedId); } }
    public void SetSelectedIndex(int nId)
    {
        SelectedId = nId;
    }
    
    public void AddData(List<SMDTeamShipUnit> nList)
    {
        for (int i = 0; i < nList.Count; ++i)
        {
            AddData(nList[i]);
        }
    }

    public bool HaveAny()
    {
        return m_lstTeamShip.Count > 0;
    }

    /// <summary>
    /// Upsert by TeamShipId. An existing unit only takes the new ExpireTime; otherwise the given
    /// unit object itself is stored.
    /// </summary>
    public void AddData(SMDTeamShipUnit vUnit)
    {
        bool bExisted = false;
        for (int i = 0;i < m_lstTeamShip.Count;++i)
        {
            if (vUnit.TeamShipId == m_lstTeamShip[i].TeamShipId)
            {
                m_lstTeamShip[i].ExpireTime = vUnit.ExpireTime;
                bExisted = true;
                break;
            }
        }
        if (!bExisted)
        {
            m_lstTeamShip.Add(vUnit);
        }
    }

    public bool ActiveById(int nId)
    {
        for (int i = 0; i < m_lstTeamShip.Count; ++i)
        {
            if (m_lstTeamShip[i].TeamShipId == nId)
            {
                if(m_lstTeamShip[i].ExpireTime == -1)
                {
                    return true;
                }
                if(m_lstTeamShip[i].ExpireTime >= ServerTimeHelper.CurServerTime)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool HaveTimeLimit(int nId)
    {
        for(int i = 0; i < m_lstTeamShip.Count; ++i)
        {
            if(m_lstTeamShip[i].TeamShipId == nId)
            {
                // Only positive times count as limited, so -1 and 0 both report false.
                if(m_lstTeamShip[i].ExpireTime > 0)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns -1 for a permanent unit and the remaining time for a live one; expiry 1500 at server
    /// time 1200 gives 300. Returns 0 when the unit is missing or expired.
    /// </summary>
    public long GetLeftTime(int nId)
    {
        for (int i = 0; i < m_lstTeamShip.Count; ++i)
        {
            if (m_lstTeamShip[i].TeamShipId == nId)
            {
                if (m_lstTeamShip[i].ExpireTime == -1)
                {
                    return -1;
                }
                if (m_lstTeamShip[i].ExpireTime >= ServerTimeHelper.CurServerTime)
                {
                    return m_lstTeamShip[i].ExpireTime - ServerTimeHelper.CurServerTime;
                }
            }
        }
        return 0;
    }

    public void HearBeat()
    {
        // Walks backwards so that removing an entry does not skip the next one.
        for (int i = m_lstTeamShip.Count - 1; i >= 0; --i)
        {
            SMDTeamShipUnit tUnit = m_lstTeamShip[i];
            if (tUnit.ExpireTime == -1)
            {
                continue;
            }
            if (tUnit.ExpireTime < ServerTimeHelper.CurServerTime)
            {
                m_lstTeamShip.Remove(tUnit);
                CEventManager.Instance.FireEvent<int>(EEventType.Event_TeamShipTimeOut, tUnit.TeamShipId, null);
                
            }
        }
    }
}
