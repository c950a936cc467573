/*
 * Carries two required integers, Camp at tag 1 and ShenYuRankClass at tag 2, each with its own
 * private flag.
 */
namespace Shark
{
    [global::MessageAttribute(1646)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestShenYuRankData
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
        /// <summary>
        /// These flags are separate from the public backing fields, so assigning _Camp or
        /// _ShenYuRankClass directly leaves the matching Specified property false even though the
        /// value changes.
        /// </summary>
        private bool CampHasVal = false;
        private bool ShenYuRankClassHasVal = false;
    
    }
}
