/*
 * Names one object to delete by a single required int, protobuf-net member 1, stored in a public
 * field and flagged present once the serverId setter runs.
 */
using ProtoBuf;

namespace Shark
{
    /// <summary>
    /// 删除NPC 
    /// </summary>
    [Message((ushort)19)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_DELETE_OBJ
	{
		public int _serverId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int serverId
        {
            get { return _serverId; }
            set { _serverId = value; serverIdHasVal = true; }
        }

        private bool serverIdHasVal = false;
        public bool serverIdSpecified { get { var val = serverId; return serverIdHasVal; } }
	}
}
