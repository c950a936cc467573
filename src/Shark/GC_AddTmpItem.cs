/*
 * Protobuf message carrying a list of SMDComItem in field 1, a list of SMDEquipItem in field 2 and
 * an optional bool IsNoTip in field 3.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(52)]
	[ProtoContract()]
	public class GC_AddTmpItem
	{
		public GC_AddTmpItem(){}
		
		/// <summary>
		/// Both lists start empty rather than null, so readers can iterate them at once;
		/// protobuf-net adds decoded entries to the existing list.
		/// </summary>
		[ProtoMember(1, TypeName = @"Shark.SMDComItem")]
		public List<SMDComItem> ComTmpBagItemList = new List<SMDComItem>();
		
		[ProtoMember(2, TypeName = @"Shark.SMDEquipItem")]
		public List<SMDEquipItem> EquipTmpBagItemList = new List<SMDEquipItem>();
		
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
