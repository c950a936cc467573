/*
 * Message carrying a list of GCWorldCupShopData entries at tag 1 and a list of
 * GCWorldCupRankReward at tag 2, reusing the reward type's two int lists.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
    //世界杯商店数据
    [global::MessageAttribute(954)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_WorldCupShopData_Ret
    {
        
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.GCWorldCupShopData")]
        public List<GCWorldCupShopData> WorldCupShopData = new List<GCWorldCupShopData>();
  
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.GCWorldCupRankReward")]
        public List<GCWorldCupRankReward> WorldCupItemUseList = new List<GCWorldCupRankReward>();
        
    }
}
