/*
 * Clears partner data after a divorce for both players named in the message, the receiver first
 * and then the sender. For the main player, it resets the partner name and guid and redraws the
 * name board. For another player found in the scene, it clears the partner from their head info;
 * players not in the scene are skipped.
 */
using Games.LogicObj;

namespace Shark
{
    public class GC_DivorceSuccessHandlere
    {
        public static void Execute(object msg)
        {
            GC_DivorceSuccess vMessage = msg as GC_DivorceSuccess;

            if (vMessage == null)
                return;

            Obj_MainPlayer player = ObjManager.Instance.MainPlayer;

            // Without a main player there is no guid to compare against, so nothing is cleared.
            if (player == null)
                return;


            Obj_OtherPlayer otherPlayer = null;
            // Each guid is used only when its Specified flag is set, so a message that lacks one
            // side updates only the other.
            if (vMessage.lRecGuidSpecified)
            {
                if (vMessage.lRecGuid == player.GUID)
                {
                    GameManager.gameManager.PlayerDataPool.PartnerName = "";
                    // The BaiTang handler's PartnerGuid > 0 check treats -1 as having no partner.
                    GameManager.gameManager.PlayerDataPool.PartnerGuid = -1;
                    player.ShowNameBoard();
                    
                }
                else
                {
                    otherPlayer = ObjManager.Instance.FindOtherPlayerInScene(vMessage.lRecGuid);
                    if (otherPlayer != null)
                    {
                        otherPlayer.m_playerHeadInfo.ClearPartner();
                    }
                }

            }


            otherPlayer = null;
            if (vMessage.lSenderGuidSpecified)
            {
                if (vMessage.lSenderGuid == player.GUID)
                {
                    GameManager.gameManager.PlayerDataPool.PartnerName = "";
                    GameManager.gameManager.PlayerDataPool.PartnerGuid = -1;
                    player.ShowNameBoard();
                    
                }
                else
                {
                    otherPlayer = ObjManager.Instance.FindOtherPlayerInScene(vMessage.lSenderGuid);
                    if (otherPlayer != null)
                    {
                        otherPlayer.m_playerHeadInfo.ClearPartner();
                    }
                }
            }            

        }
    }
}
