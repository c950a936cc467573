using ProtoBuf;
namespace Shark
{
    //世界杯瓶子改变
    [global::MessageAttribute(962)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_WorldCupMatchChange
    {
        
    }
}
