/*
 * Stores the boss battlefield ranking, hit points and kill counts in the battlefield data, and
 * copies the damage list into the world boss data for the same boss id. After both stores are
 * updated, it fires the per-boss damage event and then the boss info panel refresh.
 */
using Shark;
using UnityEngine;

public class GC_BossBattlefieldInfoHandler
{
    public static void Execute(object msg)
    {
        GC_BossBattlefieldInfo data = msg as GC_BossBattlefieldInfo;
        if (data == null)
            return;


        GameManager.gameManager.PlayerDataPool.CSQingXuanData.SyncQingXuanBossData(data.RankList, data.MyRank, data.MyDamage, data.BossCcurHp, data.BossMaxHp,
            data.RedDamage,data.BlueDamage,data.NormalBossMaxCount, data.RedKillNormalBossCount, data.BuleKillNormalBossCount);

        GameManager.gameManager.PlayerDataPool.WorldBossData.SetQXDamageList(data.WorldBossId,data.RankList, data.MyDamage);

        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateWorldBossDamage,data.WorldBossId);

        CEventManager.Instance.FireEvent(EEventType.Event_QXuanUpdateBossInfoPanel);
    }
}
