/*
 * Casts the message to the WuShuang pass reply, stores it in the same ZhanLing data as ShenWang,
 * then fires the WuShuang update event.
 */
using Shark;

/// <summary>
/// The WuShuang battle pass state.
/// </summary>
public class GC_WuShuangLibao_RetHandler
{
    public static void Execute(object msg)
    {
        GC_WuShuangLibao_Ret vMsg = msg as GC_WuShuangLibao_Ret;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.ShenWangZhanLingData.UpdateWuShuangZhanLingData(vMsg);
        CEventManager.Instance.FireEvent(EEventType.Event_WuShuangZhanLingUpdate);
    }
}
