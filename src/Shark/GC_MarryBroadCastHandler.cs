/*
 * Updates name displays after a marriage broadcast for both the receiver guid and the sender guid.
 * The main player only redraws its name board. Any other player in the scene gets the other side's
 * guid and name as partner, plus a head info partner label made from that name and a client
 * dictionary suffix chosen by Sex. If that player's role base row is missing, their partner label
 * is cleared instead.
 */
using Games.LogicObj;

namespace Shark
{
    public class GC_MarryBroadCastHandler
    {
        public static void Execute(object msg)
        {
            GC_MarryBroadCast vMessage = msg as GC_MarryBroadCast;

            if (vMessage == null)
                return;

            Obj_MainPlayer player = ObjManager.Instance.MainPlayer;

            if (player == null)
                return;


            Obj_OtherPlayer otherPlayer = null;
            // The two halves mirror each other. The receiver's label uses the sender's partner
            // name and the sender guid, and the sender's label uses the receiver's partner name
            // and the receiver guid.
            if (vMessage.lRecGuidSpecified)
            {
                if (vMessage.lRecGuid == player.GUID)
                {
                    player.ShowNameBoard();                   
                }
                else
                {
                    otherPlayer = ObjManager.Instance.FindOtherPlayerInScene(vMessage.lRecGuid);
                    if (otherPlayer != null)
                    {
                        // The role base row is only checked for existence; none of its fields are
                        // read.
                        Tab_RoleBaseAttr tAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(otherPlayer.BaseAttr.RoleBaseID);
                        if (tAttr == null)
                        {
                            otherPlayer.m_playerHeadInfo.ClearPartner();                            
                        }
                        else
                        {
                            // If the partner name field is absent, a player with a valid role row
                            // keeps their current label and partner data unchanged.
                            if (vMessage.SenderPartnerNameSpecified)
                            {
                                string partnerName = string.Empty;
                                // Sex 1 takes dictionary string 2003239, and any other value takes
                                // 2003240.
                                if (otherPlayer.Sex == 1)
                                {
                                    partnerName = vMessage.SenderPartnerName + StrDictionary.GetClientDictionaryString(2003239);
                                }
                                else
                                {
                                    partnerName = vMessage.SenderPartnerName + StrDictionary.GetClientDictionaryString(2003240);
                                }
                                otherPlayer.PartnerGuid = vMessage.lSenderGuid;
                                // PartnerName stores the bare name, and only the label gets the
                                // suffix. For example, a name "A" is stored as "A", while the
                                // label reads "A" followed by the suffix string.
                                otherPlayer.PartnerName = vMessage.SenderPartnerName;
                                otherPlayer.m_playerHeadInfo.UpdatePartner(partnerName, true);
                            }
                            
                        }
                    }
                }

            }


            otherPlayer = null;
            if (vMessage.lSenderGuidSpecified)
            {
                if (vMessage.lSenderGuid == player.GUID)
                {
                    player.ShowNameBoard();                    
                }
                else
                {
                    otherPlayer = ObjManager.Instance.FindOtherPlayerInScene(vMessage.lSenderGuid);
                    if (otherPlayer != null)
                    {
                        // The sender's side repeats the receiver's checks: if the row is missing,
                        // the label is cleared; if the row exists and a name is present, the label
                        // is set.
                        Tab_RoleBaseAttr tAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(otherPlayer.BaseAttr.RoleBaseID);
                        if (tAttr == null)
                        {
                            otherPlayer.m_playerHeadInfo.ClearPartner();                            
                        }
                        else
                        {
                            if (vMessage.RecPartnerNameSpecified)
                            {
                                string partnerName = string.Empty;
                                if (otherPlayer.Sex == 1)
                                {
                                    partnerName = vMessage.RecPartnerName + StrDictionary.GetClientDictionaryString(2003239);
                                }
                                else
                                {
                                    partnerName = vMessage.RecPartnerName + StrDictionary.GetClientDictionaryString(2003240);
                                }
                                otherPlayer.PartnerGuid = vMessage.lRecGuid;
                                otherPlayer.PartnerName = vMessage.RecPartnerName;
                                otherPlayer.m_playerHeadInfo.UpdatePartner(partnerName, true);
                            }
                            
                        }
                    }
                }
            }

        }
    }
}
