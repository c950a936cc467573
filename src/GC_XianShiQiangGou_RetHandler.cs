/*
 * Passes the XianShiQiangGou reply's index, item id list and item count list to listeners in one
 * event; nothing is stored locally.
 */
using UnityEngine;
using Games.LogicObj;
using Shark;



public class GC_XianShiQiangGou_RetHandler
{
    public static void Execute(object msg)
    {

        GC_XianShiQiangGou_Ret vNetData = msg as GC_XianShiQiangGou_Ret;
        if (vNetData == null) return;
        CEventManager.Instance.FireEvent(EEventType.Event_XianShiQiangGouItem, vNetData.Index, vNetData.ItemIdList, vNetData.ItemCountList);

    }
}
