/*
 * Casts the message to the ShenWang pass reply, stores it in the ZhanLing data, then fires its
 * update event; other messages are ignored.
 */
using Shark;

/// <summary>
/// The ShenWang battle pass state.
/// </summary>
public class GC_ShenWangLibao_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ShenWangLibao_Ret vMsg = msg as GC_ShenWangLibao_Ret;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.ShenWangZhanLingData.UpdateShenWangZhanLingData(vMsg);
        CEventManager.Instance.FireEvent(EEventType.Event_ShenWangZhanLingUpdate);
    }
}
