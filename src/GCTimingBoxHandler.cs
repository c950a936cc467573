/// <summary>
/// Records which timed boxes the server reports as already claimed: id 1 in BoxRewList sets the
/// night-box flag and id 2 sets the Monday-box flag, while other ids are ignored. Both flags are
/// overwritten, and stay false when their id is absent. An update event then fires.
/// </summary>
public class GCTimingBoxHandler
{
    public static void Execute(object msg)
    {
        var timingMsg = msg as Shark.GC_TimingBox;
        if (timingMsg == null)
            return;

        var isNightBoxGet = false;
        var isMondayBoxGet = false;

        for (var i = 0; i < timingMsg.BoxRewList.Count; i++)
        {
            var getBoxId = timingMsg.BoxRewList[i];
            switch (getBoxId)
            {
                case 1:
                    isNightBoxGet = true;
                    break;

                case 2:
                    isMondayBoxGet = true;
                    break;
            }
        }

        GameManager.gameManager.PlayerDataPool.IsAreadyGetNightBox = isNightBoxGet;
        GameManager.gameManager.PlayerDataPool.IsAreadyGetMondayBox = isMondayBoxGet;

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateDingShiBaoXiang);
    }
}
