/*
 * Shows a tip for a failed request to join a HunLi, chosen by Ret_Type. Success and unlisted codes
 * show nothing.
 */
namespace Shark
{
    public class GC_ApplyJoinHunLi_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_ApplyJoinHunLi_Ret vMsg = msg as GC_ApplyJoinHunLi_Ret;
            if (null == vMsg)
            {
                return;
            }
            switch (vMsg.Ret_Type)
            {
                // Ret_Type is an int compared against FunctionRetType casts, and each failure case
                // maps to a fixed tip id.
                case (int)FunctionRetType.eFunc_Ret_Max:
                    {
                        MessageTipManager.ShowTips(34529);
                        break;
                    }
                case (int)FunctionRetType.eFunc_Ret_Sucess:
                    {
                        
                        break;
                    }
                case (int)FunctionRetType.eFunc_Ret_HasChooseWish:
                    {
                        MessageTipManager.ShowTips(34514);
                        break;
                    }
                // eFunc_Ret_HunLiCeremony_Open and eFunc_Ret_Other use the same tip id, so the
                // player sees one message for both.
                case (int)FunctionRetType.eFunc_Ret_HunLiCeremony_Open:
                    {
                        MessageTipManager.ShowTips(34530);
                        break;
                    }
                case (int)FunctionRetType.eFunc_Ret_Other:
                    {
                        MessageTipManager.ShowTips(34530);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
    }
}
