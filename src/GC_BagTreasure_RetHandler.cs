/*
 * Handles the server's reply to a bag treasure action by switching on its result code. Most codes
 * show a fixed tip and one opens the store dialog. The empty code shows a tip and may also open a
 * result tip. Unlisted codes, and a message of another type, do nothing.
 */
using Shark;

public class GC_BagTreasure_RetHandler
{
	public static void Execute(object msg)
	{
		GC_BagTreasure_Ret vMsg = msg as GC_BagTreasure_Ret;
		if (vMsg == null){}
		else
		{
			switch (vMsg.RetType)
			{
				case (int)EBagTreasure_RetType.ERetType_Empty:
					MessageTipManager.ShowTips(58002);
					if (UIManager.GetUIByUIInfo(UIInfo.SelectGiftUINPC) != null)
					{
						// The item id and count lists are fired to the result tip from its load
						// callback, so the tip exists before the event arrives.
						UIManager.ShowUI(UIInfo.SelectGiftResultTip, (synch, vParams) =>
						{
							CEventManager.Instance.FireEvent<System.Collections.Generic.List<int>, System.Collections.Generic.List<int>>(EEventType.Event_InitSelectGiftResultTip,
								vMsg.ItemId, vMsg.ItemCount);
						});
					}
					break;
				case (int)EBagTreasure_RetType.ERetType_OpenSuccess:
					MessageTipManager.ShowTips(58001);
					break;
				case (int)EBagTreasure_RetType.ERetType_MissCondition:
					MessageTipManager.ShowTips(58000);
					break;
				case (int)EBagTreasure_RetType.ERetType_OpenMore:
					UIManager.ShowUI(UIInfo.StoreDialog);
					break;
				case (int)EBagTreasure_RetType.ERetType_PackIsFull:
					MessageTipManager.ShowTips(11666);
					break;
			}
		}
	}
}
