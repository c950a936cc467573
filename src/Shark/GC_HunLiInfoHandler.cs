/*
 * Copies the HunLi id, both XinRen values and the maximum guest count into the player data pool.
 * It then fires the activity menu event, so the menu reads the new values.
 */
namespace Shark
{
    public class GC_HunLiInfoHandler
    {
        public static void Execute(object msg)
        {
            GC_HunLiInfo vMsg = msg as GC_HunLiInfo;
            if (null == vMsg)
            {
                return;
            }
            GameManager.gameManager.PlayerDataPool.HunLiId = vMsg.HunLiId;
            GameManager.gameManager.PlayerDataPool.XinRen_1 = vMsg.XinRen_1;
            GameManager.gameManager.PlayerDataPool.XinRen_2 = vMsg.XinRen_2;
            GameManager.gameManager.PlayerDataPool.HunLiPeopleMaxNum = vMsg.MaxNum;
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu);
        }
    }
}
