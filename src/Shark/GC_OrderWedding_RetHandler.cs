/*
 * Handles a wedding order reply. On success it closes the ZhuHe top panel and opens the success
 * panel, sending it the HunLi id once the panel is shown. Two failure codes show tips.
 */
namespace Shark
{
    public class GC_OrderWedding_RetHandler
    {

        public static void Execute(object msg)
        {
            GC_OrderWedding_Ret vMsg = msg as GC_OrderWedding_Ret;
            if (null == vMsg)
            {
                return;
            }
            switch (vMsg.Ret_Type)
            {
                case (int)FunctionRetType.eFunc_Ret_Sucess:
                    {
                        UIManager.CloseUI(UIInfo.ZhuHeTopPanel);
                        // The HunLi id is fired from the show callback, so the event comes after
                        // the success panel has been shown.
                        UIManager.ShowUI(UIInfo.ZhuHeChengGongPanel, (bSync, vParams) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateYuYueChengGongPanel, vMsg.HunLiId);
                        });

                        break;
                    }
                case (int)FunctionRetType.eFunc_Ret_HasOtherHunLi:
                    {
                        MessageTipManager.ShowTips(34567);
                        break;
                    }
                case (int)FunctionRetType.eFunc_Ret_Other:
                    {
                        MessageTipManager.ShowTips(34504);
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
