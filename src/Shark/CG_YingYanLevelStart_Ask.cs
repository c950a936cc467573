namespace Shark
{
    /// <summary>
    /// 请求萤眼玩法开始
    /// </summary>
    [Message(636)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_YingYanLevelStart_Ask
    {
    }
}
