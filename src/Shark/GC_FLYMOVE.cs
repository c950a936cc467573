/*
 * Defines a fourteen-field protobuf message. Required fields 1 to 11 are an int serverid, a
 * position (posx, posz, posy), a vertDir vector, speed, animId, isFaceTo and serverTime, and
 * optional fields 12 to 14 are a horDir vector. Each field keeps a public backing field, a private
 * has-value flag raised only by the setter, and a Specified property reporting that flag. Apart
 * from serverid, the fields match CG_FLYMOVE's first thirteen with numbers one higher, so bytes
 * written for one type do not decode into the same values as the other.
 */
using ProtoBuf;
namespace Shark
{
    [global::MessageAttribute(31)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_FLYMOVE
    {
        
        /// <summary>
        /// serverid occupies field 1 here, pushing every value shared with CG_FLYMOVE up one: posx
        /// is field 2 where posX is field 1.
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
        /// <summary>
        /// Position members are spelled posx, posz, posy in lower case, unlike posX, posZ, posY in
        /// CG_FLYMOVE and GC_FLYSTOPMOVE.
        /// </summary>
        public float _posx;
        private bool posxHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public float posx
        {
          get { return _posx; }
          set { _posx = value; posxHasVal = true; }
        }
        public bool posxSpecified {get { var __throw_away = posx; return posxHasVal; }}
        public float _posz;
        private bool poszHasVal = false;
        /// <summary>
        /// Field order is x, z, y: posz is field 3 and posy field 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public float posz
        {
          get { return _posz; }
          set { _posz = value; poszHasVal = true; }
        }
        public bool poszSpecified {get { var __throw_away = posz; return poszHasVal; }}
        public float _posy;
        private bool posyHasVal = false;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public float posy
        {
          get { return _posy; }
          set { _posy = value; posyHasVal = true; }
        }
        public bool posySpecified {get { var __throw_away = posy; return posyHasVal; }}
        /// <summary>
        /// Assigning a backing field such as _vertDirX directly skips its flag, so
        /// vertDirXSpecified stays false; the same holds for every member.
        /// </summary>
        public float _vertDirX;
        private bool vertDirXHasVal = false;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public float vertDirX
        {
          get { return _vertDirX; }
          set { _vertDirX = value; vertDirXHasVal = true; }
        }
        public bool vertDirXSpecified {get { var __throw_away = vertDirX; return vertDirXHasVal; }}
        public float _vertDirY;
        private bool vertDirYHasVal = false;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public float vertDirY
        {
          get { return _vertDirY; }
          set { _vertDirY = value; vertDirYHasVal = true; }
        }
        public bool vertDirYSpecified {get { var __throw_away = vertDirY; return vertDirYHasVal; }}
        public float _vertDirZ;
        private bool vertDirZHasVal = false;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public float vertDirZ
        {
          get { return _vertDirZ; }
          set { _vertDirZ = value; vertDirZHasVal = true; }
        }
        public bool vertDirZSpecified {get { var __throw_away = vertDirZ; return vertDirZHasVal; }}
        /// <summary>
        /// speed, like every float here, is 4 fixed bytes after its key, so 0 and 1e6 cost the
        /// same.
        /// </summary>
        public float _speed;
        private bool speedHasVal = false;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public float speed
        {
          get { return _speed; }
          set { _speed = value; speedHasVal = true; }
        }
        public bool speedSpecified {get { var __throw_away = speed; return speedHasVal; }}
        /// <summary>
        /// animId is a varint int under key (9 &lt;&lt; 3) | 0 = 72; a negative id takes 10 bytes.
        /// </summary>
        public int _animId;
        private bool animIdHasVal = false;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int animId
        {
          get { return _animId; }
          set { _animId = value; animIdHasVal = true; }
        }
        public bool animIdSpecified {get { var __throw_away = animId; return animIdHasVal; }}
        public bool _isFaceTo;
        private bool isFaceToHasVal = false;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public bool isFaceTo
        {
          get { return _isFaceTo; }
          set { _isFaceTo = value; isFaceToHasVal = true; }
        }
        public bool isFaceToSpecified {get { var __throw_away = isFaceTo; return isFaceToHasVal; }}
        /// <summary>
        /// serverTime is field 11 here, so its key is (11 &lt;&lt; 3) | 0 = 88 rather than the 80
        /// it has in CG_FLYMOVE.
        /// </summary>
        public long _serverTime;
        private bool serverTimeHasVal = false;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
        public long serverTime
        {
          get { return _serverTime; }
          set { _serverTime = value; serverTimeHasVal = true; }
        }
        public bool serverTimeSpecified {get { var __throw_away = serverTime; return serverTimeHasVal; }}
        /// <summary>
        /// The horDir fields 12 to 14 are the only ones marked not required; a float under field 14
        /// has key (14 &lt;&lt; 3) | 5 = 117, still one byte.
        /// </summary>
        public float _horDirX;
        private bool horDirXHasVal = false;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
        public float horDirX
        {
          get { return _horDirX; }
          set { _horDirX = value; horDirXHasVal = true; }
        }
        public bool horDirXSpecified {get { var __throw_away = horDirX; return horDirXHasVal; }}
        public float _horDirY;
        private bool horDirYHasVal = false;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false)]
        public float horDirY
        {
          get { return _horDirY; }
          set { _horDirY = value; horDirYHasVal = true; }
        }
        public bool horDirYSpecified {get { var __throw_away = horDirY; return horDirYHasVal; }}
        public float _horDirZ;
        private bool horDirZHasVal = false;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false)]
        public float horDirZ
        {
          get { return _horDirZ; }
          set { _horDirZ = value; horDirZHasVal = true; }
        }
        public bool horDirZSpecified {get { var __throw_away = horDirZ; return horDirZHasVal; }}
    }
}
