/// <summary>Constants of the data layer.</summary>
public static class DataConstDefine
{
    /// <summary>How an auto-search point changes scene (AutoSearchPoint.ChangeSenceType).</summary>
    public enum ESceneChangeType
    {
        ENormal = 0,
        ETeleport = 1,
    }
}
