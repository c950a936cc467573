using Shark;

/// <summary>
/// A time-limited activity's reply: the random shop's goods, buys and limits go to the pool and the
/// open shop redraws; the lucky roll's results start the roll (one result or ten).
/// </summary>
public class GC_TimeLimitActivity_RetHandler
{
    public static void Execute(object msg)
    {
        GC_TimeLimitActivity_Ret vMsg = msg as GC_TimeLimitActivity_Ret;
        if (vMsg == null)
            return;

        if (vMsg.ActType == (int)ETriggerActivityype.ActivitySmallstars)
        {
            GameManager.gameManager.PlayerDataPool.RandomShopData = vMsg.m_ShopInfo;
            GameManager.gameManager.PlayerDataPool.PurchaseInfo = vMsg.m_PurInfo;
            GameManager.gameManager.PlayerDataPool.LimitShopInfo = vMsg.m_LimitItem;
            CEventManager.Instance.FireEvent(EEventType.Event_RefreshRandomShop);
        }
        if (vMsg.m_RollItem.Count == 1)
            CEventManager.Instance.FireEvent(EEventType.Event_StartOneRoll, vMsg.m_RollItem);
        else if (vMsg.m_RollItem.Count > 1)
            CEventManager.Instance.FireEvent(EEventType.Event_StartTenRoll, vMsg.m_RollItem);
    }
}
