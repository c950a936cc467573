/*
 * Protobuf message of eight required fields: int serverid, bool isFly, a position (posX, posZ,
 * posY) and a face vector (faceX, faceZ, faceY). Each property setter raises a private flag that
 * its Specified property reports, so a value counts as set only once assigned through the
 * property. The six floats match GC_FLYSTOPMOVE's but sit one field number higher because isFly
 * takes field 2.
 */
using ProtoBuf;
namespace Shark
{
    [global::MessageAttribute(30)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_FLYSTATE
    {
        
        /// <summary>
        /// Assigning _serverid or any other backing field directly leaves its flag false.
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
        /// isFly is a bool sent as varint 0 or 1 under key (2 &lt;&lt; 3) | 0 = 16; isFlySpecified
        /// separates an explicit false from a never-set one.
        /// </summary>
        public bool _isFly;
        private bool isFlyHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool isFly
        {
          get { return _isFly; }
          set { _isFly = value; isFlyHasVal = true; }
        }
        public bool isFlySpecified {get { var __throw_away = isFly; return isFlyHasVal; }}
        /// <summary>
        /// posX is field 3 with key (3 &lt;&lt; 3) | 5 = 29, followed by 4 fixed bytes.
        /// </summary>
        public float _posX;
        private bool posXHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public float posX
        {
          get { return _posX; }
          set { _posX = value; posXHasVal = true; }
        }
        public bool posXSpecified {get { var __throw_away = posX; return posXHasVal; }}
        /// <summary>
        /// As elsewhere the order is X, Z, Y: posZ is field 4 and posY field 5, and the face vector
        /// repeats that as fields 6, 7 and 8.
        /// </summary>
        public float _posZ;
        private bool posZHasVal = false;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public float posZ
        {
          get { return _posZ; }
          set { _posZ = value; posZHasVal = true; }
        }
        public bool posZSpecified {get { var __throw_away = posZ; return posZHasVal; }}
        public float _posY;
        private bool posYHasVal = false;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public float posY
        {
          get { return _posY; }
          set { _posY = value; posYHasVal = true; }
        }
        public bool posYSpecified {get { var __throw_away = posY; return posYHasVal; }}
        public float _faceX;
        private bool faceXHasVal = false;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public float faceX
        {
          get { return _faceX; }
          set { _faceX = value; faceXHasVal = true; }
        }
        public bool faceXSpecified {get { var __throw_away = faceX; return faceXHasVal; }}
        public float _faceZ;
        private bool faceZHasVal = false;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public float faceZ
        {
          get { return _faceZ; }
          set { _faceZ = value; faceZHasVal = true; }
        }
        public bool faceZSpecified {get { var __throw_away = faceZ; return faceZHasVal; }}
        public float _faceY;
        private bool faceYHasVal = false;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public float faceY
        {
          get { return _faceY; }
          set { _faceY = value; faceYHasVal = true; }
        }
        public bool faceYSpecified {get { var __throw_away = faceY; return faceYHasVal; }}
    }
}
