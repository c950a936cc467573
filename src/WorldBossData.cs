using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// The world bosses for the player: which are dead and when they come back, the kill and first-kill
/// records, the damage rankings, the followed bosses and the queue of follow notices, the tiredness
/// counts kept in the mission data, the totem of the ShenShi boss, and the boss the player is
/// heading for (a request to the server, then the position to walk to).
/// </summary>
public class WorldBossData
{
    /// <summary>
    /// A place to head for with an int parameter (a boss id).
    /// </summary>
    public class PositionData
    {
        public AutoSearchPoint Point = null;
        public int IntParam = -1;
    }

    public static bool IsPiaoMiaoCount = false;

    public int GoToBossId = -1;
    public int SceneInstId = -1;
    public float PosX = 0f;
    public float PosZ = 0f;

    /// <summary>Bosses the player follows, with their respawn time.</summary>
    public List<SMDBossData> WorldAttentionList = new List<SMDBossData>();
    /// <summary>Followed bosses whose coming respawn has already been announced.</summary>
    public List<int> WorldAttentionedList = new List<int>();
    public Queue<int> ShowAttentionList = new Queue<int>();
    public List<int> MXYPersonBossDieList = new List<int>();
    public List<long> ShenShiTuTengTimeList = new List<long>();
    public List<Tab_WorldBoss> m_CurSceneWorldBosTabs = new List<Tab_WorldBoss>();
    public long TuTengLifeTime = 0;
    public bool TuTengActive = false;

    private Dictionary<int, long> m_BossRespawnTime = new Dictionary<int, long>();
    private Dictionary<int, List<SMDBossKillInfo>> m_KillInfo = new Dictionary<int, List<SMDBossKillInfo>>();
    private Dictionary<int, SMDBossFirstKillInfo> m_FirstKillInfo = new Dictionary<int, SMDBossFirstKillInfo>();
    private Dictionary<int, List<WorldBossDamageUnit>> m_DamageList = new Dictionary<int, List<WorldBossDamageUnit>>();
    private Dictionary<int, long> m_MyDamage = new Dictionary<int, long>();
    private Dictionary<int, int> m_BossCounts = new Dictionary<int, int>();

    #region bosses

    /// <summary>
    /// A boss is dead while its respawn time lies ahead.
    /// </summary>
    public bool IsBossDie(int nBossId)
    {
        return GetBossRespawnTime(nBossId) > ServerTimeHelper.CurServerTime;
    }

    public long GetBossRespawnTime(int nBossId)
    {
        long time;
        return m_BossRespawnTime.TryGetValue(nBossId, out time) ? time : 0;
    }

    public List<SMDBossKillInfo> GetBossKillInfo(int nBossId)
    {
        List<SMDBossKillInfo> list;
        return m_KillInfo.TryGetValue(nBossId, out list) ? list : new List<SMDBossKillInfo>();
    }

    public SMDBossFirstKillInfo GetBossFirstKillInfo(int nBossId)
    {
        SMDBossFirstKillInfo info;
        m_FirstKillInfo.TryGetValue(nBossId, out info);
        return info;
    }

    /// <summary>
    /// How many of this boss are alive now (as the server last said).
    /// </summary>
    public int GetWorldBossData(int nBossId)
    {
        int count;
        return m_BossCounts.TryGetValue(nBossId, out count) ? count : 0;
    }

    /// <summary>
    /// The equipment grade the boss drops, by its refresh level.
    /// </summary>
    public string GetWorldBossEquipmentOrder(Tab_WorldBoss boss)
    {
        return boss != null ? Utils.GetStepName(boss.RefreshLevel, false) : "";
    }

