/*
 * Turns a JianBao reply into the JianBao event: Type 1 carries the item id, count and true, Types
 * 2 and 3 carry -1, -1 and false, and Type 3 also opens the item tip window.
 */
using UnityEngine;
using Shark;


public class GC_JianBao_RetHandler
{
	public static void Execute(object msg)
    {
		GC_JianBao_Ret vNetData = msg as GC_JianBao_Ret;
		if(vNetData == null) return;

        switch (vNetData.Type)
        {
            case 1:
                CEventManager.Instance.FireEvent(EEventType.Event_JianBao, vNetData.ItemId, vNetData.ItemCount, true);
                break;
            case 2:
                CEventManager.Instance.FireEvent(EEventType.Event_JianBao, -1, -1, false);
                break;
            case 3:
                UIManager.ShowUI(UIInfo.ItemTipUI);
                CEventManager.Instance.FireEvent(EEventType.Event_JianBao, -1, -1, false);
                break;
        }
        // This runs for every Type, including values that match no case, so the item chat message
        // is added even when the event reported false.
        GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.Item, vNetData.ItemId, vNetData.ItemCount);
    }
}
