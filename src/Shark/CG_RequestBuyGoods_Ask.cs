using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// Registered in ProtoNetSerialize.Init; no schema for it ships with the code, so the fields are
	/// the ones its callers read or set, numbered in that order.
	/// </summary>
	[ProtoContract]
	public class CG_RequestBuyGoods_Ask
	{
		public int _GoodsId;
		private bool GoodsIdHasVal = false;
		[ProtoMember(1, IsRequired = false)]
		public int GoodsId
		{
			get { return _GoodsId; }
			set { _GoodsId = value; GoodsIdHasVal = true; }
		}
		public bool GoodsIdSpecified
		{
			get { return GoodsIdHasVal; }
		}
	}
}
