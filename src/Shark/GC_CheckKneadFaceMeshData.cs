/*
 * Carries one optional SMDKneadFaceFinalData under protobuf field 1, with the same member shape
 * CG_SaveKneadFaceMeshData uses.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1144)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_CheckKneadFaceMeshData
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public SMDKneadFaceFinalData KneadFaceFinalData
		{
			get { return _KneadFaceFinalData; }
			set{ _KneadFaceFinalData = value; KneadFaceFinalDataHasVal = true;}
		}
		public bool KneadFaceFinalDataSpecified
		{
			// False for a null object even after the setter has run.
			get { return KneadFaceFinalData != null && KneadFaceFinalDataHasVal; }
		}
		private bool KneadFaceFinalDataHasVal = false;
		public SMDKneadFaceFinalData _KneadFaceFinalData;
	}
}
