/*
 * Reacts to the reply for a wedding max number increase, switching on Ret_Type. Success does
 * nothing here, and two failure codes show fixed tips. A yuan bao shortfall opens the recharge
 * panel instead of a tip.
 */
namespace Shark
{
    public class GC_AddWeddingMaxNum_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_AddWeddingMaxNum_Ret vMsg = msg as GC_AddWeddingMaxNum_Ret;
            if (null == vMsg)
            {
                return;
            }
            // Ret_Type is an int, so each case casts a FunctionRetType value; any code not listed
            // falls to default and is ignored.
            switch (vMsg.Ret_Type)
            {
                case (int)FunctionRetType.eFunc_Ret_Sucess:
                    {
                        
                        break;
                    }
                case (int)FunctionRetType.eFunc_Ret_NoInWish:
                    {
                        MessageTipManager.ShowTips(34513);
                        break;
                    }
                case (int)FunctionRetType.eFunc_Ret_YuanBaoNotEnough:
                    {
                        UIManager.ShowUI(UIInfo.RechargePanel);                        
                        break;
                    }
                case (int)FunctionRetType.eFunc_Ret_Other:
                    {
                        MessageTipManager.ShowTips(34576);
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
