/*
 * Carries one required long, MemberGuid, at tag 1. Its setter raises the flag that
 * MemberGuidSpecified returns, so assigning 0 still counts as specified.
 */
namespace Shark
{
    /// <summary>
    /// 成员催促队长
    /// </summary>
    [Message(624)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_MemberUrgeTeamLeader
    {
        #region Generated Properties

        /// <summary>
        /// SameSceneUserInfo.Guid is also long, so the two can be compared without conversion.
        /// </summary>
        public long _MemberGuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long MemberGuid
        {
            get { return _MemberGuid; }
            set
            {
                _MemberGuid = value;
                MemberGuidHasVal = true;
            }
        }
        public bool MemberGuidSpecified
        {
            get { return MemberGuidHasVal; }
        }
        private bool MemberGuidHasVal = false;
        
        #endregion
    }
}
