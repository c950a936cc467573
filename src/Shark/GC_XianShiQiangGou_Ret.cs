/*
 * Reply with a required Index and two int lists, ItemIdList and ItemCountList, both created empty.
 * Only Index has a flag and a Specified getter; the lists need none.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Shark
{
	[MessageAttribute(904)]
	[ProtoContract()]
	public class GC_XianShiQiangGou_Ret
	{
		public int _Index;
		[ProtoMember(1, IsRequired = true)]
		public int Index
		{
			get
			{
				return _Index;
			}
			set 
			{
				_Index = value;
				IndexHasVal = true;
			}
		}
		public bool IndexSpecified
		{
			get
			{
				var val = Index;
				return IndexHasVal;		
			}
		}
		[ProtoMember(2, TypeName = "Shark.int")]
		public List<int> ItemIdList = new List<int>();
		[ProtoMember(3, TypeName = "Shark.int")]
		public List<int> ItemCountList = new List<int>();
		private bool IndexHasVal = false;
	}
}
