/*
 * Carries a position sync for one object: an int id plus an x and a z, as required protobuf-net
 * members 1 to 3, each flagged present by its setter for the matching Specified getter.
 */
using ProtoBuf;

namespace Shark
{
    /// <summary>
    /// 同步角色位置 
    /// </summary>
    [Message((ushort)21)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_SYNC_POS
	{
		/// <summary>
		/// CG_SYNC_POS has no id and adds a moving state instead. The two classes share the names
		/// posX and posZ but not their numbers: 1 and 2 there, 2 and 3 here.
		/// </summary>
		public int _serverId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int serverId
        {
            get { return _serverId; }
            set { _serverId = value; serverIdHasVal = true; }
        }

        private bool serverIdHasVal = false;
        public bool serverIdSpecified { get { var val = serverId; return serverIdHasVal; } }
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
	}
}
