using Shark;

/// <summary>
/// The pray activity: the last answer from the server (its activity, the action done and its
/// parameter, and the pray record). The exchange shop has something to show while the record
/// holds unspent points (Param of the last answer).
/// </summary>
public class ActivityPrayData
{
    public int ActivityId = -1;
    public int Action = 0;
    public int Param = 0;
    public SMDPrayRecordData RecordData = null;

    public void UpdateDataByMessage(GC_ActivityPray_Ret vMsg)
    {
        ActivityId = vMsg.ActivityId;
        Action = vMsg.Action;
        Param = vMsg.Param;
        if (vMsg.RecordData != null)
        {
            RecordData = vMsg.RecordData;
        }
    }

    public bool CheckChangeShopRedPoint()
    {
        return ActivityId > 0 && Param > 0;
    }
}
