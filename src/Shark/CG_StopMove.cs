/*
 * Carries a stop-move request holding only an x and z position, protobuf-net members 1 and 2, each
 * setter flagging its value as present for the matching Specified getter.
 */
using ProtoBuf;

namespace Shark
{
    /// <summary>
    /// 停止移动请求 
    /// </summary>
    [Message((ushort)23)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_StopMove
	{
		public float _posx;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public float posx
        {
            get { return _posx; }
            set { _posx = value; posxHasVal = true; }
        }

        private bool posxHasVal = false;
        public bool posxSpecified { get { var val = posx; return posxHasVal; } }
		/// <summary>
		/// Both members are marked required, so set posz through its property as well as posx.
		/// </summary>
		public float _posz;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public float posz
        {
            get { return _posz; }
            set { _posz = value; poszHasVal = true; }
        }

        private bool poszHasVal = false;
        public bool poszSpecified { get { var val = posz; return poszHasVal; } }
	}
}
