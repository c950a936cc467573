/*
 * Defines a sixteen-field protobuf message. Required fields 1 to 10 are a position (posX, posZ,
 * posY), a vertDir vector, speed, animId, isFaceTo and serverTime, and optional fields 11 to 16
 * are horDir and target vectors. Every field follows one pattern: a public backing field, a
 * private has-value flag that only the property setter raises, and a Specified property reporting
 * that flag. GC_FLYMOVE carries the first thirteen of these values under numbers one higher,
 * behind its serverid field, and has no target fields.
 */
using ProtoBuf;
namespace Shark
{
    [global::MessageAttribute(27)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_FLYMOVE
    {
        
        /// <summary>
        /// Because the flag is raised only in the setter, assigning _posX bypasses it and
        /// posXSpecified keeps reporting false; the same holds for every backing field below.
        /// </summary>
        public float _posX;
        private bool posXHasVal = false;
        /// <summary>
        /// A float is sent with protobuf wire type 5, a fixed 4 bytes, so field 1 gets key (1
        /// &lt;&lt; 3) | 5 = 13 and takes 5 bytes whatever its value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public float posX
        {
          get { return _posX; }
          set { _posX = value; posXHasVal = true; }
        }
        public bool posXSpecified {get { var __throw_away = posX; return posXHasVal; }}
        public float _posZ;
        private bool posZHasVal = false;
        /// <summary>
        /// Field numbers run X, Z, Y: posZ is field 2 and posY field 3, so a reader matching by
        /// number must not assume x-y-z order.
        /// </summary>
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
        /// <summary>
        /// vertDirX, vertDirY and vertDirZ keep X, Y, Z order as fields 4, 5 and 6, unlike the
        /// position fields above.
        /// </summary>
        public float _vertDirX;
        private bool vertDirXHasVal = false;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public float vertDirX
        {
          get { return _vertDirX; }
          set { _vertDirX = value; vertDirXHasVal = true; }
        }
        public bool vertDirXSpecified {get { var __throw_away = vertDirX; return vertDirXHasVal; }}
        public float _vertDirY;
        private bool vertDirYHasVal = false;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public float vertDirY
        {
          get { return _vertDirY; }
          set { _vertDirY = value; vertDirYHasVal = true; }
        }
        public bool vertDirYSpecified {get { var __throw_away = vertDirY; return vertDirYHasVal; }}
        public float _vertDirZ;
        private bool vertDirZHasVal = false;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public float vertDirZ
        {
          get { return _vertDirZ; }
          set { _vertDirZ = value; vertDirZHasVal = true; }
        }
        public bool vertDirZSpecified {get { var __throw_away = vertDirZ; return vertDirZHasVal; }}
        public float _speed;
        private bool speedHasVal = false;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public float speed
        {
          get { return _speed; }
          set { _speed = value; speedHasVal = true; }
        }
        public bool speedSpecified {get { var __throw_away = speed; return speedHasVal; }}
        /// <summary>
        /// animId is an int written as a varint; a negative value such as -1 is sign-extended and
        /// takes 10 bytes, while 0 to 127 take 1.
        /// </summary>
        public int _animId;
        private bool animIdHasVal = false;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int animId
        {
          get { return _animId; }
          set { _animId = value; animIdHasVal = true; }
        }
        public bool animIdSpecified {get { var __throw_away = animId; return animIdHasVal; }}
        /// <summary>
        /// isFaceTo goes out as a varint 0 or 1 under key (9 &lt;&lt; 3) | 0 = 72.
        /// </summary>
        public bool _isFaceTo;
        private bool isFaceToHasVal = false;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public bool isFaceTo
        {
          get { return _isFaceTo; }
          set { _isFaceTo = value; isFaceToHasVal = true; }
        }
        public bool isFaceToSpecified {get { var __throw_away = isFaceTo; return isFaceToHasVal; }}
        /// <summary>
        /// serverTime is a 64-bit varint under key 80; a value of 300 encodes as the two bytes 0xAC
        /// 0x02.
        /// </summary>
        public long _serverTime;
        private bool serverTimeHasVal = false;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public long serverTime
        {
          get { return _serverTime; }
          set { _serverTime = value; serverTimeHasVal = true; }
        }
        public bool serverTimeSpecified {get { var __throw_away = serverTime; return serverTimeHasVal; }}
        /// <summary>
        /// From field 11 on, the members are marked IsRequired = false; their Specified properties
        /// are how a caller tells an assigned 0 from one never set.
        /// </summary>
        public float _horDirX;
        private bool horDirXHasVal = false;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false)]
        public float horDirX
        {
          get { return _horDirX; }
          set { _horDirX = value; horDirXHasVal = true; }
        }
        public bool horDirXSpecified {get { var __throw_away = horDirX; return horDirXHasVal; }}
        public float _horDirY;
        private bool horDirYHasVal = false;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
        public float horDirY
        {
          get { return _horDirY; }
          set { _horDirY = value; horDirYHasVal = true; }
        }
        public bool horDirYSpecified {get { var __throw_away = horDirY; return horDirYHasVal; }}
        public float _horDirZ;
        private bool horDirZHasVal = false;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false)]
        public float horDirZ
        {
          get { return _horDirZ; }
          set { _horDirZ = value; horDirZHasVal = true; }
        }
        public bool horDirZSpecified {get { var __throw_away = horDirZ; return horDirZHasVal; }}
        /// <summary>
        /// The target coordinates keep X, Y, Z order as fields 14, 15 and 16 and have no
        /// counterpart in GC_FLYMOVE.
        /// </summary>
        public float _targetX;
        private bool targetXHasVal = false;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false)]
        public float targetX
        {
          get { return _targetX; }
          set { _targetX = value; targetXHasVal = true; }
        }
        public bool targetXSpecified {get { var __throw_away = targetX; return targetXHasVal; }}
        public float _targetY;
        private bool targetYHasVal = false;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false)]
        public float targetY
        {
          get { return _targetY; }
          set { _targetY = value; targetYHasVal = true; }
        }
        public bool targetYSpecified {get { var __throw_away = targetY; return targetYHasVal; }}
        public float _targetZ;
        private bool targetZHasVal = false;
        /// <summary>
        /// targetZ is field 16, the first number whose key no longer fits in one byte: (16 &lt;&lt;
        /// 3) | 5 = 133 encodes as 0x85 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false)]
        public float targetZ
        {
          get { return _targetZ; }
          set { _targetZ = value; targetZHasVal = true; }
        }
        public bool targetZSpecified {get { var __throw_away = targetZ; return targetZHasVal; }}
    }
}
