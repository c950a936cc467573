/*
 * Protobuf message with an SMDComItem list in field 1, an SMDEquipItem list in field 2 and an
 * optional bool IsNoTip in field 3, the same field layout as GC_AddTmpItem under different member
 * names.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(59)]
	[ProtoContract()]
	public class GC_Add_ITEM
	{
		public GC_Add_ITEM(){}
		
		[ProtoMember(1, TypeName = @"Shark.SMDComItem")]
		public List<SMDComItem> m_lstComItem = new List<SMDComItem>();
		
		[ProtoMember(2, TypeName = @"Shark.SMDEquipItem")]
		public List<SMDEquipItem> m_lstEquip = new List<SMDEquipItem>();
		
		public bool _IsNoTip;
		[ProtoMember(3, IsRequired = false)]
		public bool IsNoTip
		{
			get { return _IsNoTip; }
			set { _IsNoTip = value; IsNoTipHasVal=true; }
		}
		public bool IsNoTipSpecified
		{
			get { var tmp = IsNoTip; return IsNoTipHasVal; }
		}
		private bool IsNoTipHasVal = false;
	}
}
