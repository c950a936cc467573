/*
 * Carries a list of SMDBenYuanItemUnit at tag 1, starting empty. GC_DeleteBenYuanItem uses the
 * next number, 983.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
    //背包添加物品
    [global::MessageAttribute(982)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_AddBenYuanItem
    {
        
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDBenYuanItemUnit")]
        public List<SMDBenYuanItemUnit> EquipList = new List<SMDBenYuanItemUnit>();
        
    }
}
