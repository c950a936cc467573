/*
 * Describes one impact by ImpactId, a long StartTime and Duration, an overlay count and a list of
 * int Attrs, under protobuf-net tags 1 to 5. Scalar setters record assignment in flags that the
 * Specified properties return. Start and duration are kept separately; nothing here derives an end
 * time from them or checks their sum for overflow.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)1917)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDImpactData
	{
		public int _ImpactId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ImpactId
		{
			get { return _ImpactId; }
			set 
			{ 
				 _ImpactId = value;
				 ImpactIdHasVal = true;
			}
		}
		public bool ImpactIdSpecified
		 {
			 get { var tmp = ImpactId; return ImpactIdHasVal; }
		 }

		public long _StartTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long StartTime
		{
			get { return _StartTime; }
			set 
			{ 
				 _StartTime = value;
				 StartTimeHasVal = true;
			}
		}
		public bool StartTimeSpecified
		 {
			 get { var tmp = StartTime; return StartTimeHasVal; }
		 }

		public long _Duration;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public long Duration
		{
			get { return _Duration; }
			set 
			{ 
				 _Duration = value;
				 DurationHasVal = true;
			}
		}
		public bool DurationSpecified
		 {
			 get { var tmp = Duration; return DurationHasVal; }
		 }

		/// <summary>
		/// Not bounded, so zero and negative counts are stored as given.
		/// </summary>
		public int _OverLayCount;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int OverLayCount
		{
			get { return _OverLayCount; }
			set 
			{ 
				 _OverLayCount = value;
				 OverLayCountHasVal = true;
			}
		}
		public bool OverLayCountSpecified
		 {
			 get { var tmp = OverLayCount; return OverLayCountHasVal; }
		 }

		private bool ImpactIdHasVal = false;
		private bool StartTimeHasVal = false;
		private bool DurationHasVal = false;
		private bool OverLayCountHasVal = false;
		/// <summary>
		/// Starts empty and keeps entries in the order added, duplicates included.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, TypeName = "Shark.int")]
		public List<int> Attrs = new List<int>();
	}
}
