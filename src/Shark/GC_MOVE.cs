/*
 * Carries a move notification for one object: an int id, a destination x and z, a current x and z,
 * and a stop range, as required protobuf-net members 1 to 6. Each value lives in a public
 * underscore field behind a property whose setter flags it present for the Specified getter.
 */
using ProtoBuf;

namespace Shark
{
    /// <summary>
    /// 移动通知 
    /// </summary>
    [Message((ushort)24)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_MOVE
	{
		public int _serverid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int serverid
        {
            get { return _serverid; }
            set { _serverid = value; serveridHasVal = true; }
        }

        private bool serveridHasVal = false;
        public bool serveridSpecified { get { var val = serverid; return serveridHasVal; } }
		/// <summary>
		/// The names match CG_MOVE but the types differ: posx and posz here are single floats,
		/// while in CG_MOVE they are lists.
		/// </summary>
		public float _posx;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public float posx
        {
            get { return _posx; }
            set { _posx = value; posxHasVal = true; }
        }

        private bool posxHasVal = false;
        public bool posxSpecified { get { var val = posx; return posxHasVal; } }
		public float _posz;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public float posz
        {
            get { return _posz; }
            set { _posz = value; poszHasVal = true; }
        }

        private bool poszHasVal = false;
        public bool poszSpecified { get { var val = posz; return poszHasVal; } }
		/// <summary>
		/// curx and curz are separate members from posx and posz, so the message holds two points
		/// at once, each coordinate flagged on its own.
		/// </summary>
		public float _curx;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public float curx
        {
            get { return _curx; }
            set { _curx = value; curxHasVal = true; }
        }

        private bool curxHasVal = false;
        public bool curxSpecified { get { var val = curx; return curxHasVal; } }
		public float _curz;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public float curz
        {
            get { return _curz; }
            set { _curz = value; curzHasVal = true; }
        }

        private bool curzHasVal = false;
        public bool curzSpecified { get { var val = curz; return curzHasVal; } }
		/// <summary>
		/// stoprange has the same name and float type as in CG_MOVE, and neither class limits its
		/// range.
		/// </summary>
		public float _stoprange;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public float stoprange
        {
            get { return _stoprange; }
            set { _stoprange = value; stoprangeHasVal = true; }
        }

        private bool stoprangeHasVal = false;
        public bool stoprangeSpecified { get { var val = stoprange; return stoprangeHasVal; } }
	}
}
