/*
 * Protobuf message of six required floats: a position (posX, posZ, posY) as fields 1 to 3 and a
 * face vector (faceX, faceZ, faceY) as fields 4 to 6. Each property setter raises a private flag
 * that its Specified property reports. GC_FLYSTOPMOVE holds the same six values as fields 2 to 7
 * after a serverid field.
 */
using ProtoBuf;
namespace Shark
{
    [global::MessageAttribute(28)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_FLYSTOPMOVE
    {
        
        /// <summary>
        /// Assigning _posX or any other backing field directly leaves its flag false, so the
        /// Specified property still reports the value as unset.
        /// </summary>
        public float _posX;
        private bool posXHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public float posX
        {
          get { return _posX; }
          set { _posX = value; posXHasVal = true; }
        }
        public bool posXSpecified {get { var __throw_away = posX; return posXHasVal; }}
        public float _posZ;
        private bool posZHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public float posZ
        {
          get { return _posZ; }
          set { _posZ = value; posZHasVal = true; }
        }
        public bool posZSpecified {get { var __throw_away = posZ; return posZHasVal; }}
        public float _posY;
        private bool posYHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public float posY
        {
          get { return _posY; }
          set { _posY = value; posYHasVal = true; }
        }
        public bool posYSpecified {get { var __throw_away = posY; return posYHasVal; }}
        public float _faceX;
        private bool faceXHasVal = false;
        /// <summary>
        /// Both vectors are numbered X, Z, Y: faceZ is field 5 and faceY field 6, mirroring posZ
        /// and posY.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public float faceX
        {
          get { return _faceX; }
          set { _faceX = value; faceXHasVal = true; }
        }
        public bool faceXSpecified {get { var __throw_away = faceX; return faceXHasVal; }}
        public float _faceZ;
        private bool faceZHasVal = false;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public float faceZ
        {
          get { return _faceZ; }
          set { _faceZ = value; faceZHasVal = true; }
        }
        public bool faceZSpecified {get { var __throw_away = faceZ; return faceZHasVal; }}
        public float _faceY;
        private bool faceYHasVal = false;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public float faceY
        {
          get { return _faceY; }
          set { _faceY = value; faceYHasVal = true; }
        }
        public bool faceYSpecified {get { var __throw_away = faceY; return faceYHasVal; }}
    }
}
