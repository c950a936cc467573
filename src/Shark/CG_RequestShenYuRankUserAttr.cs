/*
 * Holds one required 64-bit UserGuid at tag 1.
 */
namespace Shark
{
    [global::MessageAttribute(1648)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestShenYuRankUserAttr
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
            // Reports whether UserGuid was ever assigned, not whether it is nonzero; a fresh
            // instance returns false, and UserGuid = 0 returns true.
            get { _ = UserGuid; return UserGuidHasVal; }
        }
        private bool UserGuidHasVal = false;
    
    }
}
