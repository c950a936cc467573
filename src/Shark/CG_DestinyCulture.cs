/*
 * Defines message 1282 with two optional ints, CultureId at field 1 and CultureIndex at field 2.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1282)]
	[global::ProtoBuf.ProtoContract]
	public class CG_DestinyCulture
	{
		private bool CultureIdHasVal = false;

		public int _CultureId;

		/// <summary>
		/// Each flag starts false and only its own setter makes it true, so setting CultureId alone
		/// leaves CultureIndexSpecified false and field 2 out of the encoded message.
		/// </summary>
		private bool CultureIndexHasVal = false;

		public int _CultureIndex;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int CultureId
		{
			get
			{
				return _CultureId;
			}
			set
			{
				_CultureId = value;
				CultureIdHasVal = true;
			}
		}

		public bool CultureIdSpecified
		{
			get
			{
				_ = CultureId;
				return CultureIdHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int CultureIndex
		{
			get
			{
				return _CultureIndex;
			}
			set
			{
				_CultureIndex = value;
				CultureIndexHasVal = true;
			}
		}

		public bool CultureIndexSpecified
		{
			get
			{
				_ = CultureIndex;
				return CultureIndexHasVal;
			}
		}
	}
}
