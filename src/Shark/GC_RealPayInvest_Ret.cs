using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// Registered in ProtoNetSerialize.Init; no schema for it ships with the code, so the fields are
	/// the ones its callers read or set, numbered in that order.
	/// </summary>
	[ProtoContract]
	public class GC_RealPayInvest_Ret
	{
		public int _RealPayInvestStartTime;
		private bool RealPayInvestStartTimeHasVal = false;
		[ProtoMember(1, IsRequired = false)]
		public int RealPayInvestStartTime
		{
			get { return _RealPayInvestStartTime; }
			set { _RealPayInvestStartTime = value; RealPayInvestStartTimeHasVal = true; }
		}
		public bool RealPayInvestStartTimeSpecified
		{
			get { return RealPayInvestStartTimeHasVal; }
		}

		public int _RealPayInvestTags;
		private bool RealPayInvestTagsHasVal = false;
		[ProtoMember(2, IsRequired = false)]
		public int RealPayInvestTags
		{
			get { return _RealPayInvestTags; }
			set { _RealPayInvestTags = value; RealPayInvestTagsHasVal = true; }
		}
		public bool RealPayInvestTagsSpecified
		{
			get { return RealPayInvestTagsHasVal; }
		}

		public int _RealPayResidueInvestDays;
		private bool RealPayResidueInvestDaysHasVal = false;
		[ProtoMember(3, IsRequired = false)]
		public int RealPayResidueInvestDays
		{
			get { return _RealPayResidueInvestDays; }
			set { _RealPayResidueInvestDays = value; RealPayResidueInvestDaysHasVal = true; }
		}
		public bool RealPayResidueInvestDaysSpecified
		{
			get { return RealPayResidueInvestDaysHasVal; }
		}
	}
}
