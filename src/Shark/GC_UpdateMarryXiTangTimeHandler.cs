/*
 * Fires the marry scene UI open event, then passes the XiTang time value in a second event.
 */
namespace Shark
{
    public class GC_UpdateMarryXiTangTimeHandler
    {
        public static void Execute(object msg)
        {
            GC_UpdateMarryXiTangTime vMessage = msg as GC_UpdateMarryXiTangTime;

            if (vMessage == null)
                return;

            // The open event is always raised before the time value.
            CEventManager.Instance.FireEvent(EEventType.Event_OpenMarrySceneUI);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateXiTangTime, vMessage.Value);

        }
    }
}
