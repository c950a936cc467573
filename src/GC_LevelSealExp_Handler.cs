/*
 * Updates the blessing experience state from the server. Stored experience, current experience and
 * level are each written only when marked specified, and the Blessing event carries the new
 * experience, whether the level rose and the level from before this message.
 */
using Games.LogicObj;
using Shark;
using UnityEngine;

public class GC_LevelSealExp_Handler
{
    public static void Execute(object msg)
    {
        GC_LevelSealExp vNetData = msg as GC_LevelSealExp;
        if (vNetData == null) return;
        // This is read before any field is written so the Blessing event can report the earlier
        // level.
        int preLevel = GameManager.gameManager.PlayerDataPool.BlessingLevel;
        bool bLevelUp = false;
        if (vNetData.StoreExpSpecified)
        {
            GameManager.gameManager.PlayerDataPool.BlessingExp = vNetData.StoreExp;
        }
        if (vNetData.ExpSpecified)
        {
            if (vNetData.LevelSpecified)
            {
                // Level-up is true only when a specified Level is above the stored one; stored 4
                // and received 5 gives true, while received 4 gives false.
                if (GameManager.gameManager.PlayerDataPool.BlessingLevel < vNetData.Level)
                    bLevelUp = true;

                GameManager.gameManager.PlayerDataPool.BlessingLevel = vNetData.Level;
            }
            GameManager.gameManager.PlayerDataPool.curBlessingExp = vNetData.Exp;
            CEventManager.Instance.FireEvent(EEventType.Event_Blessing, vNetData.Exp, bLevelUp, preLevel); //exp,islevelup
            CEventManager.Instance.FireEvent(EEventType.Event_BlessingTips);
            CEventManager.Instance.FireEvent(EEventType.Event_BlessingRed);
        }

        // These red-point events and the CheckExpblessing call run for every message, even one
        // that carries no experience.
        CEventManager.Instance.FireEvent(EEventType.Event_ExpBlessingRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_MainBlessingRed);
        CEventManager.Instance.FireEvent(EEventType.Event_BlessingRoleRed);

        GameManager.gameManager.UpAndRedPointManager.CheckExpblessing();
    }
}
