/*
 * Keeps a client-side index of mission table rows still worth offering. For each mission that is
 * not a finished one-off and whose lowest level falls inside a window above the player's level, it
 * stores level, loop flag and type by id, and groups the ids by mission type. UpdateTYpeDict
 * rebuilds both dictionaries from the mission tables, and CheckUpdateTypeDict forces a rebuild
 * when an id is unknown. SyncServerMissionCommit and RemoveCommitMission prune finished one-off
 * missions from the type groups. GetMissionCanAccept then filters one type group against the live
 * player and mission manager on each call. The window edge is the static CACHE_MAX_ROLE_LVL, so
 * every instance shares it.
 */
using System.Collections.Generic;

namespace Shark
{
    public class MissionCache
    {
        public  MissionCache()
        {
            // The type dictionary is still empty here, so the level test in the build is skipped
            // and the window comes from the current static edge; at start that edge is 0,
            // admitting missions whose lowest level is at most 15.
            UpdateTYpeDict(false);
        }

        #region 旧版任务缓存
        /// <summary>
        /// Per-mission values copied from the base and limit tables, so later checks need no table
        /// lookups.
        /// </summary>
        public struct MissionCacheLimit
        {
            public int    level;            
            public bool   isLoop;
            public int    missionType;        
        };
        /// <summary>
        /// Id to cached values for every mission admitted by the last build; pruning finished
        /// missions removes them from the type lists but leaves their entries here.
        /// </summary>
        private Dictionary<int, MissionCacheLimit> m_IdDict = new Dictionary<int, MissionCacheLimit>();
        
        /// <summary>
        /// Mission type to the ids of that type, in table order; each list comes from MyListPool
        /// and goes back to it when RemoveCommitMission empties it.
        /// </summary>
        private Dictionary<int, List<int>> m_TypeDict = new Dictionary<int, List<int>>();
        /// <summary>
        /// Collects the main city, branch city and main hidden types seen in any build, kept
        /// sorted; the rebuild does not clear it.
        /// </summary>
        private List<int>                  m_MissionTypeList = new List<int>();

        /// <summary>
        /// Upper level edge of the last build; a mission is admitted when its lowest level is at
        /// most this edge plus 15.
        /// </summary>
        public static int CACHE_MAX_ROLE_LVL = 0;
        private const int MAX_CHECK_COUNT = 10;
        private const bool optMission = true;

        /// <summary>
        /// An unknown id means the mission was out of the window or missing from the tables at the
        /// last build, so a forced rebuild runs; an id that stays unknown costs a full rebuild on
        /// every call.
        /// </summary>
        public void CheckUpdateTypeDict(int missionId)
        {
            if (m_IdDict.ContainsKey(missionId) == false)
            {
                UpdateTYpeDict(true);
            }
        }
        
