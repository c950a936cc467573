/*
 * Defines message 1310 with a required int Type at field 1 and two repeated int lists, ItemId at
 * field 2 and ItemCount at field 3.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1310)]
	[global::ProtoBuf.ProtoContract]
	public class GC_CradXunBao_Ret
	{
		private bool TypeHasVal = false;

		public int _Type;

		/// <summary>
		/// Both lists start empty, so readers can iterate them without null checks.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
		public List<int> ItemId = new List<int>();

		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.int")]
		public List<int> ItemCount = new List<int>();

		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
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
	}
}
