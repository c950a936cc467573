/*
 * Merges a partial boss-siege status update into QianFaMoKuData. Each optional field is copied
 * only when its Specified flag is set, so omitted fields keep their previous values.
 */
using UnityEngine;

namespace Shark
{
    public class GC_BossGongChengInfoHandler
    {
        public static void Execute(object msg)
        {
            GC_BossGongChengInfo message = msg as GC_BossGongChengInfo;
            if (message == null)
                return;
            if (message.NormalBossCountSpecified)
            {
                GameManager.gameManager.PlayerDataPool.QianFaMoKuData.NormalBossNum = message.NormalBossCount;
            }
            if (message.SmallBossCountSpecified)
            {
                GameManager.gameManager.PlayerDataPool.QianFaMoKuData.SmallBossNum = message.SmallBossCount;
                // The open event fires only when the small boss count is present.
                CEventManager.Instance.FireEvent(EEventType.Event_SetGongChengOpen);
            }
            if (message.ImpactCountSpecified)
            {
                // The buff value is stored as ten times the impact count: 3 impacts become 30.
                GameManager.gameManager.PlayerDataPool.QianFaMoKuData.Buff = message.ImpactCount * 10;
            }
            if (message.MyDamageSpecified)
            {
                GameManager.gameManager.PlayerDataPool.QianFaMoKuData.Damage = message.MyDamage;
            }
            if (message.MyRankSpecified)
            {
                GameManager.gameManager.PlayerDataPool.QianFaMoKuData.Rank = message.MyRank;
            }
            if (message.BossHpSpecified)
            {
                GameManager.gameManager.PlayerDataPool.QianFaMoKuData.BossHP = message.BossHp;
            }
            // An empty RankList keeps the old ranking, yet the update event below still receives
            // that empty list.
            if (message.RankList.Count != 0)
            {
                GameManager.gameManager.PlayerDataPool.QianFaMoKuData.m_list.Clear();
                GameManager.gameManager.PlayerDataPool.QianFaMoKuData.m_list.AddRange(message.RankList);
            }
            if (message.CountDownTimeSpecified)
                GameManager.gameManager.PlayerDataPool.CurCopySceneEndTime = message.CountDownTime * 10000L;
            // Both update events fire on every message, whichever fields were present.
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateQianFaRank, message.RankList);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateQianFaStage);
        }
    }
}
