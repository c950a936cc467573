using ProtoBuf;
namespace Shark
{
    //天道生元初始化服务器到客户端
    [global::MessageAttribute(966)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_TianDaoShengYuanInit
    {
        
    }
}
