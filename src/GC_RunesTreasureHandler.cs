/*
 * Shows the result of a runes treasure draw. A success with one item fires a select event with the
 * seat, the item and the money gains. A success with several items builds pooled item and star
 * lists and sends them, with the money gains and treasure value, to the treasure show panel. A
 * full bag shows a tip, and other results do nothing.
 */
using System.Collections.Generic;
using Games.Item;
using Shark;

public class GC_RunesTreasureHandler
{
	public static void Execute(object msg)
	{
		GC_RuensTreasure_Ret vMsg = msg as GC_RuensTreasure_Ret;
		if (vMsg == null) { }
		else
		{
			switch (vMsg.RetType)
			{
				case (int)ERunesTreasureRetType.Success:
				{
					if (vMsg.ItemList.Count == 1)
					{
						CEventManager.Instance.FireEvent<int, int, int, int>(
							EEventType.Event_RunesTreasureItemSelect, vMsg.Seat, vMsg.ItemList[0],
							vMsg.AddTreasureMoney,
							vMsg.AddRuneMoney);
					}
					else
					{
						var starNum = MyListPool<int>.Get();
						var itemList = MyListPool<CItem>.Get();
						for (int i = 0; i < vMsg.ItemList.Count; i++)
						{
							// Only the item id is set, so the count keeps CItem's default; each
							// star value is -1.
							var item = new CItem();
							item.ItemId = vMsg.ItemList[i];
							starNum.Add(-1);
							itemList.Add(item);
						}

						if (UIManager.GetUIByUIInfo(UIConfig.OpenItemTreasurePanel) != null)
						{
							CEventManager.Instance.FireEvent<List<CItem>, List<int>, int, int, int, int>(
								EEventType.Event_InitTreasureShowPanel, itemList, starNum, vMsg.AddTreasureMoney,
								vMsg.AddRuneMoney, vMsg.TreasureValue, ((int)EItemTreasureType.None));
						}
						else
						{
							// When the panel is not loaded, the init event fires from its load
							// callback through UpdateShowPanel. That method fires the same event
							// with the same arguments as the direct path.
							UIManager.ShowUI(UIConfig.OpenItemTreasurePanel,
								(a, b) =>
								{
									UpdateShowPanel(itemList, starNum, vMsg.AddTreasureMoney, vMsg.AddRuneMoney,
										vMsg.TreasureValue,
										((int)EItemTreasureType.None));
								});
						}
					}
					break;
				}
				case (int)ERunesTreasureRetType.BagNotEnough:
				{
					MessageTipManager.ShowTips(7902);
					break;
				}
			}
		}
	}

	private static void UpdateShowPanel(List<CItem> vItemList, List<int> vStarNum, int AddTreasureMoney,int AddRuneMoney,
		int TreasureValue, int iEItemTreasureType)
	{
		 CEventManager.Instance.FireEvent<List<CItem>, List<int>, int, int, int,int>(
			EEventType.Event_InitTreasureShowPanel, vItemList, vStarNum, AddTreasureMoney, AddRuneMoney, TreasureValue,iEItemTreasureType);
	}
}
