/*
 * Message carrying a list of SMDWorldCupRankUnit, a list of GCWorldCupRankReward, a required int
 * WorldCupPoint and an optional int Rank under tags 1 to 4.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
    //世界杯自己排名返回
    [global::MessageAttribute(956)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_WorldCupRank_Ret
    {
        
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDWorldCupRankUnit")]
        public List<SMDWorldCupRankUnit> RankList = new List<SMDWorldCupRankUnit>();
  
        /// <summary>
        /// Each element holds its own pair of item and count int lists, starting empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.GCWorldCupRankReward")]
        public List<GCWorldCupRankReward> RankRewardList = new List<GCWorldCupRankReward>();
        
        public int _WorldCupPoint;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int WorldCupPoint
        {
            get { return _WorldCupPoint; }
            set { _WorldCupPoint = value;WorldCupPointHasVal = true; }
        }
        
        private bool WorldCupPointHasVal = false;
        public bool WorldCupPointSpecified{get{WorldCupPoint.GetType();return WorldCupPointHasVal;}}
        
        public int _Rank;
        /// <summary>
        /// Not required. RankSpecified tells whether a rank was set, which separates an unset Rank
        /// from one set to 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value;RankHasVal = true; }
        }
        
        private bool RankHasVal = false;
        public bool RankSpecified{get{Rank.GetType();return RankHasVal;}}
        
    }
}
