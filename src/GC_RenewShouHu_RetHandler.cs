/*
 * Acts on the reply to a renew request by result code. On success it shows a tip, closes the renew
 * panel, copies the new active time onto the backpack item with the same guid, equips that item if
 * needed and fires update events. Money results close the panel and open the store, and failure
 * shows a tip.
 */
using Shark;

public class GC_RenewShouHu_RetHandler
{
	public static void Execute(object msg)
	{
		GC_RenewShouHu_Ret gC_RenewShouHu_Ret = msg as GC_RenewShouHu_Ret;

		if (gC_RenewShouHu_Ret == null){ }
		else
		{
			switch (gC_RenewShouHu_Ret.RetType)
			{
				case (int)ERenewShouHu_RetType.Succeed:
					MessageTipManager.ShowTips((int)EMessageTipID.MTID_Renew);
					UIManager.CloseUI(UIInfo.UIShouHuRenewPanel);
					GameManager.gameManager.PlayerDataPool.BackPack
						.GetItemByGuid(gC_RenewShouHu_Ret.EquipItem.ItemGuid)
						.ActiveTime = gC_RenewShouHu_Ret.EquipItem.ActiveTime;
					// The item is equipped only when the guardian component slot is empty, so a
					// guardian that is already equipped is left in place.
					if (GameManager.gameManager.PlayerDataPool.EquipPack
						    .GetEquipedItemByComponent((int)EquipComponentType.GuardianGod) == null)
					{
						Singleton<ObjManager>.Instance.MainPlayer.EquipItemInBackPack(
							GameManager.gameManager.PlayerDataPool.BackPack.GetItemByGuid(gC_RenewShouHu_Ret.EquipItem
								.ItemGuid), -1);
					}

					CEventManager.Instance.FireEvent(EEventType.Event_UpdateBackPackItem, gC_RenewShouHu_Ret.EquipItem.ItemGuid, 1);
					CEventManager.Instance.FireEvent(EEventType.Event_UpdateRenewShouHu,
						gC_RenewShouHu_Ret.EquipItem.ItemId);
					break;
				case (int)ERenewShouHu_RetType.Money:
					UIManager.CloseUI(UIInfo.UIShouHuRenewPanel);
					UIManager.ShowUI(UIInfo.StoreDialog);
					break;
				case (int)ERenewShouHu_RetType.Money_Bind:
					UIManager.CloseUI(UIInfo.UIShouHuRenewPanel);
					// For the bound-money result, the recharge tips label is set in the store's
					// load callback, so the dialog exists first.
					UIManager.ShowUI(UIInfo.StoreDialog, (synch, vParams) =>
					{
						CEventManager.Instance.FireEvent(EEventType.Event_SetRechargeTipsLabel, true);
					});
					break;
				case (int)ERenewShouHu_RetType.Fail:
					MessageTipManager.ShowTips((int)EMessageTipID.MTID_Renew_NotActived);
					break;
			}
		}
	}
}
