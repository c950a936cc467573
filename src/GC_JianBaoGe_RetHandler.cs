/*
 * On a successful JianBaoGe reply (Result 1), fires a general event and turns the reward ids into
 * CItem entries with a parallel star list. Both lists are delivered to the JianBaoGe UI, which is
 * opened first if it is not already showing. The lists come from a pool and are returned by the
 * callback sent with the result event.
 */
using Games.Item;
using Shark;
using System;
using System.Collections.Generic;

public class GC_JianBaoGe_RetHandler
{
    public static void Execute(object msg)
    {
        GC_JianBaoGe_Ret vRetMsg = msg as GC_JianBaoGe_Ret;
        if (vRetMsg == null)
        {
            return;
        }

        if (vRetMsg.Result == 1)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_JianBaoGe);

            List<int> vStarNum = MyListPool<int>.Get();

            List<CItem> vItemList = MyListPool<CItem>.Get();

            // Receivers must call onCallBack when they are done with the lists, because it returns
            // both to MyListPool.
            Action onCallBack = () =>
            {
                MyListPool<int>.Recycle(vStarNum);

                MyListPool<CItem>.Recycle(vItemList);
            };

            for (int i = 0; i < vRetMsg.ItemId.Count; i++)
            {
                CItem vNewItem = new CItem();

                Tab_CommonItem vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vRetMsg.ItemId[i]);
                // Ids missing from Tab_CommonItem are skipped, so both lists can be shorter than
                // ItemId.
                if (vItem == null)
                {
                    continue;
                }

                // Every item, equipment too, gets its id and count and a star entry of -1, so the
                // star list stays as long as the item list.
                vNewItem.ItemId = vRetMsg.ItemId[i];
                vNewItem.ItemCount = vRetMsg.ItemCount[i];

                vStarNum.Add(-1);

                vItemList.Add(vNewItem);
            }

            if (UIManager.GetUIByUIInfo((int)EUIAssetID.JianBaoGe) != null)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_JianBaoGeResult, vItemList, vStarNum, onCallBack);
            }
            else
            {
                UIManager.ShowUI((int)EUIAssetID.JianBaoGe, (bSuccess, param) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_JianBaoGeResult, vItemList, vStarNum, onCallBack);
                });
            }

        }
    }
}
