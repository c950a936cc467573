/*
 * Carries a position sync with an x, a z and an integer moving state as protobuf-net members 1 to
 * 3. Each sits behind a property that records in a private flag whether its setter ran, so the
 * Specified getter can report presence.
 */
using ProtoBuf;

namespace Shark
{
    /// <summary>
    /// 同步角色位置 
    /// </summary>
    [Message((ushort)20)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_SYNC_POS
	{
		public float _posX;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public float posX
        {
            get { return _posX; }
            set { _posX = value; posXHasVal = true; }
        }

        private bool posXHasVal = false;
        public bool posXSpecified { get { var val = posX; return posXHasVal; } }
		public float _posZ;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public float posZ
        {
            get { return _posZ; }
            set { _posZ = value; posZHasVal = true; }
        }

        private bool posZHasVal = false;
        public bool posZSpecified { get { var val = posZ; return posZHasVal; } }
		/// <summary>
		/// The moving state is an int rather than a bool, and the class puts no range on it.
		/// </summary>
		public int _ismoviong;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int ismoviong
        {
            get { return _ismoviong; }
            set { _ismoviong = value; ismoviongHasVal = true; }
        }

        private bool ismoviongHasVal = false;
        public bool ismoviongSpecified { get { var val = ismoviong; return ismoviongHasVal; } }
	}
}
