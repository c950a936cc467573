/*
 * Only reward type 4 does work here. It stores the flip-card item ids and counts, then either
 * notifies the in-scene flip panel or stores the copy-scene rewards and shows or refreshes the
 * reward box. After that, if a DaDian mop-up is pending, it sends one SDK quick-pass event and
 * clears that pending state.
 */
using Shark;

public class GC_XingYuReward_RetHandler
{
    public static void Execute(object msg)
    {
        var vRetmsg = msg as GC_XingYuReward_Ret;
        if (vRetmsg == null)
        {
            return;
        }

        switch(vRetmsg.RewardType)
        {
            case 1:
                {

                }
                break;
            case 2:
                {
                    
                }
                break;
            case 3:
                {
                    
                }
                break;
            case 4:
                {
                    GameManager.gameManager.PlayerDataPool.XingYuFanPaiItemIDList = vRetmsg.Items;
                    GameManager.gameManager.PlayerDataPool.XingYuFanPaiItemNumList = vRetmsg.ItemNums;

                    var scene = GameManager.gameManager.RunningScene;
                    // Scene ids from Act_RuneExam through Act_Expedition inclusive count as
                    // in-scene, so the copy-scene lists are not touched there.
                    if (scene >= (int)SceneID.Act_RuneExam && scene <= (int)SceneID.Act_Expedition)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_XingYuFanPaiAfterClick);
                    }
                    else
                    {
                        GameManager.gameManager.PlayerDataPool.XingYuCopySceneItemIDList = vRetmsg.CopyItems;
                        GameManager.gameManager.PlayerDataPool.XingYuCopySceneItemNumList = vRetmsg.CopyItemNums;

                        // A closed reward box is opened, while an open one receives the flip event
                        // instead, so the box is never shown twice.
                        if (UIManager.GetUIByUIInfo((int)EUIAssetID.XingYuRewardBox) == null)
                        {
                            UIManager.ShowUI((int)EUIAssetID.XingYuRewardBox);
                        }
                        else
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_XingYuFanPaiAfterClick);
                        }
                    }

                    // 扫荡大典
                    {
                        if (DaDianTempData.DaDian_MopUp)
                        {
                            // PassNum is always sent as 0. Clearing the flag and the scene id
                            // afterwards means the event goes out only once per mop-up.
                            var json = ChanConnector.GetJsonData();
                            json["event_type"] = "EventStageQuickPass";
                            json["StageID"] = DaDianTempData.DaDian_SceneID + "";
                            json["PassNum"] = 0 + "";
                            SdkEvent.Dot(json);
                            DaDianTempData.DaDian_MopUp = false;
                            DaDianTempData.DaDian_SceneID = 0;
                        }
                    }
                }
                break;
        }
    }
}
