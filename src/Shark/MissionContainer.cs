/*
 * Holds the player's mission state on the client: the active mission units keyed by id, plus
 * packed byte arrays taken from an SMDMission snapshot for numeric mission data, mission flags,
 * commit bits and achievement flags. MissionDict and MissionKeyLst change together, so the list
 * gives a stable iteration order over the dictionary's keys. Numeric data is stored as four
 * big-endian bytes per id and flags as bits through BitOperator. Commit status is read from its
 * bit array once per id and is then answered from a dictionary that SetMissionCommit updates.
 */
using System;
using System.Collections.Generic;

namespace Shark
{
    public class MissionContainer
    {
        public Dictionary<int, MissionUnit> MissionDict = new Dictionary<int, MissionUnit>();
        /// <summary>
        /// Holds each key of MissionDict once, in first-insert order; code that edits one must edit
        /// the other, or ClearSelect and GetSelectUnit will throw on a missing key.
        /// </summary>
        public List<int>                     MissionKeyLst = new List<int>();

        /// <summary>
        /// Assigned by reference from the snapshot, not copied; the parameterless constructor
        /// leaves all four null.
        /// </summary>
        private byte[] m_MissionCommitFlag;
        private byte[] m_MissionData;
        private byte[] m_MissionFlag;
        private byte[] m_AchievementFlag;

        /// <summary>
        /// Per-id commit cache; once an id is stored here, its bit in m_MissionCommitFlag is no
        /// longer read.
        /// </summary>
        private Dictionary<int, bool>   MissionCommitFlag = new Dictionary<int, bool>();


        public MissionContainer()
        {
        }
        
        public MissionContainer(SMDMission smdMission)
        {
            this.m_MissionCommitFlag    = smdMission.MissionCommitFlag;
            this.m_MissionData          = smdMission.MissionData;
            this.m_MissionFlag          = smdMission.MissionFlag;
            this.m_AchievementFlag      = smdMission.AchievementFlag;
            InitMissionDict(smdMission.MissionUnits);
        }

        /// <summary>
        /// Units with id -1 are skipped. A repeated id replaces the earlier unit but keeps the
        /// key's first position in the list.
        /// </summary>
        private void InitMissionDict(List<SMDMissionUnit> missionUnits)
        {
            for (int i = 0; i < missionUnits.Count; i++)
            {
                SMDMissionUnit unit = missionUnits[i];
                if (unit.MissionId == -1) continue;

                if (!MissionDict.ContainsKey(unit.MissionId))
                {
                    MissionKeyLst.Add(unit.MissionId);
                }
                MissionDict[unit.MissionId] = new MissionUnit(unit);
            }
        }

        public void ClearSelect()
        {
            for (int i = 0; i < MissionKeyLst.Count; i++)
            {
                int nKey = MissionKeyLst[i];
                MissionUnit unit = MissionDict[nKey];
                if (unit != null)
                {
                    unit.Select = false;
                }
            }
        }

        /// <summary>
        /// Returns the first selected unit in key order, or null when none is selected.
        /// </summary>
        public MissionUnit GetSelectUnit()
        {
            MissionUnit unit = null;
            for (int i = 0; i < MissionKeyLst.Count; i++)
            {
                int nKey = MissionKeyLst[i];
                MissionUnit current = MissionDict[nKey];
                if (current != null && current.Select)
                {
                    unit = current;
                    break;
                }
            }

            return unit;
        }

        /// <summary>
        /// An existing id gets a fresh unit in place of the old one and keeps its position in the
        /// key list.
        /// </summary>
        public void AddMissionUnit(int missionId)
        {
            if (!MissionDict.ContainsKey(missionId))
            {
                MissionKeyLst.Add(missionId);
            }
            MissionDict[missionId] = new MissionUnit(missionId);
        }

        /// <summary>
        /// Adds or replaces the unit from the server record, then marks the stored unit dirty.
        /// </summary>
        public void AddMissionUnit(SMDMissionUnit vMissionUnit)
        {
            if (!MissionDict.ContainsKey(vMissionUnit.MissionId))
            {
                MissionDict.Add(vMissionUnit.MissionId, new MissionUnit(vMissionUnit));
                MissionKeyLst.Add(vMissionUnit.MissionId);
            }
            else
            {
                MissionDict[vMissionUnit.MissionId] = new MissionUnit(vMissionUnit);
                if (!MissionDict.ContainsKey(vMissionUnit.MissionId))
                {
                    MissionKeyLst.Add(vMissionUnit.MissionId);
                }
            }

            if (MissionDict.ContainsKey(vMissionUnit.MissionId))
            {
                MissionUnit unit = MissionDict[vMissionUnit.MissionId];
                unit.SetDirty(); 
            }
        }

        /// <summary>
        /// Removing an absent id leaves both collections unchanged.
        /// </summary>
        public void DelMissionUnit(int missionId)
        {
            MissionDict.Remove(missionId);
            MissionKeyLst.Remove(missionId);
        }

