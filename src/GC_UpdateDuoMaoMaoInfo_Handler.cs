/*
 * Copies the DuoMaoMao low and high counts, the guild point and the high and low times into the
 * player data pool. It then fires the info update event, and fires the panel update as well only
 * while the current scene class is DuoMaoMao.
 */
using Games.LogicObj;
using Shark;
using UnityEngine;

public class GC_UpdateDuoMaoMaoInfo_Handler
{
    public static void Execute(object msg)
    {
        GC_UpdateDuoMaoMaoInfo vNetData = msg as GC_UpdateDuoMaoMaoInfo;
        if (vNetData == null) return;

        GameManager.gameManager.PlayerDataPool.DuoMaoMaoSceneLowNum = vNetData.LowNum;
        GameManager.gameManager.PlayerDataPool.DuoMaoMaoSceneHighNum = vNetData.HighNum;
        GameManager.gameManager.PlayerDataPool.GuildDuoMaoMaoPoint = vNetData.Point;
        GameManager.gameManager.PlayerDataPool.GuildDuoMaoMaoHighTime = vNetData.HighTime;
        GameManager.gameManager.PlayerDataPool.GuildDuoMaoMaoLowTime = vNetData.LowTime;

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateDuoMaoMaoInfo);
        if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == SceneClassID.DuoMaoMao)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateDuoMaoMaoPanel);//正在场景里 更新一下场景界面 后时是否显示积分
        }
    }
}
