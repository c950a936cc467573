/*
 * Pairs an optional SMDKneadFaceFinalData object with an optional bool, each behind a property
 * whose setter raises a private has-value flag that the matching Specified property reads.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1142)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_SaveKneadFaceMeshData
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public SMDKneadFaceFinalData KneadFaceFinalData
		{
			get { return _KneadFaceFinalData; }
			set{ _KneadFaceFinalData = value; KneadFaceFinalDataHasVal = true;}
		}
		public bool KneadFaceFinalDataSpecified
		{
			// Needs both a non-null object and a prior set, so assigning null through the setter
			// still leaves this false.
			get { return KneadFaceFinalData != null && KneadFaceFinalDataHasVal; }
		}
		private bool KneadFaceFinalDataHasVal = false;
		public SMDKneadFaceFinalData _KneadFaceFinalData;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public bool IsChange
		{
			get { return _IsChange; }
			set{ _IsChange = value; IsChangeHasVal = true;}
		}
		public bool IsChangeSpecified
		{
			get { return IsChange != null && IsChangeHasVal; }
		}
		private bool IsChangeHasVal = false;
		public bool _IsChange;
	}
}
