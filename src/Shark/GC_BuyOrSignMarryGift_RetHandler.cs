/*
 * Writes a marry gift result into the player's gift records according to its type. The gift info
 * is stored as the player's own gift, the partner's gift, or both. Whatever the type, it then
 * refreshes the marry tab red point, rechecks the marry button red point and updates the gift
 * panel, in that order, after the data is written.
 */
namespace Shark
{
    public class GC_BuyOrSignMarryGift_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_BuyOrSignMarryGift_Ret vMessage = msg as GC_BuyOrSignMarryGift_Ret;

            if (vMessage == null)
                return;

            // The int type is cast to eMarryGiftType. A value outside the listed cases leaves both
            // gift records unchanged, but the three refresh calls below still run.
            switch ((eMarryGiftType)vMessage.type)
            {
                case eMarryGiftType.MarryGiftType_Buy:  //购买             
                    {
                        GameManager.gameManager.PlayerDataPool.MarryBaseData.MyGiftInfo = vMessage.MarryGiftInfo;
                        // Only a purchase queues the sign gift guide, and only when that guide is
                        // not already in the current list.
                        if (!GameManager.gameManager.FuncEventManager.IsContainsCurList(follow_guide_Behavior.eFollow_Wedding_SignGift))
                            GameManager.gameManager.FuncEventManager.AddCacheEventQueue(follow_guide_Behavior.eFollow_Wedding_SignGift);                      

                        break;
                    }
                // These three types share one case: they replace only the player's own gift
                // record.
                case eMarryGiftType.MarryGiftType_HaveReceive:  //礼金已领取  
                case eMarryGiftType.MarryGiftType_HaveSign:  //已签收  
                case eMarryGiftType.MarryGiftType_PartnerBuy: //伴侣购买                               
                    {
                        GameManager.gameManager.PlayerDataPool.MarryBaseData.MyGiftInfo = vMessage.MarryGiftInfo;
                        break;
                    }                    
                case eMarryGiftType.MarryGiftType_PartnerHaveReceive:  //伴侣签收/领取 
                    {
                        GameManager.gameManager.PlayerDataPool.MarryBaseData.PartnerGiftInfo = vMessage.MarryGiftInfo;
                        break;
                    }
                case eMarryGiftType.MarryGiftType_PartnerGiveBack:  //伴侣退回
                    {
                        // On a partner give back, the same gift info is written to both records.
                        GameManager.gameManager.PlayerDataPool.MarryBaseData.PartnerGiftInfo = vMessage.MarryGiftInfo;
                        GameManager.gameManager.PlayerDataPool.MarryBaseData.MyGiftInfo = vMessage.MarryGiftInfo;
                        break;
                    }
            }
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMarryTabRedPoint);
            GameManager.gameManager.UpAndRedPointManager.CheckMarryBtnRedPoint();
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMarryGiftPanelInfo);
        }
    }
}
