/*
 * Turns a treasure draw result into client items, then either reports a single pick or fills the
 * treasure show panel. The id and count lists are paired by index into pooled lists, with a star
 * value of -1 per item. For several items it reads a bless value from mission data by treasure
 * type and computes a score from the treasure table. It then sends everything to the panel by
 * event, opening the panel first if needed.
 */
using System;
using System.Collections.Generic;
using Games.Item;
using Shark;

public class GC_NewTreasure_Ret_Handler
{
	public static void Execute(object msg)
	{
		GC_NewTreasure_Ret gc_NewTreasure_Ret = msg as GC_NewTreasure_Ret;

		if (gc_NewTreasure_Ret == null) { }
		else
		{
			var starNum =MyListPool<int>.Get();
			var itemList = MyListPool<CItem>.Get();
			// ItemCountList is read at the same index, so it must be at least as long as
			// ItemIdList.
			for (int i = 0; i < gc_NewTreasure_Ret.ItemIdList.Count; i++)
			{
				var item = new CItem();
				item.ItemId = gc_NewTreasure_Ret.ItemIdList[i];
				item.ItemCount = gc_NewTreasure_Ret.ItemCountList[i];
				starNum.Add(-1);
				itemList.Add(item);
			}
			// A single item goes to the select event alone, with no score, bless value or panel.
			if (gc_NewTreasure_Ret.ItemIdList.Count == 1)
			{
				CEventManager.Instance.FireEvent<List<CItem>>(EEventType.Event_ChaoFanTreasureSelectItem, itemList);
			}
			else
			{
				// Treasure types other than the four listed keep a bless value of 0.
				var blessVlaue = 0;

				if (gc_NewTreasure_Ret.TreasureType == (int)ETreasureType.MEDIUM)
				{
					blessVlaue = GameManager.gameManager.MissionManager.Missions
						.GetMissionDataById((int)EMissionDataId.EMDI_SZ_Treasure_BlessValue);
				}
				else if (gc_NewTreasure_Ret.TreasureType == (int)ETreasureType.HIGH)
				{
					blessVlaue = GameManager.gameManager.MissionManager.Missions
						.GetMissionDataById((int)EMissionDataId.EMDI_GJ_Treasure_BlessValue);
				}
				else if (gc_NewTreasure_Ret.TreasureType == (int)ETreasureType.ExtremeIntermediate)
				{
					blessVlaue = GameManager.gameManager.MissionManager.Missions
						.GetMissionDataById((int)EMissionDataId.EMDI_TJZJ_Treasure_BlessValue);
				}
				else if (gc_NewTreasure_Ret.TreasureType == (int)ETreasureType.Extreme)
				{
					blessVlaue = GameManager.gameManager.MissionManager.Missions
						.GetMissionDataById((int)EMissionDataId.EMDI_TJGJ_Treasure_BlessValue);
				}

				var vData = DataInstance<Tab_Treasure>.Instance.GetDataById(gc_NewTreasure_Ret.TreasureType);
				var score = 0;

				if (vData != null)
				{
					// For example, 10 items with a table score of 5 give 50; a missing table row
					// leaves the score at 0.
					score = gc_NewTreasure_Ret.ItemIdList.Count * vData.Score;
				}

				// Exactly 10 items counts as a multiple draw; any other count above one is
				// reported as single.
				var type = gc_NewTreasure_Ret.ItemIdList.Count == 10
					? EItemTreasureType.Multiple : EItemTreasureType.Single;

				// If the panel is loaded, the event fires at once; otherwise it fires in the show
				// callback, so the panel exists to receive it.
				if (UIManager.GetUIByUIInfo(UIConfig.OpenItemTreasurePanel) != null)
				{
					CEventManager.Instance.FireEvent<List<CItem>, List<int>, int, int, int, int>(
						EEventType.Event_InitTreasureShowPanel, itemList, starNum, score, 0, blessVlaue, ((int)type));
				}
				else
				{
					UIManager.ShowUI(UIConfig.OpenItemTreasurePanel, (synch, vParams) =>
					{
						CEventManager.Instance.FireEvent<List<CItem>, List<int>, int, int, int, int>(
							EEventType.Event_InitTreasureShowPanel, itemList, starNum, score, 0, blessVlaue, ((int)type));
					});
				}
				CEventManager.Instance.FireEvent(EEventType.Event_UpdateChaoFanTreasureInfo);

			}
			// This check runs for single and multiple draws alike, so a multi-item result of this
			// draw type fires the treasure info update twice.
			if (gc_NewTreasure_Ret.DrawType == (int)ToReciveAwardType.GoldOrDiamond)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_UpdateChaoFanTreasureInfo);
				CEventManager.Instance.FireEvent(EEventType.Event_RunesTreasureRedPoint);
			}

		}
	}
}
