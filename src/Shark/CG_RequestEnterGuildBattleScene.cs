using ProtoBuf;

namespace Shark
{
    //请求进入公会战场景
    [global::MessageAttribute(561)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestEnterGuildBattleScene
    {
    }
}
