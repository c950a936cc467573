/*
 * Defines request message 1309 with one required int, Type, carried at field number 2; no member
 * here uses field 1.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1309)]
	[global::ProtoBuf.ProtoContract]
	public class CG_CardXunBao_Ask
	{
		private bool TypeHasVal = false;

		public int _Type;

		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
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
