namespace Shark
{
    /// <summary>
    /// 队员催促队长活动开始
    /// </summary>
    [Message(623)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_UrgeTeamLeader
    {
    }
}
