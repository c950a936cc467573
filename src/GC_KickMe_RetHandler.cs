/*
 * Logs the kick reason and passes it to the disconnect action, but only when the connection uses
 * TCP.
 */
using Shark;

public class GC_KickMe_RetHandler
{
    public static void Execute(object msg)
    {
        GC_KickMe_Ret vRetMsg = msg as GC_KickMe_Ret;
        if (vRetMsg == null|| !GfxLogicBrige.Instance.UseTcp)
        {
            return;
        }

        LogModule.WarningLog("Kick Me:" + vRetMsg.reason);
        NetWorkHelper.Instance.m_ActOnDisConnect(vRetMsg.reason);
    }
}