        public void UpdateTYpeDict(bool force = false)
        {
            var attr = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr;
            int maxUpdateLevel = 15;
            
            // Without force, the level test runs only once a build has filled the type dictionary
            // and player attributes exist. Example: with the edge at 30, a level 40 player gives
            // 40 < 45 and returns early; at level 46 the edge becomes 61 and missions with lowest
            // level up to 76 are admitted.
            if ((m_TypeDict.Count > 0 && attr != null) || force)
            {
                int levelNow = attr.Level;
                if (force == false && levelNow < CACHE_MAX_ROLE_LVL + maxUpdateLevel)
                {
                    return;
                }
                CACHE_MAX_ROLE_LVL = levelNow + maxUpdateLevel;
            }
            // Every build starts from empty caches; the old lists in the type dictionary are
            // dropped here without going back to the list pool.
            m_IdDict.Clear();
            m_TypeDict.Clear();

            int notAcceptCount = 0;
            int jumpedCount    = 0;
            int levelUnlimited = 0;
            var list = DataInstance<Tab_MissionDictionary>.Instance.ListData;
            var missionManager = GameManager.gameManager.MissionManager;
            for (int i = 0; i < list.Count; i++)
            {
                var d = list[i];
                int missionId = d.Id;
                var mb = DataInstance<Tab_MissionBase>.Instance.GetDataById(missionId);
                if (null == mb)
                {
                    continue;
                }
                var mbLimit = DataInstance<Tab_MissionLimit>.Instance.GetDataById(mb.LimitID);
                if (null == mbLimit)
                {
                    continue ;
                }
                // A finished mission stays in the cache only if it loops.
                if (missionManager.IsMissionHaveDone(missionId) && mbLimit.IsLoop == false)
                {
                    continue;
                }
                
                // Both branches drop missions whose lowest level is past the window, counting main
                // city missions and other types separately.
                if (mb.MissionType == (int)EMissionType.EMT_MAIN_CITY)
                {
                    if (mbLimit.LowLevel > CACHE_MAX_ROLE_LVL + maxUpdateLevel)
                    {
                        notAcceptCount++;
                        continue;
                    }
                }
                else if (mb.MissionType != (int)EMissionType.EMT_MAIN_CITY)
                {
                    if (mbLimit.LowLevel > CACHE_MAX_ROLE_LVL + maxUpdateLevel)
                    {
                        jumpedCount++;
                        continue;
                    }
                }

                // A lowest level of zero or below counts as having no level limit.
                if (mbLimit.LowLevel <= 0)
                {
                    ++levelUnlimited;
                }

                MissionCacheLimit cacheValue = new MissionCacheLimit();
                cacheValue.level        = mbLimit.LowLevel;
                cacheValue.isLoop       = mbLimit.IsLoop;
                cacheValue.missionType  = mb.MissionType;
                // Add throws on a duplicate id, so the id dictionary must be empty before the
                // loop; it is cleared above.
                m_IdDict.Add(missionId, cacheValue);

                //任务类型排序
                if ((mb.MissionType == (int)EMissionType.EMT_MAIN_CITY
                    || mb.MissionType == (int)EMissionType.EMT_BRANCH_CITY)
                    || mb.MissionType == (int)EMissionType.EMT_MAIN_HIDDEN)
                {
                    if (!m_MissionTypeList.Contains(mb.MissionType))
                    {
                        m_MissionTypeList.Add(mb.MissionType);
                    }
                }
                // The list is re-sorted on every table row, so it stays ordered by type value.
                m_MissionTypeList.Sort();

                List<int> missionList;
                // The first id of a type takes a pooled list and registers it; later ids of that
                // type append to it.
                if (m_TypeDict.ContainsKey(mb.MissionType))
                {
                    missionList = m_TypeDict[mb.MissionType];
                    missionList.Add(missionId);
                }
                else
                {
                    missionList = MyListPool<int>.Get();
                    missionList.Add(missionId);
                    m_TypeDict.Add(mb.MissionType, missionList);
                }
            }
        }

        public void PrintDebugInfo()
        {
            // Logs the window edge and the number of cached ids at error level.
            UnityEngine.Debug.LogError($"################# lvl:{CACHE_MAX_ROLE_LVL}  {m_IdDict.Count}");
        }

        /// <summary>
        /// Finished one-off ids are gathered into a pooled list first and removed afterwards, so
        /// the scan of the id dictionary's keys finishes before any type list changes; the pooled
        /// list is recycled at the end.
        /// </summary>
        public void SyncServerMissionCommit()
        {
            var lst = MyListPool<int>.Get();
            foreach (var k in m_IdDict.Keys)
            {
                var missionId = k;
                if (GameManager.gameManager.MissionManager.IsMissionHaveDone(missionId))
                {
                    if (m_IdDict[missionId].isLoop == false)
                    {
                        lst.Add(missionId);
                    }
                }
            }

            for (int i = 0; i < lst.Count; ++i)
            {
                var missionId = lst[i];
                RemoveCommitMission(missionId);
            }
            MyListPool<int>.Recycle(lst);
        }
        
