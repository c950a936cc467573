using System.Collections.Generic;
using System.Text.RegularExpressions;
using Games.GlobeDefine;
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
        // Built on first use: the cache reads the player data, which GameManager.Awake makes after
        // this manager.
        private MissionCache m_MissionCache = null;
        public MissionCache MissionCache { get { return m_MissionCache ?? (m_MissionCache = new MissionCache()); } }

        public bool IsStopAutoOnAccept = false;
        public bool IsBagfullTipsShow = false;
        public Vector3 LastMissionItemPos = Vector3.zero;
        public int LastItemMissionId = -1;

        private MissionUnit m_PathSearchMission = null;
        // The NPC the last mission was handed in at: the complete window and the chapter pass it on.
        private Obj_NPC m_SubmitNpc = null;

        /// <summary>The item that stands for experience in reward lists.</summary>
        public const int EXP_ITEM_ID = 150000003;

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
            Tab_MissionBase tab = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
            if (bCommited && bShowDialogue && tab != null)
            {
                // The complete window closes itself and goes on to the chapter window (72) and the
                // next mission's story.
                Obj_NPC npc = m_SubmitNpc;
                UIManager.ShowUI(UIInfo.MissionCompleteUI, (bSucc, param) =>
                {
                    GameObject go = UIManager.GetUIByUIInfo(UIInfo.MissionCompleteUI);
                    if (bSucc && go != null)
                    {
                        ComponentFactory.Inst.GetComponent<MissionCompleteLogic>(go).InitMissionComplete(tab, bShowDialogue, npc);
                    }
                });
            }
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

        public void AddMission(SMDMissionUnit missionUnit)
        {
            if (missionUnit == null)
            {
                return;
            }
            Missions.AddMissionUnit(missionUnit);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionList);
        }

        public void DelMission(int nMissionId)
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
            // The story listeners live while the player is in the game.
            Singleton<StoryManager>.GetInstance();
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

        /// <summary>Id of the main mission the player has now, -1 when none.</summary>
        public int CurMainMissionId
        {
            get
            {
                foreach (var pair in Missions.MissionDict)
                {
                    if (IsMainMission(pair.Key))
                    {
                        return pair.Key;
                    }
                }
                return -1;
            }
        }

        private static bool IsMainMission(int nMissionId)
        {
            Tab_MissionBase tab = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
            return tab != null && tab.MissionType == (int)EMissionType.MissionType_MainMission;
        }

        /// <summary>The player is below the level the mission's limit row asks.</summary>
        public bool IsLevelLimitMission(MissionUnit unit)
        {
            if (unit == null)
            {
                return false;
            }
            Tab_MissionBase tab = DataInstance<Tab_MissionBase>.Instance.GetDataById(unit.MissionId);
            if (tab == null)
            {
                return false;
            }
            Tab_MissionLimit limit = DataInstance<Tab_MissionLimit>.Instance.GetDataById(tab.LimitID);
            return limit != null && GameManager.gameManager.PlayerDataPool.AttrData.Level < limit.LowLevel;
        }

        public bool IsLevelLimitMainMission(MissionUnit unit)
        {
            return unit != null && IsMainMission(unit.MissionId) && IsLevelLimitMission(unit);
        }

        /// <summary>The player is in a dimension (TianYu) and its missions hold him there.</summary>
        public bool IsInDimesionMission()
        {
            return GameManager.gameManager.PlayerDataPool.DimensionId > 0;
        }

        /// <summary>Chapter progress (section * 1000 + percent) for a main mission, -1 for others.</summary>
        public int GetMissionSectionProcess(int nMissionId)
        {
            if (!IsMainMission(nMissionId))
            {
                return -1;
            }
            return GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionProc;
        }

        /// <summary>Branch missions sort by their table order (mission id).</summary>
        public static int GetMissionBranchSort(int nLeftMissionId, int nRightMissionId)
        {
            return nLeftMissionId.CompareTo(nRightMissionId);
        }

        /// <summary>
        /// Missions that are hidden from the acceptable list while the player is in a copy scene
        /// (sceneType): every mission but those accepted automatically.
        /// </summary>
        public static bool IsMissionNeedFilter(int nMissionId, GameDefine_Globe.SCENE_TYPE sceneType)
        {
            if (sceneType != GameDefine_Globe.SCENE_TYPE.SCENETYPE_COPYSCENE)
            {
                return false;
            }
            Tab_MissionBase tab = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
            return tab == null || !tab.IsAutoAptMission;
        }

        /// <summary>The group (collect) point of a mission: its Tab_MissionBase.CompleteDataID.</summary>
        public int GetGroupPointId(int nMissionId)
        {
            Tab_MissionBase tab = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
            return tab != null ? tab.CompleteDataID : -1;
        }

        /// <summary>The mission's guide text with its progress params filled in.</summary>
        public string GetParamString(int nMissionId)
        {
            Tab_MissionDictionary dict = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(nMissionId);
            // -1: the mission has no guide text (as MissionShortCutItem reads it).
            if (dict == null || dict.GuideText == -1)
            {
                return string.Empty;
            }
            MissionUnit unit = GetMissionUnit(nMissionId);
            object[] args = unit != null && unit.Param != null ? unit.Param.ConvertAll(x => (object)x).ToArray() : new object[0];
            return StrDictionary.GetClientDictionaryString(dict.GuideText, args);
        }

        /// <summary>The follow text shown on the mission shortcut: the name and the guide text with params.</summary>
        public string GetMissionFollowFormatTxt(MissionUnit unit)
        {
            if (unit == null)
            {
                return string.Empty;
            }
            return GetParamString(unit.MissionId);
        }

        /// <summary>
        /// The rewards of a mission as items: exp (shown as the exp item), the items, and the item for the player's
        /// school (MenPai) when the bonus row lists one per school.
        /// </summary>
        public List<IdAndCount> GetMissionBonus(Tab_MissionBase missionBase)
        {
            List<IdAndCount> list = new List<IdAndCount>();
            if (missionBase == null)
            {
                return list;
            }
            Tab_MissionBonus bonus = DataInstance<Tab_MissionBonus>.Instance.GetDataById(missionBase.BonusID);
            if (bonus == null)
            {
                return list;
            }
            if (bonus.Exp > 0)
            {
                list.Add(new IdAndCount(EXP_ITEM_ID, bonus.Exp));
            }
            for (int i = 0; i < bonus.ItemIDList.Count && i < bonus.ItemNumList.Count; i++)
            {
                if (bonus.ItemIDList[i] > 0 && bonus.ItemNumList[i] > 0)
                {
                    list.Add(new IdAndCount(bonus.ItemIDList[i], bonus.ItemNumList[i]));
                }
            }
            Obj_MainPlayer player = ObjManager.GetInstance().MainPlayer;
            int menPai = player != null ? player.MenPai : -1;
            if (menPai >= 0 && menPai < bonus.MenPaiItemIDList.Count && menPai < bonus.MenPaiNumList.Count
                && bonus.MenPaiItemIDList[menPai] > 0)
            {
                list.Add(new IdAndCount(bonus.MenPaiItemIDList[menPai], bonus.MenPaiNumList[menPai]));
            }
            return list;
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

        /// <summary>
        /// The mission can be accepted now: it is neither held nor done (unless its limit row
        /// loops) and the player's level reaches its limit row.
        /// </summary>
        public bool CanAcceptMission(int nMissionId)
        {
            Tab_MissionBase tab = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
            if (tab == null || IsHaveMission(nMissionId))
            {
                return false;
            }
            Tab_MissionLimit limit = DataInstance<Tab_MissionLimit>.Instance.GetDataById(tab.LimitID);
            if (IsMissionHaveDone(nMissionId) && (limit == null || !limit.IsLoop))
            {
                return false;
            }
            return limit == null || GameManager.gameManager.PlayerDataPool.AttrData.Level >= limit.LowLevel;
        }

        public void Mission_Accept(int nNpcServerId, object npc, int nMissionId, int nType = 0)
        {
            CG_ACCEPTMISSION msg = new CG_ACCEPTMISSION();
            msg.MissionID = nMissionId;
            NetworkSystem.Instance.SendMessage(msg);
        }

        /// <summary>Accepts the mission (id boxed in param) after its pre-story has played.</summary>
        public void Mission_Accept_Auto(object param)
        {
            if (param == null)
            {
                return;
            }
            Mission_Accept(-1, null, System.Convert.ToInt32(param));
        }

        /// <summary>Asks the server to skip (pay to finish) the mission.</summary>
        public void MissionSkip(int nMissionId)
        {
            if (nMissionId <= 0)
            {
                return;
            }
            CG_MissionSkip msg = new CG_MissionSkip();
            msg.MissionId = nMissionId;
            NetworkSystem.Instance.SendMessage(msg);
        }

        /// <summary>
        /// Walks for the mission that was being followed, if it is still held; false when there is
        /// none to go on with.
        /// </summary>
        public bool FindCopyMissionAndAutoSearch()
        {
            if (m_PathSearchMission == null || !IsHaveMission(m_PathSearchMission.MissionId))
            {
                return false;
            }
            OnMissionPathSearch(m_PathSearchMission);
            return true;
        }

        /// <summary>
        /// Whether a mission is being followed that auto combat keeps walking for (the path is not
        /// stopped while it runs).
        /// </summary>
        public bool IsCanAutoMissionGJ()
        {
            return m_PathSearchMission != null && IsHaveMission(m_PathSearchMission.MissionId);
        }

        public void Mission_Submit(int nMissionId, object npc = null, long itemGuid = -1, bool bShowDialogue = false, int nType = 0)
        {
            m_SubmitNpc = npc as Obj_NPC;
            CG_COMPLETEMISSION msg = new CG_COMPLETEMISSION();
            msg.MissionID = nMissionId;
            NetworkSystem.Instance.SendMessage(msg);
        }

        /// <summary>
        /// Sets the mission the main player now walks for and walks to its NPC (the Tab_SceneNpc row
        /// of its CompleteDataID); there the mission is taken or handed in.
        /// </summary>
        public void OnMissionPathSearch(MissionUnit unit, bool bCheck = false, bool bByClick = false)
        {
            if (unit == null)
            {
                return;
            }
            m_PathSearchMission = unit;
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionList);
            Tab_MissionBase tab = DataInstance<Tab_MissionBase>.Instance.GetDataById(unit.MissionId);
            Tab_SceneNpc npc = tab != null ? DataInstance<Tab_SceneNpc>.Instance.GetDataById(tab.CompleteDataID) : null;
            if (npc == null)
            {
                return;
            }
            AutoSearchPoint point = new AutoSearchPoint(npc.SceneID, npc.PosX, npc.PosZ);
            GameManager.gameManager.AutoSearch.BuildPath(point, tab.IsUseMount, tab.IsUseFlyPath, 2f, OnMissionNpcArrive, unit.MissionId, npc.DataID);
        }

        /// <summary>
        /// At the mission's NPC (params: mission id, NPC role base id): a mission waiting to be
        /// taken (or offered, not held yet) is taken after its story (PreMissionStoryID), any
        /// other is handed in there.
        /// </summary>
        private void OnMissionNpcArrive(params object[] param)
        {
            int nMissionId = (int)param[0];
            MissionUnit unit = GetMissionUnit(nMissionId);
            Tab_MissionBase tab = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
            if (tab == null)
            {
                return;
            }
            Obj_NPC npc = ObjManager.GetInstance().FindObjCharacterInSceneByRoleBaseId((int)param[1]) as Obj_NPC;
            if (npc != null)
            {
                ObjManager.GetInstance().MainPlayer.OnSelectTarget(npc);
            }
            if (unit != null && unit.State != EMission_State.eMS_WaitedAccept)
            {
                Mission_Submit(nMissionId, npc, -1, true);
            }
            else if (tab.PreMissionStoryID != -1)
            {
                CEventManager.Instance.FireEvent<Obj_NPC, int, System.Action<object>, object>(EEventType.Event_OpenMissionStory, npc, tab.PreMissionStoryID, Mission_Accept_Auto, nMissionId, null);
            }
            else
            {
                Mission_Accept(-1, npc, nMissionId);
            }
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
