/*
 * Protobuf message of eleven integer fields covering VIP level, experience and time, an invest
 * trio, and a RealPay-prefixed invest trio. Tags 1 to 4 and 6 to 8 are required, while tags 5 and
 * 9 to 11 are optional. Each setter stores into its public underscore field and raises a private
 * HasVal flag that the matching Specified property returns. So assignment, not the value, decides
 * whether a field counts as present.
 */
namespace Shark
{
	[global::MessageAttribute((ushort)1971)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDVIPInfo
	{
		#region Val
		public int _VIPLvl;
		public int _VIPExp;
		/// <summary>
		/// VIPTime is the only 64-bit member; the start times below are 32-bit ints.
		/// </summary>
		public long _VIPTime;
		/// <summary>
		/// VIPInvestStartTime, InvestTags and ResidueInvestDays line up with the RealPay-prefixed
		/// trio at tags 9 to 11. The two trios are stored separately, and nothing here keeps them
		/// in step.
		/// </summary>
		public int _VIPInvestStartTime;
		public int _VIPInvestType;
		public int _InvestTags;
		public int _ResidueInvestDays;
		public int _RefreshType;
		public int _RealPayInvestStartTime;
		public int _RealPayInvestTags;
		public int _RealPayResidueInvestDays;
		#endregion
		

		#region Get/Set
		[global::ProtoBuf.ProtoMember((int)1, IsRequired = true)]
		public int VIPLvl { get { return this._VIPLvl; } set { this._VIPLvl = value;VIPLvlHasVal = true; } }
		bool VIPLvlHasVal=false;
		/// <summary>
		/// Example: VIPLvl = 0 still makes VIPLvlSpecified true, because the flag records the
		/// assignment, not the value.
		/// </summary>
		public bool VIPLvlSpecified { get { var t = this.VIPLvl; return VIPLvlHasVal; } }
		[global::ProtoBuf.ProtoMember((int)2, IsRequired = true)]
		public int VIPExp { get { return this._VIPExp; } set { this._VIPExp = value;VIPExpHasVal = true; } }
		bool VIPExpHasVal=false;
		public bool VIPExpSpecified { get { var t = this.VIPExp; return VIPExpHasVal; } }
		[global::ProtoBuf.ProtoMember((int)3, IsRequired = true)]
		public long VIPTime { get { return this._VIPTime; } set { this._VIPTime = value;VIPTimeHasVal = true; } }
		bool VIPTimeHasVal=false;
		public bool VIPTimeSpecified { get { var t = this.VIPTime; return VIPTimeHasVal; } }
		[global::ProtoBuf.ProtoMember((int)4, IsRequired = true)]
		public int VIPInvestStartTime { get { return this._VIPInvestStartTime; } set { this._VIPInvestStartTime = value;VIPInvestStartTimeHasVal = true; } }
		bool VIPInvestStartTimeHasVal=false;
		public bool VIPInvestStartTimeSpecified { get { var t = this.VIPInvestStartTime; return VIPInvestStartTimeHasVal; } }
		/// <summary>
		/// VIPInvestType, at tag 5, is optional though its neighbours are required, so
		/// VIPInvestTypeSpecified may be false while tags 4 and 6 are set.
		/// </summary>
		[global::ProtoBuf.ProtoMember((int)5, IsRequired = false)]
		public int VIPInvestType { get { return this._VIPInvestType; } set { this._VIPInvestType = value;VIPInvestTypeHasVal = true; } }
		bool VIPInvestTypeHasVal=false;
		public bool VIPInvestTypeSpecified { get { var t = this.VIPInvestType; return VIPInvestTypeHasVal; } }
		/// <summary>
		/// Tags 1 to 11 are all in use, so a new field needs tag 12 or higher, and existing numbers
		/// must not change.
		/// </summary>
		[global::ProtoBuf.ProtoMember((int)6, IsRequired = true)]
		public int InvestTags { get { return this._InvestTags; } set { this._InvestTags = value;InvestTagsHasVal = true; } }
		bool InvestTagsHasVal=false;
		public bool InvestTagsSpecified { get { var t = this.InvestTags; return InvestTagsHasVal; } }
		[global::ProtoBuf.ProtoMember((int)7, IsRequired = true)]
		public int ResidueInvestDays { get { return this._ResidueInvestDays; } set { this._ResidueInvestDays = value;ResidueInvestDaysHasVal = true; } }
		bool ResidueInvestDaysHasVal=false;
		public bool ResidueInvestDaysSpecified { get { var t = this.ResidueInvestDays; return ResidueInvestDaysHasVal; } }
		[global::ProtoBuf.ProtoMember((int)8, IsRequired = true)]
		public int RefreshType { get { return this._RefreshType; } set { this._RefreshType = value;RefreshTypeHasVal = true; } }
		bool RefreshTypeHasVal=false;
		public bool RefreshTypeSpecified { get { var t = this.RefreshType; return RefreshTypeHasVal; } }
		/// <summary>
		/// The three RealPay fields are optional. An instance that never assigns them leaves all
		/// three Specified properties false and their values 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember((int)9, IsRequired = false)]
		public int RealPayInvestStartTime { get { return this._RealPayInvestStartTime; } set { this._RealPayInvestStartTime = value;RealPayInvestStartTimeHasVal = true; } }
		bool RealPayInvestStartTimeHasVal=false;
		public bool RealPayInvestStartTimeSpecified { get { var t = this.RealPayInvestStartTime; return RealPayInvestStartTimeHasVal; } }
		[global::ProtoBuf.ProtoMember((int)10, IsRequired = false)]
		public int RealPayInvestTags { get { return this._RealPayInvestTags; } set { this._RealPayInvestTags = value;RealPayInvestTagsHasVal = true; } }
		bool RealPayInvestTagsHasVal=false;
		public bool RealPayInvestTagsSpecified { get { var t = this.RealPayInvestTags; return RealPayInvestTagsHasVal; } }
		[global::ProtoBuf.ProtoMember((int)11, IsRequired = false)]
		public int RealPayResidueInvestDays { get { return this._RealPayResidueInvestDays; } set { this._RealPayResidueInvestDays = value;RealPayResidueInvestDaysHasVal = true; } }
		bool RealPayResidueInvestDaysHasVal=false;
		public bool RealPayResidueInvestDaysSpecified { get { var t = this.RealPayResidueInvestDays; return RealPayResidueInvestDaysHasVal; } }
		#endregion

	}
}
