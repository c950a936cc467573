/*
 * Holds one flight-state message as protobuf-net data: a flag, a position, a facing vector, a
 * target height and an optional stop flag, numbered 1 to 9 on the wire. Each value sits in a
 * public underscore field behind a property whose setter also raises a private presence flag. The
 * matching Specified getter reports that flag, so protobuf-net can tell a value that was set from
 * one left at its default. Set values through the properties, because writing the underscore
 * fields directly leaves them marked as absent.
 */
using ProtoBuf;

namespace Shark
{
    /// <summary>
    /// C->G飞行状态 
    /// </summary>
    [Message((ushort)26)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_FLYSTATE
	{
		public bool _isFly;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public bool isFly
        {
            get { return _isFly; }
            // Any assignment, even false, marks the member as present, and nothing in this class
            // clears the flag again.
            set { _isFly = value; isFlyHasVal = true; }
        }

        private bool isFlyHasVal = false;
        /// <summary>
        /// Reports presence only. If the setter never ran, isFly reads false and isFlySpecified is
        /// also false, which is how an unset value differs from an explicit false.
        /// </summary>
        public bool isFlySpecified { get { var val = isFly; return isFlyHasVal; } }
		public float _posX;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public float posX
        {
            get { return _posX; }
            set { _posX = value; posXHasVal = true; }
        }

        private bool posXHasVal = false;
        public bool posXSpecified { get { var val = posX; return posXHasVal; } }
		public float _posZ;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public float posZ
        {
            get { return _posZ; }
            set { _posZ = value; posZHasVal = true; }
        }

        private bool posZHasVal = false;
        public bool posZSpecified { get { var val = posZ; return posZHasVal; } }
		public float _posY;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public float posY
        {
            get { return _posY; }
            set { _posY = value; posYHasVal = true; }
        }

        private bool posYHasVal = false;
        public bool posYSpecified { get { var val = posY; return posYHasVal; } }
		public float _faceX;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public float faceX
        {
            get { return _faceX; }
            set { _faceX = value; faceXHasVal = true; }
        }

        private bool faceXHasVal = false;
        public bool faceXSpecified { get { var val = faceX; return faceXHasVal; } }
		public float _faceZ;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public float faceZ
        {
            get { return _faceZ; }
            set { _faceZ = value; faceZHasVal = true; }
        }

        private bool faceZHasVal = false;
        public bool faceZSpecified { get { var val = faceZ; return faceZHasVal; } }
		public float _faceY;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public float faceY
        {
            get { return _faceY; }
            set { _faceY = value; faceYHasVal = true; }
        }

        private bool faceYHasVal = false;
        public bool faceYSpecified { get { var val = faceY; return faceYHasVal; } }
		public float _targetY;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true)]
		public float targetY
        {
            get { return _targetY; }
            set { _targetY = value; targetYHasVal = true; }
        }

        private bool targetYHasVal = false;
        public bool targetYSpecified { get { var val = targetY; return targetYHasVal; } }
		public bool _isDownStop;
		/// <summary>
		/// Member 9 is the only member of this message not marked required, so it may be absent;
		/// isDownStop then reads as false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false)]
		public bool isDownStop
        {
            get { return _isDownStop; }
            set { _isDownStop = value; isDownStopHasVal = true; }
        }

        private bool isDownStopHasVal = false;
        public bool isDownStopSpecified { get { var val = isDownStop; return isDownStopHasVal; } }
	}
}
