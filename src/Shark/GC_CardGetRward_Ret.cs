/*
 * Defines message 1312 with an optional int Type at field 1, a required int CardRankStatu at field
 * 4, and four repeated int lists at fields 2, 3, 5 and 6.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1312)]
	[global::ProtoBuf.ProtoContract]
	public class GC_CardGetRward_Ret
	{
		private bool TypeHasVal = false;

		public int _Type;

		private bool CardRankStatuHasVal = false;

		public int _CardRankStatu;

		/// <summary>
		/// The lists are declared before the scalar members, but field numbers, not declaration
		/// order, identify them in the encoded message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
		public List<int> CardFlopRewardList = new List<int>();

		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.int")]
		public List<int> CardJiBanRewardList = new List<int>();

		/// <summary>
		/// Each list starts empty, never null, and has no Specified property, so filling it needs
		/// no flag handling.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, TypeName = "Shark.int")]
		public List<int> GetItemCardIdList = new List<int>();

		[global::ProtoBuf.ProtoMember(6, TypeName = "Shark.int")]
		public List<int> GetItemCardNumList = new List<int>();

		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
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
				_ = Type;
				return TypeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int CardRankStatu
		{
			get
			{
				return _CardRankStatu;
			}
			set
			{
				_CardRankStatu = value;
				CardRankStatuHasVal = true;
			}
		}

		public bool CardRankStatuSpecified
		{
			get
			{
				_ = CardRankStatu;
				return CardRankStatuHasVal;
			}
		}
	}
}
