/*
 * Passes the whole XinWu level up reply to the marry data for updating, then fires the marry tab
 * red point event.
 */
namespace Shark
{
    public class GC_MarryXinWuLevelUp_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_MarryXinWuLevelUp_Ret vMessage = msg as GC_MarryXinWuLevelUp_Ret;

            if (vMessage == null)
                return;

            GameManager.gameManager.PlayerDataPool.MarryBaseData.UpdateMarryXinWuInfo(vMessage);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMarryTabRedPoint);
        }
    }
}
