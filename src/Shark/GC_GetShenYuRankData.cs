/*
 * Returns ranking results, echoing Camp and ShenYuRankClass as required tags 1 and 2. Tags 3 and 4
 * carry lists of user and server rank entries, and optional tags 5 and 6 carry a single
 * MyUserRankData and MyServerRankData. protobuf-net orders fields by tag number, so declaring the
 * lists after the flags does not change the encoding.
 */
using System.Collections.Generic;

namespace Shark
{
    [global::MessageAttribute(1647)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GetShenYuRankData
    {
        public int _Camp = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Camp
        {
            get { return _Camp; }
            set { _Camp = value; CampHasVal = true; }
        }
        public bool CampSpecified
        {
            get { _ = Camp; return CampHasVal; }
        }
        public int _ShenYuRankClass = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ShenYuRankClass
        {
            get { return _ShenYuRankClass; }
            set { _ShenYuRankClass = value; ShenYuRankClassHasVal = true; }
        }
        public bool ShenYuRankClassSpecified
        {
            get { _ = ShenYuRankClass; return ShenYuRankClassHasVal; }
        }
        public SMDShenYuUserRankUnit _MyUserRankData = default(SMDShenYuUserRankUnit);
        /// <summary>
        /// Stays null unless assigned; MyUserRankDataSpecified is true only after a non-null value
        /// goes through this setter, so assigning null or writing _MyUserRankData directly leaves
        /// it false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public SMDShenYuUserRankUnit MyUserRankData
        {
            get { return _MyUserRankData; }
            set { _MyUserRankData = value; MyUserRankDataHasVal = true; }
        }
        public bool MyUserRankDataSpecified
        {
            get { return MyUserRankData != null && MyUserRankDataHasVal; }
        }
        public SMDShenYuServerRankUnit _MyServerRankData = default(SMDShenYuServerRankUnit);
        /// <summary>
        /// Same rule as MyUserRankData: MyServerRankDataSpecified needs both a non-null value and
        /// the setter's flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public SMDShenYuServerRankUnit MyServerRankData
        {
            get { return _MyServerRankData; }
            set { _MyServerRankData = value; MyServerRankDataHasVal = true; }
        }
        public bool MyServerRankDataSpecified
        {
            get { return MyServerRankData != null && MyServerRankDataHasVal; }
        }
        private bool CampHasVal = false;
        private bool ShenYuRankClassHasVal = false;

        /// <summary>
        /// The two lists start empty and carry no flag, so zero entries shows up as an empty list
        /// rather than as null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDShenYuUserRankUnit")]
        public List<SMDShenYuUserRankUnit> UserRankData = new List<SMDShenYuUserRankUnit>();

        [global::ProtoBuf.ProtoMember(4, TypeName = "Shark.SMDShenYuServerRankUnit")]
        public List<SMDShenYuServerRankUnit> ServerRankData = new List<SMDShenYuServerRankUnit>();
        /// <summary>
        /// These two flags are declared after the lists but guard the single entries at tags 5 and
        /// 6.
        /// </summary>
        private bool MyUserRankDataHasVal = false;
        private bool MyServerRankDataHasVal = false;
    
    }
}
