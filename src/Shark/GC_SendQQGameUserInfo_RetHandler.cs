/*
 * Stores the user info from the server, then fires the info update and red-point events. If a main
 * player exists, its team info is refreshed with false.
 */
using Games.LogicObj;
using Games.Scene;

namespace Shark
{
    public class GC_SendQQGameUserInfo_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_SendQQGameUserInfo_Ret message = msg as GC_SendQQGameUserInfo_Ret;
            if (null == message)
                return;
            GameManager.gameManager.PlayerDataPool.QQGameData.UpdateQQGameUserInfo(message);
            CEventManager.Instance.FireEvent(EEventType.Event_UpDateQQGameUserInfo);
            CEventManager.Instance.FireEvent(EEventType.Event_CheckQQGameRedPoint);
            if (ObjManager.Instance.MainPlayer != null)
            {
                ObjManager.Instance.MainPlayer.UpdatePlayerTeamInfo(false);
            }
        }
    }
}
