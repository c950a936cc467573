/*
 * Defines message 1306 with two optional ints, Type at field 1 and Category at field 2.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1306)]
	[global::ProtoBuf.ProtoContract]
	public class CG_QianKunDuoBao
	{
		/// <summary>
		/// Flags track assignment, not value: an instance whose Type was set to 0 reports
		/// TypeSpecified true, while an untouched one reports false though both read 0.
		/// </summary>
		private bool TypeHasVal = false;

		public int _Type;

		private bool CategoryHasVal = false;

		public int _Category;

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

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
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
