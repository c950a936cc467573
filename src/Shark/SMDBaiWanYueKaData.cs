/*
 * Defines two protobuf-net messages. SMDRoleYueKaInfo records a 64-bit Guid and a Recharge amount,
 * plus a repeated list of SMDYueKaInfo entries, each pairing a YueKaId with a RewardNum. Every
 * scalar uses a backing field, a setter that raises a private flag, and a Specified property that
 * reports the flag to the serializer.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [global::MessageAttribute((ushort)1941)]
	[global::ProtoBuf.ProtoContract()]
	public  class SMDYueKaInfo 
	{
           public int _YueKaId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int YueKaId
		{
			get { return _YueKaId; }
			set { _YueKaId = value; YueKaIdHasVal=true;}
		}
		public bool YueKaIdSpecified { get { var x =YueKaId; return YueKaIdHasVal ;} }
		 private bool YueKaIdHasVal;
           public int _RewardNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int RewardNum
		{
			get { return _RewardNum; }
			set { _RewardNum = value; RewardNumHasVal=true;}
		}
		public bool RewardNumSpecified { get { var x =RewardNum; return RewardNumHasVal ;} }
		 private bool RewardNumHasVal;
	}
    
    [global::MessageAttribute((ushort)1942)]
	[global::ProtoBuf.ProtoContract()]
	public  class SMDRoleYueKaInfo 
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
        /// <summary>
        /// This list shares the name RebateItems with SMDRoleRechargeInfo but holds SMDYueKaInfo
        /// elements, nested under tag 3; it starts empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDYueKaInfo")]
		public  global::System.Collections.Generic.List<SMDYueKaInfo> RebateItems = new global::System.Collections.Generic.List<SMDYueKaInfo>();
	}
}
