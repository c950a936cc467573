/*
 * Carries an instant relocation notice for one object. Members 1 to 4 are required: the id, a
 * target x and z, and a facing-change int. Members 5 to 7 are optional: an animation id, an angle
 * and a camera-reset flag. Every value uses the property-and-flag pattern, so Specified reports
 * whether the setter ran, not whether the value is nonzero.
 */
using ProtoBuf;

namespace Shark
{
    /// <summary>
    /// 瞬移通知 
    /// </summary>
    [Message((ushort)25)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_TELEMOVE
	{
		public int _objId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int objId
        {
            get { return _objId; }
            set { _objId = value; objIdHasVal = true; }
        }

        private bool objIdHasVal = false;
        public bool objIdSpecified { get { var val = objId; return objIdHasVal; } }
		public float _targetPosX;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public float targetPosX
        {
            get { return _targetPosX; }
            set { _targetPosX = value; targetPosXHasVal = true; }
        }

        private bool targetPosXHasVal = false;
        public bool targetPosXSpecified { get { var val = targetPosX; return targetPosXHasVal; } }
		public float _targetPosZ;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public float targetPosZ
        {
            get { return _targetPosZ; }
            set { _targetPosZ = value; targetPosZHasVal = true; }
        }

        private bool targetPosZHasVal = false;
        public bool targetPosZSpecified { get { var val = targetPosZ; return targetPosZHasVal; } }
		/// <summary>
		/// needChangeFaceto is an int, not a bool, and the class gives its values no range.
		/// </summary>
		public int _needChangeFaceto;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int needChangeFaceto
        {
            get { return _needChangeFaceto; }
            set { _needChangeFaceto = value; needChangeFacetoHasVal = true; }
        }

        private bool needChangeFacetoHasVal = false;
        public bool needChangeFacetoSpecified { get { var val = needChangeFaceto; return needChangeFacetoHasVal; } }
		public int _animaId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int animaId
        {
            get { return _animaId; }
            set { _animaId = value; animaIdHasVal = true; }
        }

        private bool animaIdHasVal = false;
        public bool animaIdSpecified { get { var val = animaId; return animaIdHasVal; } }
		/// <summary>
		/// angle is optional; when unset it reads 0 and angleSpecified is false, so a receiver
		/// needs the flag to tell a real 0 angle from none.
		/// </summary>
		public float _angle;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public float angle
        {
            get { return _angle; }
            set { _angle = value; angleHasVal = true; }
        }

        private bool angleHasVal = false;
        public bool angleSpecified { get { var val = angle; return angleHasVal; } }
		public bool _resetCamera;
		/// <summary>
		/// resetCamera defaults to false when absent, the same value as an explicit false, so only
		/// resetCameraSpecified separates the two.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public bool resetCamera
        {
            get { return _resetCamera; }
            set { _resetCamera = value; resetCameraHasVal = true; }
        }

        private bool resetCameraHasVal = false;
        public bool resetCameraSpecified { get { var val = resetCamera; return resetCameraHasVal; } }
	}
}
