using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// Registered in ProtoNetSerialize.Init; no schema for it ships with the code, so the fields are
	/// the ones its callers read or set, numbered in that order.
	/// </summary>
	[ProtoContract]
	public class CG_UseVoucher
	{
		public int _RmbId;
		private bool RmbIdHasVal = false;
		[ProtoMember(1, IsRequired = false)]
		public int RmbId
		{
			get { return _RmbId; }
			set { _RmbId = value; RmbIdHasVal = true; }
		}
		public bool RmbIdSpecified
		{
			get { return RmbIdHasVal; }
		}

		public int _Amount;
		private bool AmountHasVal = false;
		[ProtoMember(2, IsRequired = false)]
		public int Amount
		{
			get { return _Amount; }
			set { _Amount = value; AmountHasVal = true; }
		}
		public bool AmountSpecified
		{
			get { return AmountHasVal; }
		}

		public int _UsesType;
		private bool UsesTypeHasVal = false;
		[ProtoMember(3, IsRequired = false)]
		public int UsesType
		{
			get { return _UsesType; }
			set { _UsesType = value; UsesTypeHasVal = true; }
		}
		public bool UsesTypeSpecified
		{
			get { return UsesTypeHasVal; }
		}
	}
}
