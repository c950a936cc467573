/*
 * Stores rank data by XingYuRankType: types 1 and 2 set server ranks, type 3 sets user ranks, and
 * any other value stores nothing. The rank update event fires for every reply.
 */
using Shark;

public class GC_XingYuRank_RetHandler
{
    public static void Execute(object msg)
    {
        var vRetmsg = msg as GC_XingYuRank_Ret;
        if (vRetmsg == null)
        {
            return;
        }

        if(vRetmsg.XingYuRankType == 1 || vRetmsg.XingYuRankType == 2)
        {
            GameManager.gameManager.XingYuRacingManager.SetServerRankData(vRetmsg.ServerRankData, vRetmsg.MyServerRankData);
        }
        else if(vRetmsg.XingYuRankType == 3)
        {
            GameManager.gameManager.XingYuRacingManager.SetUserRankData(vRetmsg.UserRankData, vRetmsg.MyUserRankData);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateXingYuRankData);
    }
}
