/*
 * Shows a tip for the reply to a guest invite, chosen by Ret_Type. Success, OtherTakeAPlace and
 * unlisted codes show nothing.
 */
namespace Shark
{
    public class GC_InviteGuest_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_InviteGuest_Ret vMsg = msg as GC_InviteGuest_Ret;
            if (null == vMsg)
            {
                return;
            }
            switch (vMsg.Ret_Type)
            {
                case (int)FunctionRetType.eFunc_Ret_Max:
                    {
                        MessageTipManager.ShowTips(34577);
                        break;
                    }
                case (int)FunctionRetType.eFunc_Ret_Sucess:
                    {
                        
                        break;
                    }
                case (int)FunctionRetType.eFunc_Ret_HasChooseWish:
                    {
                        // This is the same tip id that the HunLi join and BinKe info handlers show
                        // for eFunc_Ret_HasChooseWish.
                        MessageTipManager.ShowTips(34514);
                        break;
                    }
                // This code is handled on its own case but stays silent, so it behaves like
                // default.
                case (int)FunctionRetType.eFunc_Ret_OtherTakeAPlace:
                    {                        
                        break;
                    }
                case (int)FunctionRetType.eFunc_Ret_Other:
                    {
                        MessageTipManager.ShowTips(34515);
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
