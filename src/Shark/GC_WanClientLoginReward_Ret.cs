/*
 * Reply message with message number 1825 and no fields, so the type alone is all that it carries.
 */
namespace Shark
{
    using global::ProtoBuf;
    

    [global::MessageAttribute((ushort)(1825))]
    [global::ProtoBuf.ProtoContract()]
    public class GC_WanClientLoginReward_Ret
    {
        public GC_WanClientLoginReward_Ret() {}
            }
    
}
