/*
 * Handles the GuildHorn reply by Ret_Type: 1 shows the success tip and closes the horn panel, 2
 * closes the panel and opens the item tip window, and any other value does nothing.
 */
using Games.LogicObj;
using Shark;
using UnityEngine;

public class GC_GuildHorn_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_GuildHorn_Ret vNetData = msg as GC_GuildHorn_Ret;
        if (vNetData == null) return;

        if (vNetData.Ret_Type == 1)
        {
            MessageTipManager.ShowTips(GlobalMsgIDDefine.GUILDHONE_SUCCESS);
            UIManager.CloseUI(UIInfo.GuildHornPanel);
        }
        if (vNetData.Ret_Type == 2)
        {
            UIManager.CloseUI(UIInfo.GuildHornPanel);
            UIManager.ShowUI(UIInfo.ItemTipUI);
        }
    }
}
