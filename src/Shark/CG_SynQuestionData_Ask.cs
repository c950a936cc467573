namespace Shark
{
    /// <summary>
    /// 请求活动答题数据
    /// </summary>
    [Message(629)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_SynQuestionData_Ask
    {
    }
}
