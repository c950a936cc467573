using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// Registered in ProtoNetSerialize.Init; no schema for it ships with the code, so the fields are
	/// the ones its callers read or set, numbered in that order.
	/// </summary>
	[ProtoContract]
	public class GC_RequestBuyGoods_Ret
	{
		public string _GoodsParam;
		private bool GoodsParamHasVal = false;
		[ProtoMember(1, IsRequired = false)]
		public string GoodsParam
		{
			get { return _GoodsParam; }
			set { _GoodsParam = value; GoodsParamHasVal = true; }
		}
		public bool GoodsParamSpecified
		{
			get { return GoodsParamHasVal; }
		}
	}
}
