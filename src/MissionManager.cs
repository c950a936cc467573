using System.Collections.Generic;
using System.Text.RegularExpressions;
using Games.LogicObj;
using UnityEngine;

namespace Shark
{
    /// <summary>
    /// The player's missions: the container the server syncs (missions, their states and params,
    /// the mission data and flags), the cache of missions that can be accepted, accepting and
    /// submitting missions (CG_ACCEPTMISSION, CG_COMPLETEMISSION) and the mission queries of the UI.
    /// </summary>
    public class MissionManager
    {
        public MissionContainer Missions = new MissionContainer();
        public MissionCache MissionCache = new MissionCache();

        public bool IsStopAutoOnAccept = false;
        public bool IsBagfullTipsShow = false;
        public Vector3 LastMissionItemPos = Vector3.zero;
        public int LastItemMissionId = -1;

        private MissionUnit m_PathSearchMission = null;

        #region sync from the server

        public void SyncMissionDict(SMDMission missionData)
        {
            Missions = new MissionContainer(missionData);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionList);
        }

        public void SetMissionState(int nMissionId, int nState, int nSelectNum = 0)
        {
            Missions.SetMissionState(nMissionId, nState);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionList);
        }

        public void SetMissionParam(int nMissionId, int nParamIndex, int nParamValue)
        {
            Missions.SetMissionParam(nMissionId, nParamIndex, nParamValue);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionList);
        }

        public void SetMissionCommitFlag(int nMissionId, bool bCommited, bool bShowDialogue = false)
        {
            Missions.SetMissionCommit(nMissionId, bCommited);
            if (bCommited)
            {
                Missions.DelMissionUnit(nMissionId);
            }
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionList);
        }

        public void OnMissionAbandon(int nMissionId)
        {
            Missions.DelMissionUnit(nMissionId);
            if (m_PathSearchMission != null && m_PathSearchMission.MissionId == nMissionId)
            {
                m_PathSearchMission = null;
            }
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionList);
        }

        public void OnLevelUp()
        {
            MissionCache.UpdateTYpeDict(true);
        }

        public void OnItemChange()
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionList);
        }

        public void OnChangeScene()
        {
            m_PathSearchMission = null;
        }

        #endregion

        #region queries

        public MissionUnit GetMissionUnit(int nMissionId)
        {
            MissionUnit unit;
            Missions.MissionDict.TryGetValue(nMissionId, out unit);
            return unit;
        }

        /// <summary>
        /// The mission of a round (Tab_MissionBase row of the round's first mission or one of its
        /// sub missions) the player has now.
        /// </summary>
        public MissionUnit GetRoundMission(int nRoundMissionId)
        {
            MissionUnit unit = GetMissionUnit(nRoundMissionId);
            if (unit != null)
            {
                return unit;
            }
            foreach (var pair in Missions.MissionDict)
            {
                Tab_MissionBase tab = DataInstance<Tab_MissionBase>.Instance.GetDataById(pair.Key);
                if (tab != null && tab.SubId == nRoundMissionId)
                {
                    return pair.Value;
                }
            }
            return null;
        }

        public bool IsHaveMission(int nMissionId)
        {
            return Missions.MissionDict.ContainsKey(nMissionId);
        }

        public bool IsMissionHaveDone(int nMissionId)
        {
            return Missions.IsMissionCommit(nMissionId);
        }

        public EMission_State GetMissionState(int nMissionId)
        {
            return Missions.GetMissionState(nMissionId);
        }

        public int GetMissionType(int nMissionId)
        {
            Tab_MissionBase tab = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
            return tab != null ? tab.MissionType : -1;
        }

        public bool IsLastRoundMission(int nMissionId)
        {
            Tab_MissionBase tab = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
            return tab != null && tab.NextMissionID == -1;
        }

        public List<MissionUnit> GetMissionsByType(EMission_Type type)
        {
            List<MissionUnit> list = new List<MissionUnit>();
            foreach (var pair in Missions.MissionDict)
            {
                if (GetMissionType(pair.Key) == (int)type)
                {
                    list.Add(pair.Value);
                }
            }
            return list;
        }

        public static string RegexStringWithoutColor(string str)
        {
            return string.IsNullOrEmpty(str) ? str : Regex.Replace(str, @"\[[0-9a-fA-F]{6}\]|\[-\]", "");
        }

        #endregion

        #region accept, submit and path search

        public void Mission_Accept(int nNpcServerId, object npc, int nMissionId, int nType = 0)
        {
            CG_ACCEPTMISSION msg = new CG_ACCEPTMISSION();
            msg.MissionID = nMissionId;
            NetworkSystem.Instance.SendMessage(msg);
        }

        public void Mission_Submit(int nMissionId, object npc = null, long itemGuid = -1, bool bShowDialogue = false, int nType = 0)
        {
            CG_COMPLETEMISSION msg = new CG_COMPLETEMISSION();
            msg.MissionID = nMissionId;
            NetworkSystem.Instance.SendMessage(msg);
        }

        /// <summary>
        /// Sets the mission the main player now walks for.
        /// </summary>
        public void OnMissionPathSearch(MissionUnit unit, bool bCheck = false, bool bByClick = false)
        {
            if (unit == null)
            {
                return;
            }
            m_PathSearchMission = unit;
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionList);
        }

        public void OnMainMissionPathSearch()
        {
            List<MissionUnit> mains = GetMissionsByType(EMission_Type.EMT_MainMission);
            if (mains.Count > 0)
            {
                OnMissionPathSearch(mains[0]);
            }
        }

        #endregion
    }
}
