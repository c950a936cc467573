/*
 * Carries two 64-bit identifiers, UserGuid and TargetGuid, plus a WorldId and an SMDFullUserData,
 * at tags 1 to 4. The first three are required scalars that count as specified once assigned;
 * FullData is marked IsRequired = false and counts only when non-null and set through its setter.
 */
namespace Shark
{
    [global::MessageAttribute(1649)]
    [global::ProtoBuf.ProtoContract()]
    public class SS_RequestShenYuRankUserData
    {
        public long _UserGuid = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long UserGuid
        {
            get { return _UserGuid; }
            set { _UserGuid = value; UserGuidHasVal = true; }
        }
        public bool UserGuidSpecified
        {
            get { _ = UserGuid; return UserGuidHasVal; }
        }
        public long _TargetGuid = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long TargetGuid
        {
            get { return _TargetGuid; }
            set { _TargetGuid = value; TargetGuidHasVal = true; }
        }
        public bool TargetGuidSpecified
        {
            get { _ = TargetGuid; return TargetGuidHasVal; }
        }
        public int _WorldId = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int WorldId
        {
            get { return _WorldId; }
            set { _WorldId = value; WorldIdHasVal = true; }
        }
        public bool WorldIdSpecified
        {
            get { _ = WorldId; return WorldIdHasVal; }
        }
        /// <summary>
        /// FullData starts null, so an instance filled with only the identifiers reports
        /// FullDataSpecified false.
        /// </summary>
        public SMDFullUserData _FullData = default(SMDFullUserData);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public SMDFullUserData FullData
        {
            get { return _FullData; }
            set { _FullData = value; FullDataHasVal = true; }
        }
        public bool FullDataSpecified
        {
            // Assigning FullData = null raises FullDataHasVal but still yields false here, because
            // the null test fails first.
            get { return FullData != null && FullDataHasVal; }
        }
        private bool UserGuidHasVal = false;
        private bool TargetGuidHasVal = false;
        private bool WorldIdHasVal = false;
        private bool FullDataHasVal = false;
    
    }
}
