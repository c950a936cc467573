/*
 * Protobuf message pairing a required int serverid (field 1) with a required int animId (field 2);
 * it holds CG_FLYANIMSTATE's single value one field number higher.
 */
using ProtoBuf;
namespace Shark
{
    [global::MessageAttribute(33)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_FLYANIMSTATE
    {
        
        /// <summary>
        /// Writing _serverid or _animId directly leaves the matching Specified property false;
        /// assign through the property to mark it set.
        /// </summary>
        public int _serverid;
        private bool serveridHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int serverid
        {
          get { return _serverid; }
          set { _serverid = value; serveridHasVal = true; }
        }
        public bool serveridSpecified {get { var __throw_away = serverid; return serveridHasVal; }}
        public int _animId;
        private bool animIdHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int animId
        {
          get { return _animId; }
          set { _animId = value; animIdHasVal = true; }
        }
        public bool animIdSpecified {get { var __throw_away = animId; return animIdHasVal; }}
    }
}
