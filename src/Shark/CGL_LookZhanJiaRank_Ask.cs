/*
 * Request numbered 1485 carrying a player guid, a server IP, a world name and an optional tick.
 * Each property setter stores the value in its public backing field and raises a private flag, and
 * the matching Specified property combines that flag with a null test.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1485)]
[global::ProtoBuf.ProtoContract()]
public class CGL_LookZhanJiaRank_Ask
	{
		/// <summary>
		/// Assigning this field directly leaves MyPlayerGuidHasVal false, so MyPlayerGuidSpecified
		/// keeps reporting no value.
		/// </summary>
		public   long _MyPlayerGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long MyPlayerGuid
		{
			get { return _MyPlayerGuid; }
			set { _MyPlayerGuid = value; MyPlayerGuidHasVal = true;}
		}
		public bool MyPlayerGuidSpecified { get { bool _x = MyPlayerGuid != null; return _x && MyPlayerGuidHasVal; } }
		private   bool MyPlayerGuidHasVal = false;
		public   string _ServerIp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string ServerIp
		{
			get { return _ServerIp; }
			set { _ServerIp = value; ServerIpHasVal = true;}
		}
		/// <summary>
		/// A string needs both tests: ServerIp = null through the setter raises the flag, yet
		/// Specified still returns false.
		/// </summary>
		public bool ServerIpSpecified { get { bool _x = ServerIp != null; return _x && ServerIpHasVal; } }
		private   bool ServerIpHasVal = false;
		public   long _TimeTick;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public long TimeTick
		{
			get { return _TimeTick; }
			set { _TimeTick = value; TimeTickHasVal = true;}
		}
		public bool TimeTickSpecified { get { bool _x = TimeTick != null; return _x && TimeTickHasVal; } }
		private   bool TimeTickHasVal = false;
		public   string _World;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public string World
		{
			get { return _World; }
			set { _World = value; WorldHasVal = true;}
		}
		public bool WorldSpecified { get { bool _x = World != null; return _x && WorldHasVal; } }
		private   bool WorldHasVal = false;
}
}
