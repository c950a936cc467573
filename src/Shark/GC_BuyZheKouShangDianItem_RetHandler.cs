/*
 * Upserts the purchased shop entry by Id into ZheKouShangDianData: the first entry with the same
 * Id is replaced, otherwise the entry is appended. The success and recommendation events fire only
 * after the list has been updated.
 */
using Games.Scene;

namespace Shark
{
    /// <summary>
    /// 购买物品响应
    /// </summary>
    public class GC_BuyZheKouShangDianItem_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_BuyZheKouShangDianItem_Ret message = msg as GC_BuyZheKouShangDianItem_Ret;
            if (null == message)
                return;
            bool flag = false;
            for (int i = 0; i < GameManager.gameManager.PlayerDataPool.ZheKouShangDianData.Count; i++)
            {
                //存在物品数据
                if (GameManager.gameManager.PlayerDataPool.ZheKouShangDianData[i].Id == message.Unit.Id)
                {
                    //替换信息
                    flag = true;
                    GameManager.gameManager.PlayerDataPool.ZheKouShangDianData[i] = message.Unit;
                    break;
                }
            }
            if (!flag)
            {
                //新物品数据
                GameManager.gameManager.PlayerDataPool.ZheKouShangDianData.Add(message.Unit);
            }
            CEventManager.Instance.FireEvent<int>(EEventType.Event_BuyItemSuccess, message.Unit.Id);
            CEventManager.Instance.FireEvent(EEventType.Event_CheckTuiJianStateAfterBuyItem);
        }
    }
}
