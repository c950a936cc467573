/*
 * Links a long Charguid to a nested NoPushTimeUnit message under protobuf-net tags 1 and 2. Its
 * setters flag assignment for the Specified properties.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)1922)]
	[global::ProtoBuf.ProtoContract()]
	public class NoPushTimeChar
	{
		public long _Charguid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Charguid
		{
			get { return _Charguid; }
			set 
			{ 
				 _Charguid = value;
				 CharguidHasVal = true;
			}
		}
		public bool CharguidSpecified
		 {
			 get { var tmp = Charguid; return CharguidHasVal; }
		 }

		/// <summary>
		/// Stores the reference to the unit as given, so later changes to that NoPushTimeUnit
		/// object show through here.
		/// </summary>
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
			 // False for a null unit, even after the setter has run with null.
			 get { return NoPushTime != null && NoPushTimeHasVal; }
		 }

		private bool CharguidHasVal = false;
		private bool NoPushTimeHasVal = false;
	}
}
