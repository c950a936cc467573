using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// Registered in ProtoNetSerialize.Init; no schema for it ships with the code, so the fields are
	/// the ones its callers read or set, numbered in that order.
	/// </summary>
	[ProtoContract]
	public class CG_CollectActivate_Ask
	{
		public int _Type;
		private bool TypeHasVal = false;
		[ProtoMember(1, IsRequired = false)]
		public int Type
		{
			get { return _Type; }
			set { _Type = value; TypeHasVal = true; }
		}
		public bool TypeSpecified
		{
			get { return TypeHasVal; }
		}

		public int _ActivateId;
		private bool ActivateIdHasVal = false;
		[ProtoMember(2, IsRequired = false)]
		public int ActivateId
		{
			get { return _ActivateId; }
			set { _ActivateId = value; ActivateIdHasVal = true; }
		}
		public bool ActivateIdSpecified
		{
			get { return ActivateIdHasVal; }
		}
	}
}
