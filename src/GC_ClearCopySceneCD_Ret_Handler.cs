/*
 * On a copy-scene cooldown-clear reply, fires the cooldown-cleared event and the count refresh.
 * Only the message's type is checked; its contents are never read.
 */
using Shark;
using UnityEngine;
public class GC_ClearCopySceneCD_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_ClearCopySceneCD_Ret retMsg = msg as GC_ClearCopySceneCD_Ret;
        if (retMsg == null)
        {
            return;
        }
        //清cd成功
        CEventManager.Instance.FireEvent(EEventType.Event_ClearCopySceneCD);
        //进行CD信息
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateAfterBuyCopySceneCount);

    }

}
