/*
 * Carries a list of long ItemGuid values at tag 1, starting empty rather than null.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
    //背包移除物品
    [global::MessageAttribute(983)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_DeleteBenYuanItem
    {
        
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.long")]
        public List<long> ItemGuid = new List<long>();
        
    }
}
