/*
 * Holds a protobuf-net message of nine fields. A long character id, a room number and three scene
 * numbers are all marked required. Optional session text, full user data, an internal server
 * address and a server name follow. Every member stores its value through a setter that raises a
 * private flag. Its Specified property reports that flag and needs a non-null value for the string
 * and user-data members.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)877)]
	[global::ProtoBuf.ProtoContract()]
	public  class LG_JoinBattle
	{
		public LG_JoinBattle() {}
		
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
		private bool RoomIdHasVal = false;
		public int _RoomId;
		/// <summary>
		/// RoomId is required here but optional at the same number 2 in LG_CreateBattle and
		/// GL_JoinBattle_Ret.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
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
		/// <summary>
		/// CopySceneId at number 5 closes the required block; every member numbered 6 to 9 is
		/// optional.
		/// </summary>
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
		private bool SessionHasVal = false;
		public string _Session;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public string Session
		{
			get { return _Session; }
			set { _Session = value; SessionHasVal = true;}
		}
		public bool SessionSpecified
		{
			get { object unused = this.Session; return (null!=Session) && SessionHasVal; }
		}
		private bool FulldataHasVal = false;
		/// <summary>
		/// Direct writes to _Fulldata bypass the setter, so FulldataSpecified stays false even when
		/// the field holds an object.
		/// </summary>
		public SMDFullUserData _Fulldata;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public SMDFullUserData Fulldata
		{
			get { return _Fulldata; }
			set { _Fulldata = value; FulldataHasVal = true;}
		}
		public bool FulldataSpecified
		{
			get { object unused = this.Fulldata; return (null!=Fulldata) && FulldataHasVal; }
		}
		private bool InternalServerIpHasVal = false;
		public string _InternalServerIp;
		/// <summary>
		/// InternalServerIp is number 8 here but 6 in GL_JoinBattle_Ret and 7 in
		/// GL_ApplyMultiMatch, so copying between them must go by name.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false)]
		public string InternalServerIp
		{
			get { return _InternalServerIp; }
			set { _InternalServerIp = value; InternalServerIpHasVal = true;}
		}
		public bool InternalServerIpSpecified
		{
			get { object unused = this.InternalServerIp; return (null!=InternalServerIp) && InternalServerIpHasVal; }
		}
		private bool ServerNameHasVal = false;
		public string _ServerName;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false)]
		public string ServerName
		{
			get { return _ServerName; }
			set { _ServerName = value; ServerNameHasVal = true;}
		}
		/// <summary>
		/// ServerName keeps number 9 as in GL_ApplyMultiMatch; a null assignment raises the flag
		/// but this still returns false.
		/// </summary>
		public bool ServerNameSpecified
		{
			get { object unused = this.ServerName; return (null!=ServerName) && ServerNameHasVal; }
		}
	}
}
