/*
 * Handles the server's pray-activity reply by first updating the stored pray data from the message
 * and then branching on Action. A sync raises a record-update event. A single draw raises a
 * draw-one event with the first item. A ten draw builds matching item and flag lists and sends
 * them either to the show panel, together with a total pray score, or to a draw-ten event. Both
 * draw kinds add one chat prize message per item id, and every reply ends by asking all red points
 * to be rechecked.
 */
using Games.Item;
using Shark;
using System.Collections.Generic;

public class GC_ActivityPray_RetHandler
{
    public static void Execute(object msg)
    {
        // The cast gives null for any other message type, so such a message returns before any
        // data is updated or any event fires.
        GC_ActivityPray_Ret vMsg = msg as GC_ActivityPray_Ret;
        if (vMsg == null)
        {
            return;
        }

        //更新奖励信息
        GameManager.gameManager.PlayerDataPool.ActivityPrayData.UpdateDataByMessage(vMsg);

        if (vMsg.Action == (int)ActivityPrayOpType.EOT_Sync)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ActivityPrayRecordUpdate);
        }
        else if (vMsg.Action == (int)ActivityPrayOpType.EOT_One)
        {
            CItem item = new CItem();
            // Only index 0 is read for the event, so ItemId and ItemNum must hold at least one
            // entry. The chat loop below still covers every id.
            item.ItemId = vMsg.ItemId[0];
            item.ItemCount = vMsg.ItemNum[0];
            //1次
            CEventManager.Instance.FireEvent(EEventType.Event_ActivityPrayDrawOne, item);


            //弹幕
            for (int i = 0; i < vMsg.ItemId.Count; i++)
            {
                GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.PrayGetPrize, vMsg.ItemId[i], 1, null);
            }
        }
        else if (vMsg.Action == (int)ActivityPrayOpType.EOT_Ten)
        {
            //10次
            List<CItem> itemList = MyListPool<CItem>.Get();
            itemList.Clear();
            // sysGetList gets one 0 per item, so it always has the same length as itemList for the
            // panel event.
            List<int> sysGetList = MyListPool<int>.Get();

            for (int i = 0; i < vMsg.ItemId.Count; i++)
            {
                CItem item = new CItem();
                item.ItemId = vMsg.ItemId[i];
                item.ItemCount = vMsg.ItemNum[i];

                itemList.Add(item);
                sysGetList.Add(0);
            }
            // The panel event with a score is used only while the ActivityPray UI is open.
            // Otherwise the plain draw-ten event carries just the items.
            if (UIManager.GetUIByUIInfo((int)EUIAssetID.ActivityPray) != null)
            {
                int allPrayScore = 0;
                int nWorldLv = GameManager.gameManager.ServerCfg.ActivityPrayWorldLevel;
                List<Tab_ActivityPray> prayCfgList = DataInstance<Tab_ActivityPray>.Instance.ListData;
                for (int i = 0; i < prayCfgList.Count; i++)
                {
                    Tab_ActivityPray pray = prayCfgList[i];

                    if (pray.TriggerId != GameManager.gameManager.ServerCfg.ActivityPrayActivityId)
                    {
                        continue;
                    }
                    // The first config row that matches the server's activity id, has a
                    // world-level range containing nWorldLv (both ends inclusive) and has a
                    // positive PrayScore sets the total. For example, PrayScore 10 with 10 items
                    // gives 100. If no row qualifies, the total stays 0.
                    if (pray.WorldLvMin <= nWorldLv && nWorldLv <= pray.WorldLvMax)
                    {
                        if (pray.PrayScore > 0)
                        {
                            allPrayScore = pray.PrayScore * itemList.Count;
                            break;
                        }
                    }
                }

                CEventManager.Instance.FireEvent(EEventType.Event_InitActivityPrayShowPanel, itemList, sysGetList, allPrayScore, true);
            }
            else
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ActivityPrayDrawTen, itemList);
            }

            //弹幕
            for (int i = 0; i < vMsg.ItemId.Count; i++)
            {
                GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.PrayGetPrize, vMsg.ItemId[i], 1, null);
            }
        }
        else if (vMsg.Action == (int)ActivityPrayOpType.EOT_BuyGift)
        {
            //兑换奖励。
            CEventManager.Instance.FireEvent(EEventType.Event_ActivityPrayShopUpdate);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
