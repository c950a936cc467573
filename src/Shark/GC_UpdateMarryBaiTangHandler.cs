/*
 * Passes the BaiTang value from the message to listeners through an event, without storing it.
 */
namespace Shark
{
    public class GC_UpdateMarryBaiTangHandler
    {
        public static void Execute(object msg)
        {
            GC_UpdateMarryBaiTang vMessage = msg as GC_UpdateMarryBaiTang;

            if (vMessage == null)
                return;
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateBaiTang, vMessage.Value);

        }
    }
}
