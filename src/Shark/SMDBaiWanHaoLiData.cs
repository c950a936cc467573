/*
 * Defines two protobuf-net messages, one nested in the other. SMDRoleRechargeInfo keys a record by
 * a 64-bit Guid, holds Recharge and RebatePrice integers, and carries a repeated list of
 * SMDRechargeNumInfo entries. Each entry pairs an ItemId with a Count. Both classes use the same
 * pattern: a property setter marks the value present, and the matching Specified property reports
 * that to the serializer.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [global::MessageAttribute((ushort)1939)]
	[global::ProtoBuf.ProtoContract()]
	public  class SMDRechargeNumInfo 
	{
           public int _ItemId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ItemId
		{
			get { return _ItemId; }
			// Setting ItemId marks it present even when the value is 0.
			set { _ItemId = value; ItemIdHasVal=true;}
		}
		public bool ItemIdSpecified { get { var x =ItemId; return ItemIdHasVal ;} }
		 private bool ItemIdHasVal;
           public int _Count;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Count
		{
			get { return _Count; }
			set { _Count = value; CountHasVal=true;}
		}
		public bool CountSpecified { get { var x =Count; return CountHasVal ;} }
		 private bool CountHasVal;
	}
    
    [global::MessageAttribute((ushort)1940)]
	[global::ProtoBuf.ProtoContract()]
	public  class SMDRoleRechargeInfo 
	{
           public long _Guid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set { _Guid = value; GuidHasVal=true;}
		}
		public bool GuidSpecified { get { var x =Guid; return GuidHasVal ;} }
		 private bool GuidHasVal;
           public int _Recharge;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Recharge
		{
			get { return _Recharge; }
			set { _Recharge = value; RechargeHasVal=true;}
		}
		public bool RechargeSpecified { get { var x =Recharge; return RechargeHasVal ;} }
		 private bool RechargeHasVal;
           public int _RebatePrice;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int RebatePrice
		{
			get { return _RebatePrice; }
			set { _RebatePrice = value; RebatePriceHasVal=true;}
		}
		public bool RebatePriceSpecified { get { var x =RebatePrice; return RebatePriceHasVal ;} }
		 private bool RebatePriceHasVal;
        /// <summary>
        /// Each element is encoded as a nested SMDRechargeNumInfo message under tag 4; the list
        /// starts empty and is never null after construction.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, TypeName = "Shark.SMDRechargeNumInfo")]
		public  global::System.Collections.Generic.List<SMDRechargeNumInfo> RebateItems = new global::System.Collections.Generic.List<SMDRechargeNumInfo>();
	}
}
