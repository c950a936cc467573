/*
 * Holds a protobuf-net message of eight fields, every one marked required: a long character id, an
 * int result, three scene numbers, a server address, a port and a world number. Each setter stores
 * its value and raises a private flag that is never lowered. Each Specified property reports that
 * flag, and ServerIp also needs a non-null value. Fields 1 and 3 to 5 use the same numbers and
 * names as in GL_CreateBattle_Ret.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)874)]
	[global::ProtoBuf.ProtoContract()]
	public  class LG_ApplyMultiMatch_Ret
	{
		public LG_ApplyMultiMatch_Ret() {}
		
		private bool CharguidHasVal = false;
		public long _Charguid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Charguid
		{
			get { return _Charguid; }
			set { _Charguid = value; CharguidHasVal = true; }
		}
		public bool CharguidSpecified
		{
			get { object unused = this.Charguid; return CharguidHasVal; }
		}
		private bool ResultHasVal = false;
		public int _Result;
		/// <summary>
		/// Result is a plain int with no range checked here; the flag tells only whether it was
		/// assigned, so an explicit 0 and a default 0 differ through ResultSpecified.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Result
		{
			get { return _Result; }
			set { _Result = value; ResultHasVal = true; }
		}
		public bool ResultSpecified
		{
			get { object unused = this.Result; return ResultHasVal; }
		}
		private bool SceneClassIdHasVal = false;
		public int _SceneClassId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int SceneClassId
		{
			get { return _SceneClassId; }
			set { _SceneClassId = value; SceneClassIdHasVal = true; }
		}
		public bool SceneClassIdSpecified
		{
			get { object unused = this.SceneClassId; return SceneClassIdHasVal; }
		}
		private bool SceneInstIdHasVal = false;
		public int _SceneInstId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int SceneInstId
		{
			get { return _SceneInstId; }
			set { _SceneInstId = value; SceneInstIdHasVal = true; }
		}
		public bool SceneInstIdSpecified
		{
			get { object unused = this.SceneInstId; return SceneInstIdHasVal; }
		}
		private bool CopySceneIdHasVal = false;
		public int _CopySceneId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int CopySceneId
		{
			get { return _CopySceneId; }
			set { _CopySceneId = value; CopySceneIdHasVal = true; }
		}
		public bool CopySceneIdSpecified
		{
			get { object unused = this.CopySceneId; return CopySceneIdHasVal; }
		}
		private bool ServerIpHasVal = false;
		public string _ServerIp;
		/// <summary>
		/// Marked required, yet the property accepts null; ServerIpSpecified then returns false
		/// although ServerIpHasVal is true.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public string ServerIp
		{
			get { return _ServerIp; }
			set { _ServerIp = value; ServerIpHasVal = true;}
		}
		public bool ServerIpSpecified
		{
			get { object unused = this.ServerIp; return (null!=ServerIp) && ServerIpHasVal; }
		}
		private bool portHasVal = false;
		public int _port;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int port
		{
			get { return _port; }
			set { _port = value; portHasVal = true; }
		}
		public bool portSpecified
		{
			get { object unused = this.port; return portHasVal; }
		}
		private bool WorldIdHasVal = false;
		public int _WorldId;
		/// <summary>
		/// Field 8 is the last number used; WorldId, like port, is stored without any check on its
		/// value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = true)]
		public int WorldId
		{
			get { return _WorldId; }
			set { _WorldId = value; WorldIdHasVal = true; }
		}
		public bool WorldIdSpecified
		{
			get { object unused = this.WorldId; return WorldIdHasVal; }
		}
	}
}
