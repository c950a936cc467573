using ProtoBuf;

namespace Shark
{
    //请求对战对阵
    [global::MessageAttribute(559)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestGuildBattleInfo
    {
    }
}
