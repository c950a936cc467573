/*
 * Holds a bool switch plus two strings named as start and end times, serialized by protobuf-net
 * under tags 1 to 3. Nothing here parses or checks the strings, so their format and whether start
 * comes before end are left to whoever reads them. Each setter flags assignment for its Specified
 * property.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)1921)]
	[global::ProtoBuf.ProtoContract()]
	public class NoPushTimeUnit
	{
		public bool _IsNoPushEnabled;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public bool IsNoPushEnabled
		{
			get { return _IsNoPushEnabled; }
			set 
			{ 
				 _IsNoPushEnabled = value;
				 IsNoPushEnabledHasVal = true;
			}
		}
		public bool IsNoPushEnabledSpecified
		 {
			 // Setting IsNoPushEnabled to false still counts as specified; only a value that was
			 // never set reads false.
			 get { var tmp = IsNoPushEnabled; return IsNoPushEnabledHasVal; }
		 }

		public string _NoPushStartTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string NoPushStartTime
		{
			get { return _NoPushStartTime; }
			set 
			{ 
				 _NoPushStartTime = value;
				 NoPushStartTimeHasVal = true;
			}
		}
		public bool NoPushStartTimeSpecified
		 {
			 // Both string Specified checks also require a non-null value, so a null start or end
			 // reads as unspecified.
			 get { return NoPushStartTime != null && NoPushStartTimeHasVal; }
		 }

		public string _NoPushEndTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public string NoPushEndTime
		{
			get { return _NoPushEndTime; }
			set 
			{ 
				 _NoPushEndTime = value;
				 NoPushEndTimeHasVal = true;
			}
		}
		public bool NoPushEndTimeSpecified
		 {
			 get { return NoPushEndTime != null && NoPushEndTimeHasVal; }
		 }

		private bool IsNoPushEnabledHasVal = false;
		private bool NoPushStartTimeHasVal = false;
		private bool NoPushEndTimeHasVal = false;
	}
}