    public static int GetWorldBossIdBySceneId(int nSceneId)
    {
        List<Tab_WorldBoss> rows = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            if (rows[i].SceneID == nSceneId)
            {
                return rows[i].Id;
            }
        }
        return -1;
    }

    /// <summary>
    /// Going to a boss of this scene asks the player first when the VIP level is below the scene's.
    /// </summary>
    public static bool IsNeedNotick(int nSceneId, int nVipLevel)
    {
        List<Tab_WorldBoss> rows = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            if (rows[i].SceneID == nSceneId)
            {
                return nVipLevel < rows[i].VIPLimit;
            }
        }
        return false;
    }

    #endregion

    #region damage

    public void SetQXDamageList(int nBossId, List<WorldBossDamageUnit> rankList, long myDamage)
    {
        m_DamageList[nBossId] = rankList ?? new List<WorldBossDamageUnit>();
        m_MyDamage[nBossId] = myDamage;
    }

    public List<WorldBossDamageUnit> GetDamageList(int nBossId)
    {
        List<WorldBossDamageUnit> list;
        return m_DamageList.TryGetValue(nBossId, out list) ? list : new List<WorldBossDamageUnit>();
    }

    public long GetMainPlayerDamage(int nBossId)
    {
        long damage;
        return m_MyDamage.TryGetValue(nBossId, out damage) ? damage : 0;
    }

    /// <summary>
    /// The main player's place in the damage ranking (from 0), or -1.
    /// </summary>
    public int GetMainPlayerIndex(int nBossId)
    {
        Games.LogicObj.Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        List<WorldBossDamageUnit> list = GetDamageList(nBossId);
        for (int i = 0; mainPlayer != null && i < list.Count; i++)
        {
            if (list[i].ObjId == mainPlayer.ServerID)
            {
                return i;
            }
        }
        return -1;
    }

    public int GetDamageIndexObjId(int nBossId, int nIndex)
    {
        List<WorldBossDamageUnit> list = GetDamageList(nBossId);
        return nIndex >= 0 && nIndex < list.Count ? list[nIndex].ObjId : -1;
    }

    #endregion

    #region following

    public bool IsAttentioned(int nBossId)
    {
        return WorldAttentionList.Exists(x => x.BossId == nBossId);
    }

    /// <summary>The coming respawn of this followed boss has been announced.</summary>
    public void AddAttentionList(int nBossId)
    {
        if (!WorldAttentionedList.Contains(nBossId))
        {
            WorldAttentionedList.Add(nBossId);
        }
    }

    #endregion

    #region counts and red points

    public int GetCount(EMissionDataId id)
    {
        return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(id);
    }

    /// <summary>
    /// The tiredness used for this boss kind and its maximum (the kind's VIP limit row).
    /// </summary>
    public int GetWorldBossTireCount(int nTired, out int nMax)
    {
        nMax = 0;
        List<Tab_WorldBoss> rows = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            if (rows[i].Tired == nTired)
            {
                nMax = System.Math.Max(nMax, rows[i].CostNum);
            }
        }
        return GetCount((EMissionDataId)nTired);
    }

    public int GetFreeBossCanJoinCount(EMissionDataId id)
    {
        return GetCount(id);
    }

    public int GetFreeBossSelfTireCount(Tab_WorldBoss boss, out int nMax)
    {
        nMax = boss != null ? boss.CostNum : 0;
        return boss != null ? GetCount((EMissionDataId)boss.Tired) : 0;
    }

    public int GetTaiChuGuKuangMaxCount()
    {
        return GetCount(EMissionDataId.EMID_TaiChuGuKuangCount);
    }

    public int GetPiaoMiaoShengDianCount()
    {
        return GetCount(EMissionDataId.EMDID_WorldBossCount);
    }

    public int GetMXYPersonMaxCount()
    {
        return MXYPersonBossDieList.Count + GetWorldBossData(0);
    }

    public int GetMXYCallengeMaxCount()
    {
        return GetMXYPersonMaxCount();
    }

    /// <summary>
    /// A followed boss is alive.
    /// </summary>
    public bool CanShowRedPoint()
    {
        for (int i = 0; i < WorldAttentionList.Count; i++)
        {
            if (!IsBossDie(WorldAttentionList[i].BossId))
            {
                return true;
            }
        }
        return false;
    }

    public bool CanShowFreePersonBossRedPoint()
    {
        return GetFreeBossCanJoinCount(EMissionDataId.eMDI_FreeBossJoinMonsterCountInfo) > 0;
    }

    #endregion

    #region totem

    public void SetTuTengActive(bool bActive)
    {
        TuTengActive = bActive;
    }

    /// <summary>
    /// 1 while the totem is up, 0 otherwise.
    /// </summary>
    public int GetTuTengState()
    {
        return TuTengActive && TuTengLifeTime > ServerTimeHelper.CurServerTime ? 1 : 0;
    }

    public long GetTuTengLeftTime()
    {
        return System.Math.Max(0, TuTengLifeTime - ServerTimeHelper.CurServerTime);
    }

    #endregion

    #region going to a boss

    public void ClearPosition()
    {
        GoToBossId = -1;
        SceneInstId = -1;
        PosX = 0f;
        PosZ = 0f;
    }

    public void RequestDelScenePoint()
    {
        ClearPosition();
    }

    /// <summary>
    /// Asks the server to take the player to the boss; with a point the player then walks there.
    /// </summary>
    public void RequestGotoWorldBoss(int nBossId, AutoSearchPoint point = null)
    {
        GoToBossId = nBossId;
        if (point != null)
        {
            PosX = point.PosX;
            PosZ = point.PosZ;
        }
        GoToWanMoDao(nBossId, true);
    }

    public void GoToWanMoDao(int nBossId, bool bIsBoss)
    {
        CG_GoToWanMoDao msg = new CG_GoToWanMoDao();
        msg.Type = bIsBoss ? 1 : 0;
        msg.BossId = nBossId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// The callback of the "leave the scene to go to the boss" box: the param is a PositionData.
    /// </summary>
    public static void ExitSceneGotoBoss(object param)
    {
        PositionData data = param as PositionData;
        if (data == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.WorldBossData.RequestGotoWorldBoss(data.IntParam, data.Point);
    }

    #endregion
}
