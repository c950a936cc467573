/*
 * Defines message 1305 with optional ints Integral at field 1 and Category at field 3, plus a
 * repeated int list at field 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1305)]
	[global::ProtoBuf.ProtoContract]
	public class GC_AddDuoBaoIntegral
	{
		private bool IntegralHasVal = false;

		public int _Integral;

		private bool CategoryHasVal = false;

		public int _Category;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int Integral
		{
			get
			{
				return _Integral;
			}
			set
			{
				_Integral = value;
				IntegralHasVal = true;
			}
		}

		public bool IntegralSpecified
		{
			get
			{
				_ = Integral;
				return IntegralHasVal;
			}
		}

		/// <summary>
		/// The list starts empty rather than null, so callers can add to it directly; it has no
		/// set-flag, and an empty list puts no elements on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
		public List<int> FunIntegralCount = new List<int>();

		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int Category
		{
			get
			{
				return _Category;
			}
			set
			{
				_Category = value;
				CategoryHasVal = true;
			}
		}

		public bool CategorySpecified
		{
			get
			{
				_ = Category;
				return CategoryHasVal;
			}
		}
	}
}