        public void SetMissionParam(int nMissionId, int nParamIndex, int nParamValue)
        {
            MissionUnit missionUnit;
            if (MissionDict.TryGetValue(nMissionId, out missionUnit))
            {
                if (missionUnit != null)
                {
                    // Out-of-range indexes are ignored; the unit is marked dirty before the value
                    // is written.
                    if (nParamIndex >= 0 && nParamIndex < missionUnit.Param.Count)
                    {
                        missionUnit.SetDirty();
                        missionUnit.Param[nParamIndex] = nParamValue;
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0 for an unknown id, a negative index, a missing Param list or an index past its
        /// end.
        /// </summary>
        public int GetMissionParam(int nMissionId, int nParamIdx)
        {
            MissionUnit missionUnit;
            if (nParamIdx >= 0 && MissionDict.TryGetValue(nMissionId, out missionUnit))
            {
                if (missionUnit.Param != null && nParamIdx < missionUnit.Param.Count)
                {
                    return missionUnit.Param[nParamIdx];
                }
            }
            return 0;
        }

        /// <summary>
        /// The int is cast straight to EMission_State; an unknown id changes nothing.
        /// </summary>
        public void SetMissionState(int missionId, int state)
        {
            MissionUnit unit = null;
            if (MissionDict.TryGetValue(missionId, out unit))
            {
                unit.State = (EMission_State)state;
                unit.SetDirty();
            }
        }

        public EMission_State GetMissionState(int missionId)
        {
            MissionUnit unit = null;
            MissionDict.TryGetValue(missionId, out unit);
            if (unit != null)
            {
                return unit.State;
            }

            return EMission_State.EMS_UNKNOW;
        }

        /// <summary>
        /// Each id owns four bytes starting at id*4, read big-endian, so ids 0 to 4095 span 16384
        /// bytes. Example: bytes 00 00 01 2C give 256 + 44 = 300. A first byte of 0x80 or more
        /// makes the result negative. Returns -1 when the array is null or the id is out of range.
        /// </summary>
        public int GetMissionDataById(EMissionDataId eMDId)
        {
            int result = -1;
            if (m_MissionData != null)
            {
                if ((int)eMDId > -1 && (int)eMDId < 4096)
                {
                    result = 0x0;
                    result += (m_MissionData[(int)eMDId * 4] << 24);
                    result += (m_MissionData[(int)eMDId * 4 + 1] << 16);
                    result += (m_MissionData[(int)eMDId * 4 + 2] << 8);
                    result += m_MissionData[(int)eMDId * 4 + 3];
                }
            }

            return result;
        }

        public int GetMissionDataById(int nMDId)
        {
            return GetMissionDataById((EMissionDataId)nMDId);
        }

        /// <summary>
        /// Writes the four bytes in the order the getter reads them; masking each to 0..255 keeps
        /// Convert.ToByte from throwing on negative values. The change event fires whenever the
        /// array exists, even when the id was out of range.
        /// </summary>
        public void SetMissionDataById(EMissionDataId eMDId, int nData)
        {
            if (null != m_MissionData)
            {
                if ((int)eMDId > -1 && (int)eMDId < 4096)
                {
                    m_MissionData[(int)eMDId * 4] =     Convert.ToByte((nData >> 24) & 0xFF);
                    m_MissionData[(int)eMDId * 4 + 1] = Convert.ToByte((nData >> 16) & 0xFF);
                    m_MissionData[(int)eMDId * 4 + 2] = Convert.ToByte((nData >> 8)  & 0xFF);
                    m_MissionData[(int)eMDId * 4 + 3] = Convert.ToByte(nData & 0xFF);
                }
                CEventManager.Instance.FireEvent(EEventType.Event_MissionChange, null);
            }
        }

        /// <summary>
        /// Ids outside 0..4095 read as false without touching the bit array.
        /// </summary>
        public bool GetMissionFlagById(EMissionFlagId eMFId)
        {
            bool result = false;
            if ((int)eMFId > -1 && (int)eMFId < 4096)
            {
                result = BitOperator.GetBitFlag(m_MissionFlag, (int)eMFId);
            }
            return result;
        }

        public bool GetMissionFlagById(int nMFId)
        {
            return GetMissionFlagById((EMissionFlagId)nMFId);
        }

        /// <summary>
        /// Ids outside 0..4095 are ignored; unlike SetMissionDataById, no change event is fired.
        /// </summary>
        public void SetMissionFlagById(EMissionFlagId eMFId, bool bFlag)
        {
            if ((int)eMFId > -1 && (int)eMFId < 4096)
            {
                BitOperator.SetBitFlag(m_MissionFlag, (int)eMFId, bFlag);
            }
        }

        /// <summary>
        /// A cached answer wins; otherwise ids 0..4095 read their bit and cache it, while other ids
        /// return false and are not cached. Example: after SetMissionCommit(5, true),
        /// IsMissionCommit(5) returns true whatever bit 5 holds.
        /// </summary>
        public bool IsMissionCommit(int nMissionId)
        {
            bool result = false;
            if (MissionCommitFlag.ContainsKey(nMissionId))
            {
                result = MissionCommitFlag[nMissionId];
            }
            else
            {
               
                if (nMissionId > -1 && nMissionId < 4096)
                {
                    result =BitOperator.GetBitFlag(m_MissionCommitFlag, nMissionId);
                    MissionCommitFlag.Add(nMissionId, result); 
                }
            }
            return result;
        }


        /// <summary>
        /// Only the cache is written; m_MissionCommitFlag keeps its old bits.
        /// </summary>
        public void SetMissionCommit(int nMissionId, bool commited)
        {
            if (MissionCommitFlag.ContainsKey(nMissionId))
            {
                MissionCommitFlag[nMissionId] = commited;
            }
            else
            {
                MissionCommitFlag.Add(nMissionId, commited);
            }  
        }

        /// <summary>
        /// The container counts as full at 40 units.
        /// </summary>
        public bool IsMissionFull()
        {
            return MissionDict.Count >= 40;
        }

    }
}
