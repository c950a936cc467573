/*
 * Packs a long character id, a room number, scene numbers, internal and external server addresses
 * and a port into a protobuf-net message laid out exactly as GL_CreateBattle_Ret. Field 1 is
 * required and fields 2 to 8 are optional. Each member keeps a private flag that only its setter
 * raises. The Specified properties report those flags, adding a null check for the two string
 * members.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)878)]
	[global::ProtoBuf.ProtoContract()]
	public  class GL_JoinBattle_Ret
	{
		public GL_JoinBattle_Ret() {}
		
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
			// Charguid is a long, so the answer rests on the flag alone: an assigned 0 reads true,
			// and a value never assigned reads false.
			get { object unused = this.Charguid; return CharguidHasVal; }
		}
		private bool RoomIdHasVal = false;
		public int _RoomId;
		/// <summary>
		/// RoomId through CopySceneId use numbers 2 to 5, the same numbers LG_JoinBattle gives
		/// them, though there they are required.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int RoomId
		{
			get { return _RoomId; }
			set { _RoomId = value; RoomIdHasVal = true; }
		}
		public bool RoomIdSpecified
		{
			get { object unused = this.RoomId; return RoomIdHasVal; }
		}
		private bool SceneClassIdHasVal = false;
		public int _SceneClassId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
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
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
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
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int CopySceneId
		{
			get { return _CopySceneId; }
			set { _CopySceneId = value; CopySceneIdHasVal = true; }
		}
		public bool CopySceneIdSpecified
		{
			get { object unused = this.CopySceneId; return CopySceneIdHasVal; }
		}
		private bool InternalServerIpHasVal = false;
		public string _InternalServerIp;
		/// <summary>
		/// InternalServerIp is field 6 here but field 8 in LG_JoinBattle, so values cannot be
		/// matched across the two messages by number alone.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public string InternalServerIp
		{
			get { return _InternalServerIp; }
			set { _InternalServerIp = value; InternalServerIpHasVal = true;}
		}
		public bool InternalServerIpSpecified
		{
			get { object unused = this.InternalServerIp; return (null!=InternalServerIp) && InternalServerIpHasVal; }
		}
		private bool ExternalServerIpHasVal = false;
		public string _ExternalServerIp;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public string ExternalServerIp
		{
			get { return _ExternalServerIp; }
			set { _ExternalServerIp = value; ExternalServerIpHasVal = true;}
		}
		public bool ExternalServerIpSpecified
		{
			// Both the flag and a non-null value are needed; a null assignment raises the flag but
			// this still gives false.
			get { object unused = this.ExternalServerIp; return (null!=ExternalServerIp) && ExternalServerIpHasVal; }
		}
		private bool portHasVal = false;
		public int _port;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false)]
		public int port
		{
			get { return _port; }
			set { _port = value; portHasVal = true; }
		}
		public bool portSpecified
		{
			get { object unused = this.port; return portHasVal; }
		}
	}
}
