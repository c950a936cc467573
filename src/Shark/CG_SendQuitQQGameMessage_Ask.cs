/*
 * Request message with message number 1822 and no fields, so the type alone is all that it
 * carries.
 */
namespace Shark
{
    using global::ProtoBuf;
    

    [global::MessageAttribute((ushort)(1822))]
    [global::ProtoBuf.ProtoContract()]
    public class CG_SendQuitQQGameMessage_Ask
    {
        public CG_SendQuitQQGameMessage_Ask() {}
        
            }
    
}
