/*
 * Nested data type holding two int lists. GC_WorldCupRank_Ret and GC_WorldCupShopData_Ret use it
 * as a list element.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
    //世界杯奖励的数据
    [global::MessageAttribute(957)]
    [global::ProtoBuf.ProtoContract()]
    public  class GCWorldCupRankReward
    {
        
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int")]
        public List<int> RewardItemList = new List<int>();
  
        /// <summary>
        /// Nothing here keeps this list the same length as RewardItemList.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
        public List<int> RewardItemCount = new List<int>();
        
    }
}
