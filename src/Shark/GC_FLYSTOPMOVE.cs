/*
 * Protobuf message of seven required fields: an int serverid as field 1, then a position (posX,
 * posZ, posY) and a face vector (faceX, faceZ, faceY) as float fields 2 to 7. These six floats are
 * CG_FLYSTOPMOVE's fields shifted up by one number. Each setter raises a private flag and each
 * Specified property reports it.
 */
using ProtoBuf;
namespace Shark
{
    [global::MessageAttribute(32)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_FLYSTOPMOVE
    {
        
        /// <summary>
        /// Assigning _serverid or another backing field directly skips the setter, so its Specified
        /// property keeps returning false.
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
        /// posX is field 2 here but field 1 in CG_FLYSTOPMOVE; its key is (2 &lt;&lt; 3) | 5 = 21.
        /// </summary>
        public float _posX;
        private bool posXHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public float posX
        {
          get { return _posX; }
          set { _posX = value; posXHasVal = true; }
        }
        public bool posXSpecified {get { var __throw_away = posX; return posXHasVal; }}
        public float _posZ;
        private bool posZHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public float posZ
        {
          get { return _posZ; }
          set { _posZ = value; posZHasVal = true; }
        }
        public bool posZSpecified {get { var __throw_away = posZ; return posZHasVal; }}
        public float _posY;
        private bool posYHasVal = false;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public float posY
        {
          get { return _posY; }
          set { _posY = value; posYHasVal = true; }
        }
        public bool posYSpecified {get { var __throw_away = posY; return posYHasVal; }}
        /// <summary>
        /// The face vector follows the same X, Z, Y order as the position: faceZ is field 6 and
        /// faceY field 7.
        /// </summary>
        public float _faceX;
        private bool faceXHasVal = false;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public float faceX
        {
          get { return _faceX; }
          set { _faceX = value; faceXHasVal = true; }
        }
        public bool faceXSpecified {get { var __throw_away = faceX; return faceXHasVal; }}
        public float _faceZ;
        private bool faceZHasVal = false;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public float faceZ
        {
          get { return _faceZ; }
          set { _faceZ = value; faceZHasVal = true; }
        }
        public bool faceZSpecified {get { var __throw_away = faceZ; return faceZHasVal; }}
        public float _faceY;
        private bool faceYHasVal = false;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public float faceY
        {
          get { return _faceY; }
          set { _faceY = value; faceYHasVal = true; }
        }
        public bool faceYSpecified {get { var __throw_away = faceY; return faceYHasVal; }}
    }
}
