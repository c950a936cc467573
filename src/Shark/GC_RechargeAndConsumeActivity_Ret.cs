/*
 * Reply carrying one required int Type. The setter flags assignment, so TypeSpecified is true
 * after any write, even of 0.
 */
using ProtoBuf;
using System;

namespace Shark
{
	[MessageAttribute(895)]
	[ProtoContract()]
	public class GC_RechargeAndConsumeActivity_Ret
	{
		public int _Type;
		[ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get
			{
				return _Type;
			}
			set 
			{
				_Type = value;
				TypeHasVal = true;
			}
		}
		public bool TypeSpecified
		{
			get
			{
				var val = Type;
				return TypeHasVal;		
			}
		}
		private bool TypeHasVal = false;
	}
}
