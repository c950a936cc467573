/*
 * Reply numbered 1494 carrying a required SMDFullUserData as field 1 and an optional long
 * MyCharGuid as field 2, the same guid name that the request numbered 1493 uses.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1494)]
[global::ProtoBuf.ProtoContract()]
public class LGC_RetZhanJiaCharDetail
	{
		public   SMDFullUserData _CharData;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public SMDFullUserData CharData
		{
			get { return _CharData; }
			set { _CharData = value; CharDataHasVal = true;}
		}
		/// <summary>
		/// False until CharData is set through the property to a non-null object.
		/// </summary>
		public bool CharDataSpecified { get { bool _x = CharData != null; return _x && CharDataHasVal; } }
		private   bool CharDataHasVal = false;
		public   long _MyCharGuid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public long MyCharGuid
		{
			get { return _MyCharGuid; }
			set { _MyCharGuid = value; MyCharGuidHasVal = true;}
		}
		public bool MyCharGuidSpecified { get { bool _x = MyCharGuid != null; return _x && MyCharGuidHasVal; } }
		private   bool MyCharGuidHasVal = false;
}
}
