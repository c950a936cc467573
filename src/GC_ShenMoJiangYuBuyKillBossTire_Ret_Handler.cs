/*
 * Shows a success or failure tip, taken from the client dictionary by id, for buying extra
 * boss-kill tries. On success it also fires events that rebuild the buy-count UI and the boss
 * info.
 */
using Games;
using Shark;

public class GC_ShenMoJiangYuBuyKillBossTire_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_ShenMoJiangYuBuyKillBossTire_Ret vRetMsg = msg as GC_ShenMoJiangYuBuyKillBossTire_Ret;
        if(vRetMsg == null)
        {
            return;
        }
        if (vRetMsg.IsSuccess)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(26814));

            CEventManager.Instance.FireEvent(EEventType.Event_InitShenMoJiangYuBuyCountUI);
            CEventManager.Instance.FireEvent(EEventType.Event_InitBossInfo);            
        }
        else
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(26807));
        }
    }
}
