namespace Shark
{
    /// <summary>
    /// 萤眼玩法开始返回
    /// </summary>
    [Message(637)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_YingYanLevelStart_Ret
    {
    }
}
