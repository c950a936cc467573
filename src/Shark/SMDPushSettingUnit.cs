/*
 * Holds a list of PushTags strings and one nested NoPushTimeUnit under protobuf-net tags 1 and 2.
 * NoPushTimeSpecified is true only after the setter has run with a non-null unit.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)1920)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDPushSettingUnit
	{
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.string")]
		public List<string> PushTags = new List<string>();

		public global::Shark.NoPushTimeUnit _NoPushTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public global::Shark.NoPushTimeUnit NoPushTime
		{
			get { return _NoPushTime; }
			set 
			{ 
				 _NoPushTime = value;
				 NoPushTimeHasVal = true;
			}
		}
		public bool NoPushTimeSpecified
		 {
			 get { return NoPushTime != null && NoPushTimeHasVal; }
		 }

		private bool NoPushTimeHasVal = false;
	}
}