        /// <summary>
        /// Only non-looping missions are removed, and only from their type list. A type whose list
        /// becomes empty loses its key, so any type key still present holds at least one id.
        /// </summary>
        public void RemoveCommitMission(int nMissionId)
        {
            MissionCacheLimit cacheValue;
            if (m_IdDict.TryGetValue(nMissionId, out cacheValue))
            {
                if (cacheValue.isLoop == false)
                {
                    if (m_TypeDict.ContainsKey(cacheValue.missionType)
                        && m_TypeDict[cacheValue.missionType].Contains(nMissionId))
                    {
                        List<int> missionList = m_TypeDict[cacheValue.missionType];
                        missionList.Remove(nMissionId);
                        if (missionList.Count == 0)
                        {
                            MyListPool<int>.Recycle(missionList);
                            m_TypeDict.Remove(cacheValue.missionType);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Shared result buffer: each call clears and refills it, so a caller must copy the
        /// returned list before calling again.
        /// </summary>
        private List<int> canAcceptMissionLst = new List<int>(100);
        /// <summary>
        /// A count of -1 means no limit; otherwise the scan stops once the buffer holds count ids,
        /// e.g. count 2 returns right after the second accepted mission. With count 0 the first
        /// accepted mission still gets in, because the size check runs after the add.
        /// </summary>
        public List<int> GetMissionCanAccept(int missionType, int count = -1)
        {
            canAcceptMissionLst.Clear();
            
            // Without a main player the empty buffer is returned.
            if (Singleton<ObjManager>.GetInstance().m_MainPlayer == null)
            {
                return canAcceptMissionLst;
            }
            if (m_TypeDict.ContainsKey(missionType))
            {
                var missionManager = GameManager.gameManager.MissionManager;
                var playerLevel = Singleton<ObjManager>.GetInstance().m_MainPlayer.BaseAttr.Level;
                var sceneType = Singleton<ObjManager>.GetInstance().m_MainPlayer.GetCurrentSceneType();
                var missions = m_TypeDict[missionType];
                for (int i = 0; i < missions.Count; ++i)
                {
                    var missionId = missions[i];
                    // Main city missions skip the level check; other types need the player level
                    // to reach the cached lowest level. The id lookup succeeds because both
                    // dictionaries are filled in the same build.
                    if (missionType != (int)EMissionType.EMT_MAIN_CITY)
                    {
                        if (playerLevel < m_IdDict[missionId].level)
                        {
                            continue;
                        }
                    }
                    
                    // These ids are excluded by fixed value before any mission manager check.
                    if (missionId >= 40001 && missionId <= 40020)
                    {
                        continue;
                    }
                    
                    if (missionId == 3056)
                    {
                        continue;
                    }
                    
                    if (MissionManager.IsMissionNeedFilter(missionId, sceneType))
                    {
                        //屏蔽副本任务
                        continue;
                    }
                    
                    //副本任务可以存在多个，不能用该方法
                    if (missionManager.IsHaveMission(missionId))
                    {
                        continue;
                    }
                    
                    //该方法中包含了特殊协议道具
                    if (missionManager.CanAcceptMission(missionId))
                    {
                        canAcceptMissionLst.Add(missionId);
                        if (count == -1)
                        {
                            continue;
                        }
                        if (canAcceptMissionLst.Count >= count)
                        {
                            break;
                        }
                    }
                }
            }
            return canAcceptMissionLst;
        }

        /// <summary>
        /// Returns 11901 when the prerequisite mission is done, GetRoundMission(19) gives null and
        /// the daily mission flag is unset; otherwise returns -1. The prerequisite id is 175 unless
        /// client config row 80101 supplies its Param.
        /// </summary>
        public int GetRiChangCanAccept()
        {
            int changAnState = 175;
            var data80101    = DataInstance<Tab_ClientConfig>.Instance.GetDataById(80101);
            if (null != data80101)
            {
                changAnState = data80101.Param;
            }

            var missionManager = GameManager.gameManager.MissionManager;
            if (false == missionManager.IsMissionHaveDone(changAnState))
            {
                return -1;
            }
            if (null != missionManager.GetRoundMission(19))
            {
                return -1;     
            }
            if (missionManager.Missions.GetMissionFlagById(EMissionFlagId.ShowDailyMission_202301101400))
            {
                return -1;
            }

            return 11901;
        }
        #endregion
    }
}
