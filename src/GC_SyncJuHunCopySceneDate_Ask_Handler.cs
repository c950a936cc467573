/*
 * Syncs the JuHun copy scene state. The tower hint event fires with the current stage; then the
 * stage, experience, monster count and battle flag are copied into JuHunCSData; then the start
 * window event gets the battle flag and the panel is refreshed.
 */
using UnityEngine;
using Shark;
using Games.LogicObj;


public class GC_SyncJuHunCopySceneDate_Ask_Handler
{
	public static void Execute(object msg)
    {
		GC_SyncJuHunCopySceneDate_Ask vNetData = msg as GC_SyncJuHunCopySceneDate_Ask;
		if(vNetData == null)return;

        CEventManager.Instance.FireEvent<int>(EEventType.Event_SetJuHunTowerHint, vNetData.CurStage);

        GameManager.gameManager.PlayerDataPool.JuHunCSData.Stage = vNetData.CurStage;
        GameManager.gameManager.PlayerDataPool.JuHunCSData.Exp = vNetData.Exp;
        GameManager.gameManager.PlayerDataPool.JuHunCSData.MonNum = vNetData.MonNum;
        GameManager.gameManager.PlayerDataPool.JuHunCSData.IsBattle = vNetData.IsBattle;

        CEventManager.Instance.FireEvent(EEventType.Event_OpenJuHunCSStartUI, vNetData.IsBattle);
        CEventManager.Instance.FireEvent(EEventType.Event_SetJuhunPanel);

    }
}
