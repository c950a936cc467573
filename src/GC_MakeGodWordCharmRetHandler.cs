/*
 * Tells listeners to refresh the god word charm, whatever the content of the reply.
 */
using Shark;

public class GC_MakeGodWordCharmRetHandler
{
    public static void Execute(object msg)
    {
        GC_MakeGodWordCharmRet data = msg as GC_MakeGodWordCharmRet;
        if (data == null)
            return;

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGodWordCharm);
    }
}
