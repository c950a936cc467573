namespace Shark
{
    /// <summary>
    /// Message ids named in the [Message] attributes of CreateCharLoginMessages.cs. Each value is the id
    /// ProtoNetSerialize.Init registers for the same class (the ids that travel on the wire).
    /// </summary>
    public enum MessageDef
    {
        CG_CREATECHAR = 78,
        GC_RET_CREATECHAR = 1093,
        GC_BOSS_TIP = 1276,
        CG_SELECT_CHAR = 79,
        GC_TRANSFORM_STATUS = 1094,
        CG_ASKCANCLEBIANSHEN = 80,
        CG_GMCOMMAND = 81,
        CG_CHECKOTHERPLAYERINFO = 70,
        GC_LOGIN_RET = 1001,
        GC_LOGIN_QUEUE_STATUS = 1002,
    }
}
