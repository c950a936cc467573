/*
 * Carries a protobuf-net message with a long character id and optional session text, full user
 * data, server id, name and addresses, a port and a long combat power. Field 1 is the only member
 * marked required; the other eight may be left unassigned. Each setter stores its value and raises
 * a private flag. The matching Specified property turns that flag into one answer, adding a null
 * check for reference types.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)872)]
	[global::ProtoBuf.ProtoContract()]
	public  class GL_ApplyMultiMatch
	{
		/// <summary>
		/// Parameterless constructor that protobuf-net uses to create an instance before filling
		/// it.
		/// </summary>
		public GL_ApplyMultiMatch() {}
		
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
			// A long has no null, so any assigned Charguid, 0 included, reports specified; only an
			// untouched instance reports false.
			get { object unused = this.Charguid; return CharguidHasVal; }
		}
		private bool SessionHasVal = false;
		public string _Session;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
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
		public SMDFullUserData _Fulldata;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public SMDFullUserData Fulldata
		{
			get { return _Fulldata; }
			set { _Fulldata = value; FulldataHasVal = true;}
		}
		public bool FulldataSpecified
		{
			// Fulldata = null raises the flag but this still returns false, and writing _Fulldata
			// directly leaves it false too.
			get { object unused = this.Fulldata; return (null!=Fulldata) && FulldataHasVal; }
		}
		private bool ServerIdHasVal = false;
		public string _ServerId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public string ServerId
		{
			get { return _ServerId; }
			set { _ServerId = value; ServerIdHasVal = true;}
		}
		public bool ServerIdSpecified
		{
			get { object unused = this.ServerId; return (null!=ServerId) && ServerIdHasVal; }
		}
		private bool ServerIpHasVal = false;
		public string _ServerIp;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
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
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public int port
		{
			get { return _port; }
			set { _port = value; portHasVal = true; }
		}
		public bool portSpecified
		{
			get { object unused = this.port; return portHasVal; }
		}
    		private bool InternalServerIpHasVal = false;
		public string _InternalServerIp;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public string InternalServerIp
		{
			get { return _InternalServerIp; }
			set { _InternalServerIp = value; InternalServerIpHasVal = true;}
		}
		public bool InternalServerIpSpecified
		{
			get { object unused = this.InternalServerIp; return (null!=InternalServerIp) && InternalServerIpHasVal; }
		}
		private bool CombatPowerHasVal = false;
		public long _CombatPower;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false)]
		public long CombatPower
		{
			get { return _CombatPower; }
			set { _CombatPower = value; CombatPowerHasVal = true; }
		}
		public bool CombatPowerSpecified
		{
			get { object unused = this.CombatPower; return CombatPowerHasVal; }
		}
		private bool ServerNameHasVal = false;
		public string _ServerName;
		/// <summary>
		/// Field 9 is the highest number used here; a new member needs a number outside 1 to 9 to
		/// keep older payloads readable.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false)]
		public string ServerName
		{
			get { return _ServerName; }
			set { _ServerName = value; ServerNameHasVal = true;}
		}
		public bool ServerNameSpecified
		{
			get { object unused = this.ServerName; return (null!=ServerName) && ServerNameHasVal; }
		}
	}
}
