/*
 * Bundles an optional SMDShenYuData snapshot at tag 1 with three repeated lists: user rank entries
 * at tag 2 and two lists of server rank entries at tags 3 and 4.
 */
using System.Collections.Generic;

namespace Shark
{
    [global::MessageAttribute(1643)]
    [global::ProtoBuf.ProtoContract()]
    public class SS_UpdateShenYuData
    {
        public SMDShenYuData _ShenYuData = default(SMDShenYuData);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public SMDShenYuData ShenYuData
        {
            get { return _ShenYuData; }
            set { _ShenYuData = value; ShenYuDataHasVal = true; }
        }
        public bool ShenYuDataSpecified
        {
            // The snapshot counts only when non-null and assigned through the setter, so setting
            // it to null or writing _ShenYuData directly leaves this false.
            get { return this.ShenYuData != null && ShenYuDataHasVal; }
        }
        private bool ShenYuDataHasVal = false;

        /// <summary>
        /// The lists have no Specified flag and start empty, so a list with no entries and an
        /// absent tag read the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDStarCraftUserRankUnit")]
        public List<SMDStarCraftUserRankUnit> UserRankData = new List<SMDStarCraftUserRankUnit>();

        /// <summary>
        /// TelvarelSuRankData and AllMapRankData share an element type and are told apart only by tag 3
        /// versus 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDStarCraftServerRankUnit")]
        public List<SMDStarCraftServerRankUnit> TelvarelSuRankData = new List<SMDStarCraftServerRankUnit>();

        [global::ProtoBuf.ProtoMember(4, TypeName = "Shark.SMDStarCraftServerRankUnit")]
        public List<SMDStarCraftServerRankUnit> AllMapRankData = new List<SMDStarCraftServerRankUnit>();
    
    }
}
