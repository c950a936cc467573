/*
 * Request carrying a single required Index. Its setter marks IndexHasVal, so IndexSpecified turns
 * true after any assignment, including 0.
 */
using ProtoBuf;
using System;

namespace Shark
{
	[MessageAttribute(905)]
	[ProtoContract()]
	public class CG_XianShiQiangGou_Ask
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
		private bool IndexHasVal = false;
	}
}
