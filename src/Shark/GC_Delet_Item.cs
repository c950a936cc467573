/*
 * Protobuf message carrying a required 64-bit m_nItemGuid in field 1 and a required int
 * m_nItemCount in field 2. Each Specified property returns false until its setter has run, whether
 * called directly or by protobuf-net while decoding.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(61)]
	[ProtoContract()]
	public class GC_Delet_ITEM
	{
		public GC_Delet_ITEM(){}
		
		public long _m_nItemGuid;
		[ProtoMember(1, IsRequired = true)]
		public long m_nItemGuid
		{
			get { return _m_nItemGuid; }
			set { _m_nItemGuid = value; m_nItemGuidHasVal=true; }
		}
		public bool m_nItemGuidSpecified
		{
			get { var tmp = m_nItemGuid; return m_nItemGuidHasVal; }
		}
		private bool m_nItemGuidHasVal = false;
		
		public int _m_nItemCount;
		[ProtoMember(2, IsRequired = true)]
		public int m_nItemCount
		{
			get { return _m_nItemCount; }
			set { _m_nItemCount = value; m_nItemCountHasVal=true; }
		}
		public bool m_nItemCountSpecified
		{
			get { var tmp = m_nItemCount; return m_nItemCountHasVal; }
		}
		private bool m_nItemCountHasVal = false;
	}
}
