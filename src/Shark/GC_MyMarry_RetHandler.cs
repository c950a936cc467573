/*
 * Maps each failure code in a marry request reply to a tip, so the player sees why the request was
 * refused. Success and any code not listed show nothing.
 */
namespace Shark
{
    public class GC_MyMarry_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_MyMarry_Ret vMessage = msg as GC_MyMarry_Ret;

            if (vMessage == null)
                return;

            // Ret_Type is an int compared against FunctionRetType casts. Each listed failure code
            // has its own tip id, and no two codes here share one, so adding a code needs a new
            // case and tip id.
            switch (vMessage.Ret_Type)
            {
                case (int)FunctionRetType.eFunc_Ret_Sucess:
                    {
                        break;
                    }
                case (int)FunctionRetType.eFunc_Ret_InProcess:
                    {
                        MessageTipManager.ShowTips(34503);
  
                        break;
                    }
                case (int)FunctionRetType.eFunc_Ret_NoNpc:
                    {
                        MessageTipManager.ShowTips(34532);
                        break;
                    }
                case (int)FunctionRetType.eFunc_Ret_DistanceNear:
                    {
                        MessageTipManager.ShowTips(34533);
                        break;
                    }
                case (int)FunctionRetType.eFunc_Ret_Busy:
                    {
                        MessageTipManager.ShowTips(34534);
                        break;
                    }
                // OfflineApplyVow and WaitPartnerOnlineVow are separate codes with separate tips.
                case (int)FunctionRetType.eFunc_Ret_OfflineApplyVow:
                    {
                        MessageTipManager.ShowTips(34511);
                        break;
                    }
                case (int)FunctionRetType.eFunc_Ret_WaitPartnerOnlineVow:
                    {
                        // The partner is offline: the vow waits for them.
                        MessageTipManager.ShowTips(2716);
                        break;
                    }            
                // The player's level and the partner's level have separate codes, each with its
                // own tip.
                case (int)FunctionRetType.eFunc_Ret_Levelnotenough:
                    {
                        MessageTipManager.ShowTips(34501);
                        break;
                    }
                case (int)FunctionRetType.eFunc_Ret_Marryed:
                    {
                        MessageTipManager.ShowTips(34502);
                        break;
                    }
                case (int)FunctionRetType.eFunc_Ret_Canotmarry:
                    {
                        MessageTipManager.ShowTips(34537);
                        break;
                    }
                case (int)FunctionRetType.eFunc_Ret_Noteam:
                    {
                        MessageTipManager.ShowTips(34535);
                        break;
                    }
                case (int)FunctionRetType.eFunc_Ret_Partnerlevelnotenough:
                    {
                        MessageTipManager.ShowTips(34510);
                        break;
                    }
                // New or unexpected codes from the server land here and show nothing.
                default:
                    {                        
                        break;
                    }
            }

        }
    }
}
