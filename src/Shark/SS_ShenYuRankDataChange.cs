/*
 * Carries one rank update, with a required RankType and Camp at tags 1 and 2 and optional single
 * user and server rank entries at tags 3 and 4.
 */
namespace Shark
{
    [global::MessageAttribute(1645)]
    [global::ProtoBuf.ProtoContract()]
    public class SS_ShenYuRankDataChange
    {
        /// <summary>
        /// RankType is a plain int; nothing in this message ties its value to which of the two
        /// entries is set.
        /// </summary>
        public int _RankType = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int RankType
        {
            get { return _RankType; }
            set { _RankType = value; RankTypeHasVal = true; }
        }
        public bool RankTypeSpecified
        {
            get { _ = RankType; return RankTypeHasVal; }
        }
        public int _Camp = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Camp
        {
            get { return _Camp; }
            set { _Camp = value; CampHasVal = true; }
        }
        public bool CampSpecified
        {
            get { _ = Camp; return CampHasVal; }
        }
        /// <summary>
        /// UserRankData and ServerRankData are independent, so either, both or neither may be set.
        /// </summary>
        public SMDShenYuUserRankUnit _UserRankData = default(SMDShenYuUserRankUnit);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public SMDShenYuUserRankUnit UserRankData
        {
            get { return _UserRankData; }
            set { _UserRankData = value; UserRankDataHasVal = true; }
        }
        public bool UserRankDataSpecified
        {
            get { return UserRankData != null && UserRankDataHasVal; }
        }
        /// <summary>
        /// For example, after ServerRankData is given a non-null entry and nothing else,
        /// ServerRankDataSpecified is true and UserRankDataSpecified false.
        /// </summary>
        public SMDShenYuServerRankUnit _ServerRankData = default(SMDShenYuServerRankUnit);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public SMDShenYuServerRankUnit ServerRankData
        {
            get { return _ServerRankData; }
            set { _ServerRankData = value; ServerRankDataHasVal = true; }
        }
        public bool ServerRankDataSpecified
        {
            // Assigning null raises ServerRankDataHasVal but still returns false because the null
            // test fails.
            get { return ServerRankData != null && ServerRankDataHasVal; }
        }
        private bool RankTypeHasVal = false;
        private bool CampHasVal = false;
        private bool UserRankDataHasVal = false;
        private bool ServerRankDataHasVal = false;
    
    }
}
