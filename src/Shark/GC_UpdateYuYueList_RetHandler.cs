/*
 * Passes the YuYue info from the message to listeners in the HunLi stage update event, storing
 * nothing itself.
 */
namespace Shark
{
    public class GC_UpdateYuYueList_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_UpdateYuYueList_Ret vMsg = msg as GC_UpdateYuYueList_Ret;
            if (null == vMsg)
            {
                return;
            }

            CEventManager.Instance.FireEvent(EEventType.Event_UpdateHunLiStage, vMsg.vInfo);
            
        }

    }
}
