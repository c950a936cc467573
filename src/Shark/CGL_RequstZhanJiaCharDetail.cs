/*
 * Request numbered 1493 naming a target character guid, a server IP and the sender's own character
 * guid, all three marked required, with the same set-flag and Specified pattern on each property.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1493)]
[global::ProtoBuf.ProtoContract()]
public class CGL_RequstZhanJiaCharDetail
	{
		public   long _TargetCharGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long TargetCharGuid
		{
			get { return _TargetCharGuid; }
			set { _TargetCharGuid = value; TargetCharGuidHasVal = true;}
		}
		/// <summary>
		/// Comparing a long with null is always true, so this returns exactly the flag: false until
		/// the setter runs, and true afterwards even for a value of 0.
		/// </summary>
		public bool TargetCharGuidSpecified { get { bool _x = TargetCharGuid != null; return _x && TargetCharGuidHasVal; } }
		private   bool TargetCharGuidHasVal = false;
		public   string _ServerIp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string ServerIp
		{
			get { return _ServerIp; }
			set { _ServerIp = value; ServerIpHasVal = true;}
		}
		public bool ServerIpSpecified { get { bool _x = ServerIp != null; return _x && ServerIpHasVal; } }
		private   bool ServerIpHasVal = false;
		public   long _MyCharGuid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public long MyCharGuid
		{
			get { return _MyCharGuid; }
			set { _MyCharGuid = value; MyCharGuidHasVal = true;}
		}
		public bool MyCharGuidSpecified { get { bool _x = MyCharGuid != null; return _x && MyCharGuidHasVal; } }
		private   bool MyCharGuidHasVal = false;
}
}
