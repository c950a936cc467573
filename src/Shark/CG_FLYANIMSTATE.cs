/*
 * Holds one required int, animId, as protobuf field 1; setting it through the property marks
 * animIdSpecified true, while writing _animId directly does not.
 */
using ProtoBuf;
namespace Shark
{
    [global::MessageAttribute(29)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_FLYANIMSTATE
    {
        
        public int _animId;
        private bool animIdHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int animId
        {
          get { return _animId; }
          set { _animId = value; animIdHasVal = true; }
        }
        public bool animIdSpecified {get { var __throw_away = animId; return animIdHasVal; }}
    }
}
