/*
 * Applies a select or unselect reply for a ShenShou, then fires the selection event and refreshes
 * red points.
 */
using Shark;
using UnityEngine;
public class GC_SelectShenShou_RetHandler
{
    public static void Execute(object msg)
    {
        GC_SelectShenShou_Ret protoMsg = msg as GC_SelectShenShou_Ret;
        if (protoMsg == null)
        {
            return;
        }
        
        // Unselect needs the optional flag present and true. Otherwise the reply is treated as a
        // select, which also plays a sound effect before the data is updated.
        if (protoMsg.IsUnSelectSpecified && protoMsg.IsUnSelect)
        {
            GameManager.gameManager.PlayerDataPool.ShenShouData.UnSelectShenShou(protoMsg.Id);
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(23022);
            GameManager.gameManager.PlayerDataPool.ShenShouData.SelectShenShou(protoMsg.Id);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_SelectShenShou);
        GameManager.gameManager.UpAndRedPointManager.CheckShenShou();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenShouRedPoint);
    }
}
