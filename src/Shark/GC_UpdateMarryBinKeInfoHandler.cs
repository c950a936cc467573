/*
 * Shows a tip for three BinKe info result codes: HasJoined, InFriendList and HasChooseWish. Any
 * other code shows nothing.
 */
namespace Shark
{
    public class GC_UpdateMarryBinKeInfoHandler
    {
        public static void Execute(object msg)
        {
            GC_UpdateMarryBinKeInfo vMessage = msg as GC_UpdateMarryBinKeInfo;

            if (vMessage == null)
                return;
            // The chain is checked in order, so at most one tip shows.
            if (vMessage.Ret_Type == (int)FunctionRetType.eFunc_Ret_HasJoined)
            {
                MessageTipManager.ShowTips(34575);
            }
            else if (vMessage.Ret_Type == (int)FunctionRetType.eFunc_Ret_InFriendList)
            {
                MessageTipManager.ShowTips(3200);
            }
            else if (vMessage.Ret_Type == (int)FunctionRetType.eFunc_Ret_HasChooseWish)
            {
                MessageTipManager.ShowTips(34514);
            }
        }
    }
}
