/*
 * Logs the goods parameter from a buy reply, then passes it unchanged to Req_pay on the web-socket
 * singleton.
 */
namespace Shark
{
    public class GC_RequestBuyGoods_Ret_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_RequestBuyGoods_Ret message = msg as GC_RequestBuyGoods_Ret;
            if (null == message)
                return;
            LogModule.DebugLog("GC_RequestBuyGoods_Ret: " + message.GoodsParam);
            QQGameWebSocket.Instance.Req_pay(message.GoodsParam);
        }
    }
}
