/*
 * Defines request message 1311 with two optional ints, Type at field 1 and TabId at field 2, each
 * with its own set-flag and Specified property.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1311)]
	[global::ProtoBuf.ProtoContract]
	public class CG_CardGetRward_Ask
	{
		private bool TypeHasVal = false;

		public int _Type;

		private bool TabIdHasVal = false;

		public int _TabId;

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
				// The discard read has no effect; the result depends only on TypeHasVal.
				_ = Type;
				return TypeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int TabId
		{
			get
			{
				return _TabId;
			}
			set
			{
				_TabId = value;
				TabIdHasVal = true;
			}
		}

		public bool TabIdSpecified
		{
			get
			{
				_ = TabId;
				return TabIdHasVal;
			}
		}
	}
}
