/*
 * Declares twenty-nine protobuf-net message classes with CG_, GC_ and SS_ prefixes, each tagged
 * with a Message number running consecutively from 1666 to 1694. The classes share no state and
 * call nothing outside themselves; they only hold values for a serializer to read and write. Every
 * non-list member follows one pattern: a ProtoMember-tagged property whose setter stores into a
 * public backing field and raises a private HasVal flag, and a read-only Specified property that
 * reports that flag. For string and object members, the Specified property also requires a
 * non-null value. Repeated members are public List fields created empty with each instance, and
 * the ProtoMember tag, not the declaration order, identifies each member on the wire.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{
	/// <summary>
	/// Holds only a repeated int field, so an instance whose rewardStatus list is empty writes no
	/// field data at all.
	/// </summary>
	[Message(1666)]
	[ProtoContract]
	public class GC_ChengZhanLibao_Ret
	{
		/// <summary>
		/// The list is created with the object, so callers can Add to rewardStatus without a null
		/// check, as long as nothing assigns a new value to the public field.
		/// </summary>
		[ProtoMember(1, TypeName="Shark.int")]
	    public List<int> rewardStatus = new List<int>();
		public GC_ChengZhanLibao_Ret()
		{
		}
		
    }

	/// <summary>
	/// Has the same shape as GC_ChengZhanLibao_Ret, with its single list also at tag 1, so the
	/// encoded bytes of the two match for equal contents and only the chosen class tells them
	/// apart.
	/// </summary>
	[Message(1667)]
	[ProtoContract]
	public class GC_ZhanDouLibao_Ret
	{
		[ProtoMember(1, TypeName="Shark.int")]
	    public List<int> rewardStatus = new List<int>();
		public GC_ZhanDouLibao_Ret()
		{
		}
		
    }

	[Message(1668)]
	[ProtoContract]
	public class CG_ChengZhangLibao_Ask
	{
		/// <summary>
		/// A fresh instance reads IdData as 0 with IdDataSpecified false. Any assignment, even
		/// IdData = 0, turns IdDataSpecified true, which is how an explicit zero is told from no
		/// value.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
	    public int IdData
	    {
	    	get
            {
                return this._IdData;
            }
            set
            {
                this._IdData = value;
                this.IdDataHasVal = true;
            }
        }
        public bool IdDataSpecified
        {
            get
            {
                var e = this.IdData;
                return this.IdDataHasVal;
            }
        }
	    /// <summary>
	    /// The backing field is public, so writing _IdData directly changes the value without
	    /// raising IdDataHasVal, and IdDataSpecified keeps reporting false.
	    /// </summary>
	    public int _IdData;
	    
	
	    /// <summary>
	    /// Starts false and is raised only by the IdData setter; nothing in the class lowers it
	    /// again.
	    /// </summary>
	    private bool IdDataHasVal = false;
	    public CG_ChengZhangLibao_Ask()
		{
		}
		
    }

	[Message(1669)]
	[ProtoContract]
	public class GC_ChengZhangLibaoAdd_Ret
	{
	    /// <summary>
	    /// For a bool member the flag is the only way to tell an explicit false from an unset one,
	    /// since both read back as false.
	    /// </summary>
	    [ProtoMember(1, IsRequired = true)]
	    public bool isTake
	    {
	    	get
            {
                return this._isTake;
            }
            set
            {
                this._isTake = value;
                this.isTakeHasVal = true;
            }
        }
        public bool isTakeSpecified
        {
            get
            {
                var e = this.isTake;
                return this.isTakeHasVal;
            }
        }
	    public bool _isTake;
	    
	
	    private bool isTakeHasVal = false;
	    public GC_ChengZhangLibaoAdd_Ret()
		{
		}
		
    }

	/// <summary>
	/// Has no members, so every instance encodes to an empty protobuf payload and is distinguished
	/// only by its type.
	/// </summary>
	[Message(1670)]
	[ProtoContract]
	public class CG_ChengZhangLibaoAdd_Ask
	{
		public CG_ChengZhangLibaoAdd_Ask()
		{
		}
		
    }

	//无双礼包返回
	[Message(1671)]
	[ProtoContract]
	public class GC_WuShuangLibao_Ret
	{
	    /// <summary>
	    /// Mixes a flagged bool at tag 1, a repeated int list at tag 2 and a flagged int at tag 3.
	    /// The list has no Specified property and is created empty with each instance.
	    /// </summary>
	    [ProtoMember(1, IsRequired = true)]
	    public bool isTakeAdd
	    {
	    	get
            {
                return this._isTakeAdd;
            }
            set
            {
                this._isTakeAdd = value;
                this.isTakeAddHasVal = true;
            }
        }
        public bool isTakeAddSpecified
        {
            get
            {
                var e = this.isTakeAdd;
                return this.isTakeAddHasVal;
            }
        }
	    public bool _isTakeAdd;
	    
		/// <summary>
		/// rewardStatus sits between the two properties in the class, but its tag 2 is what fixes
		/// its place in the protobuf field numbering.
		/// </summary>
		[ProtoMember(2, TypeName="Shark.int")]
	    public List<int> rewardStatus = new List<int>();
	    [ProtoMember(3, IsRequired = true)]
	    public int indexData
	    {
	    	get
            {
                return this._indexData;
            }
            set
            {
                this._indexData = value;
                this.indexDataHasVal = true;
            }
        }
        public bool indexDataSpecified
        {
            get
            {
                var e = this.indexData;
                return this.indexDataHasVal;
            }
        }
	    public int _indexData;
	    
	
	    /// <summary>
	    /// The flags carry no ProtoMember tag, so they are never serialized; a decoded instance
	    /// gets its flags raised only through the setters the serializer calls.
	    /// </summary>
	    private bool isTakeAddHasVal = false;
        private bool indexDataHasVal = false;
	    public GC_WuShuangLibao_Ret()
		{
		}
		
    }

	//神王礼包返回
	[Message(1672)]
	[ProtoContract]
	public class GC_ShenWangLibao_Ret
	{
	    /// <summary>
	    /// Member for member, including tags 1 to 3, this class matches GC_WuShuangLibao_Ret. A
	    /// change to one layout is not carried over to the other.
	    /// </summary>
	    [ProtoMember(1, IsRequired = true)]
	    public bool isTakeAdd
	    {
	    	get
            {
                return this._isTakeAdd;
            }
            set
            {
                this._isTakeAdd = value;
                this.isTakeAddHasVal = true;
            }
        }
        public bool isTakeAddSpecified
        {
            get
            {
                var e = this.isTakeAdd;
                return this.isTakeAddHasVal;
            }
        }
	    public bool _isTakeAdd;
	    
		[ProtoMember(2, TypeName="Shark.int")]
	    public List<int> rewardStatus = new List<int>();
	    /// <summary>
	    /// indexData reads 0 both when unset and when set to 0; only indexDataSpecified separates
	    /// the two cases.
	    /// </summary>
	    [ProtoMember(3, IsRequired = true)]
	    public int indexData
	    {
	    	get
            {
                return this._indexData;
            }
            set
            {
                this._indexData = value;
                this.indexDataHasVal = true;
            }
        }
        public bool indexDataSpecified
        {
            get
            {
                var e = this.indexData;
                return this.indexDataHasVal;
            }
        }
	    public int _indexData;
	    
	
	    private bool isTakeAddHasVal = false;
        private bool indexDataHasVal = false;
	    public GC_ShenWangLibao_Ret()
		{
		}
		
    }

	//精魂召唤充值界面数据获取
	[Message(1673)]
	[ProtoContract]
	public class CG_ZhanLingLibao_Ask
	{
		/// <summary>
		/// Both members are flagged independently. A sender that sets IdData but not isTakeAdd gets
		/// IdDataSpecified true while isTakeAddSpecified stays false and isTakeAdd reads false.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
	    public int IdData
	    {
	    	get
            {
                return this._IdData;
            }
            set
            {
                this._IdData = value;
                this.IdDataHasVal = true;
            }
        }
        public bool IdDataSpecified
        {
            get
            {
                var e = this.IdData;
                return this.IdDataHasVal;
            }
        }
	    public int _IdData;
	    [ProtoMember(2, IsRequired = true)]
	    public bool isTakeAdd
	    {
	    	get
            {
                return this._isTakeAdd;
            }
            set
            {
                this._isTakeAdd = value;
                this.isTakeAddHasVal = true;
            }
        }
        public bool isTakeAddSpecified
        {
            get
            {
                var e = this.isTakeAdd;
                return this.isTakeAddHasVal;
            }
        }
	    public bool _isTakeAdd;
	    
	
	    private bool IdDataHasVal = false;
        private bool isTakeAddHasVal = false;
	    public CG_ZhanLingLibao_Ask()
		{
		}
		
    }

	//精魂召唤充值界面数据请求
	[Message(1674)]
	[ProtoContract]
	public class CG_XingYuData_Ask
	{
		/// <summary>
		/// Has no members and no state, so every instance serializes the same way, to an empty
		/// payload.
		/// </summary>
		public CG_XingYuData_Ask()
		{
		}
		
    }

	/// <summary>
	/// Uses tags 1 to 12 once each: seven int members, one string, two object members and two
	/// lists. Each of the ten non-list members is paired with its own HasVal flag.
	/// </summary>
	[Message(1675)]
	[ProtoContract]
	public class GC_XingYuData_Ret
	{
	    [ProtoMember(1, IsRequired = true)]
	    public int GroupID
	    {
	    	get
            {
                return this._GroupID;
            }
            set
            {
                this._GroupID = value;
                this.GroupIDHasVal = true;
            }
        }
        public bool GroupIDSpecified
        {
            get
            {
                var e = this.GroupID;
                return this.GroupIDHasVal;
            }
        }
	    public int _GroupID;
	    [ProtoMember(2, IsRequired = true)]
	    public int MenPiao
	    {
	    	get
            {
                return this._MenPiao;
            }
            set
            {
                this._MenPiao = value;
                this.MenPiaoHasVal = true;
            }
        }
        public bool MenPiaoSpecified
        {
            get
            {
                var e = this.MenPiao;
                return this.MenPiaoHasVal;
            }
        }
	    public int _MenPiao;
	    [ProtoMember(3, IsRequired = true)]
	    public int MenPiaoRate
	    {
	    	get
            {
                return this._MenPiaoRate;
            }
            set
            {
                this._MenPiaoRate = value;
                this.MenPiaoRateHasVal = true;
            }
        }
        public bool MenPiaoRateSpecified
        {
            get
            {
                var e = this.MenPiaoRate;
                return this.MenPiaoRateHasVal;
            }
        }
	    public int _MenPiaoRate;
	    [ProtoMember(4, IsRequired = true)]
	    public int UserScore
	    {
	    	get
            {
                return this._UserScore;
            }
            set
            {
                this._UserScore = value;
                this.UserScoreHasVal = true;
            }
        }
        public bool UserScoreSpecified
        {
            get
            {
                var e = this.UserScore;
                return this.UserScoreHasVal;
            }
        }
	    public int _UserScore;
	    
		/// <summary>
		/// StarData is declared between tags 4 and 5 but carries tag 9. Moving the line changes
		/// nothing on the wire, while renumbering it breaks agreement with any peer that reads tag
		/// 9 as this list.
		/// </summary>
		[ProtoMember(9, TypeName="Shark.SMDStarCraftStarUnit")]
	    public List<SMDStarCraftStarUnit> StarData = new List<SMDStarCraftStarUnit>();
	    [ProtoMember(5, IsRequired = true)]
	    public string TelvarelSuProgress
	    {
	    	get
            {
                return this._TelvarelSuProgress;
            }
            set
            {
                this._TelvarelSuProgress = value;
                this.TelvarelSuProgressHasVal = true;
            }
        }
        /// <summary>
        /// As the only string member here, its Specified check adds a null test: setting
        /// TelvarelSuProgress = null raises the flag, yet TelvarelSuProgressSpecified still returns
        /// false.
        /// </summary>
        public bool TelvarelSuProgressSpecified
        {
            get
            {
                return null != this.TelvarelSuProgress && this.TelvarelSuProgressHasVal;
            }
        }
	    public string _TelvarelSuProgress;
	    [ProtoMember(6, IsRequired = true)]
	    public int TelvarelSuRank
	    {
	    	get
            {
                return this._TelvarelSuRank;
            }
            set
            {
                this._TelvarelSuRank = value;
                this.TelvarelSuRankHasVal = true;
            }
        }
        public bool TelvarelSuRankSpecified
        {
            get
            {
                var e = this.TelvarelSuRank;
                return this.TelvarelSuRankHasVal;
            }
        }
	    public int _TelvarelSuRank;
	    [ProtoMember(7, IsRequired = true)]
	    public int AllMapProgress
	    {
	    	get
            {
                return this._AllMapProgress;
            }
            set
            {
                this._AllMapProgress = value;
                this.AllMapProgressHasVal = true;
            }
        }
        public bool AllMapProgressSpecified
        {
            get
            {
                var e = this.AllMapProgress;
                return this.AllMapProgressHasVal;
            }
        }
	    public int _AllMapProgress;
	    [ProtoMember(8, IsRequired = true)]
	    public int AllMapRank
	    {
	    	get
            {
                return this._AllMapRank;
            }
            set
            {
                this._AllMapRank = value;
                this.AllMapRankHasVal = true;
            }
        }
        public bool AllMapRankSpecified
        {
            get
            {
                var e = this.AllMapRank;
                return this.AllMapRankHasVal;
            }
        }
	    public int _AllMapRank;
	    
	    /// <summary>
	    /// Unlike the other non-list members of this class, JiJieInfo is not marked IsRequired,
	    /// though it keeps the same flag and null check.
	    /// </summary>
	    [ProtoMember(10, IsRequired = false)]
	    public SMDStarCraftJiJieInfo JiJieInfo
	    {
	    	get
            {
                return this._JiJieInfo;
            }
            set
            {
                this._JiJieInfo = value;
                this.JiJieInfoHasVal = true;
            }
        }
        public bool JiJieInfoSpecified
        {
            get
            {
                return null != this.JiJieInfo && this.JiJieInfoHasVal;
            }
        }
	    public SMDStarCraftJiJieInfo _JiJieInfo;
	    
		[ProtoMember(11, TypeName="Shark.SMDStarCraftMissionData")]
	    public List<SMDStarCraftMissionData> MissionList = new List<SMDStarCraftMissionData>();
	    /// <summary>
	    /// A fresh instance has RewardInfo null and RewardInfoSpecified false. It turns true only
	    /// once a non-null object is assigned through the property.
	    /// </summary>
	    [ProtoMember(12, IsRequired = true)]
	    public SMDStarCraftUserReward RewardInfo
	    {
	    	get
            {
                return this._RewardInfo;
            }
            set
            {
                this._RewardInfo = value;
                this.RewardInfoHasVal = true;
            }
        }
        public bool RewardInfoSpecified
        {
            get
            {
                return null != this.RewardInfo && this.RewardInfoHasVal;
            }
        }
	    public SMDStarCraftUserReward _RewardInfo;
	    
	
	    /// <summary>
	    /// There are ten flags, one per non-list member. StarData and MissionList need none because
	    /// they start as empty lists.
	    /// </summary>
	    private bool GroupIDHasVal = false;
        private bool MenPiaoHasVal = false;
        private bool MenPiaoRateHasVal = false;
        private bool UserScoreHasVal = false;
        private bool TelvarelSuProgressHasVal = false;
        private bool TelvarelSuRankHasVal = false;
        private bool AllMapProgressHasVal = false;
        private bool AllMapRankHasVal = false;
        private bool JiJieInfoHasVal = false;
        private bool RewardInfoHasVal = false;
	    public GC_XingYuData_Ret()
		{
		}
		
    }

	//精魂召唤界面单个星座信息请求
	[Message(1676)]
	[ProtoContract]
	public class CG_XingYuStarInfo_Ask
	{
		/// <summary>
		/// StarID is the only member; a request with StarID = 0 reports StarIDSpecified true,
		/// whereas an untouched instance reports false.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
	    public int StarID
	    {
	    	get
            {
                return this._StarID;
            }
            set
            {
                this._StarID = value;
                this.StarIDHasVal = true;
            }
        }
        public bool StarIDSpecified
        {
            get
            {
                var e = this.StarID;
                return this.StarIDHasVal;
            }
        }
	    public int _StarID;
	    
	
	    private bool StarIDHasVal = false;
	    public CG_XingYuStarInfo_Ask()
		{
		}
		
    }

	/// <summary>
	/// Wraps a single SMDStarCraftStarUnit at tag 1, the same type that GC_XingYuData_Ret.StarData
	/// holds as list elements.
	/// </summary>
	[Message(1677)]
	[ProtoContract]
	public class GC_XingYuStarInfo_Ret
	{
	    [ProtoMember(1, IsRequired = true)]
	    public SMDStarCraftStarUnit StarUnit
	    {
	    	get
            {
                return this._StarUnit;
            }
            set
            {
                this._StarUnit = value;
                this.StarUnitHasVal = true;
            }
        }
        public bool StarUnitSpecified
        {
            get
            {
                // Needs both that the setter ran and that the stored value is non-null; a fresh
                // instance fails the first check.
                return null != this.StarUnit && this.StarUnitHasVal;
            }
        }
	    public SMDStarCraftStarUnit _StarUnit;
	    
	
	    private bool StarUnitHasVal = false;
	    public GC_XingYuStarInfo_Ret()
		{
		}
		
    }

	//精魂召唤充值界面排行榜请求
	[Message(1678)]
	[ProtoContract]
	public class CG_XingYuRank_Ask
	{
		/// <summary>
		/// XingYuRankType has the same name and tag as the member in GC_XingYuRank_Ret, but the two
		/// classes share no code and each keeps its own flag.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
	    public int XingYuRankType
	    {
	    	get
            {
                return this._XingYuRankType;
            }
            set
            {
                this._XingYuRankType = value;
                this.XingYuRankTypeHasVal = true;
            }
        }
        public bool XingYuRankTypeSpecified
        {
            get
            {
                var e = this.XingYuRankType;
                return this.XingYuRankTypeHasVal;
            }
        }
	    public int _XingYuRankType;
	    
	
	    private bool XingYuRankTypeHasVal = false;
	    public CG_XingYuRank_Ask()
		{
		}
		
    }

	//精魂召唤充值界面排行榜返回
	[Message(1679)]
	[ProtoContract]
	public class GC_XingYuRank_Ret
	{
	    /// <summary>
	    /// Holds two lists and two single entries of the same two element types. ServerRankData and
	    /// MyServerRankData use SMDStarCraftServerRankUnit, while UserRankData and MyUserRankData
	    /// use SMDStarCraftUserRankUnit.
	    /// </summary>
	    [ProtoMember(1, IsRequired = true)]
	    public int XingYuRankType
	    {
	    	get
            {
                return this._XingYuRankType;
            }
            set
            {
                this._XingYuRankType = value;
                this.XingYuRankTypeHasVal = true;
            }
        }
        public bool XingYuRankTypeSpecified
        {
            get
            {
                var e = this.XingYuRankType;
                return this.XingYuRankTypeHasVal;
            }
        }
	    public int _XingYuRankType;
	    
		[ProtoMember(2, TypeName="Shark.SMDStarCraftServerRankUnit")]
	    public List<SMDStarCraftServerRankUnit> ServerRankData = new List<SMDStarCraftServerRankUnit>();
		[ProtoMember(3, TypeName="Shark.SMDStarCraftUserRankUnit")]
	    public List<SMDStarCraftUserRankUnit> UserRankData = new List<SMDStarCraftUserRankUnit>();
	    /// <summary>
	    /// Tags 4 and 5 are not marked IsRequired. Their Specified properties report false both
	    /// when never set and when set to null.
	    /// </summary>
	    [ProtoMember(4, IsRequired = false)]
	    public SMDStarCraftServerRankUnit MyServerRankData
	    {
	    	get
            {
                return this._MyServerRankData;
            }
            set
            {
                this._MyServerRankData = value;
                this.MyServerRankDataHasVal = true;
            }
        }
        public bool MyServerRankDataSpecified
        {
            get
            {
                return null != this.MyServerRankData && this.MyServerRankDataHasVal;
            }
        }
	    public SMDStarCraftServerRankUnit _MyServerRankData;
	    [ProtoMember(5, IsRequired = false)]
	    public SMDStarCraftUserRankUnit MyUserRankData
	    {
	    	get
            {
                return this._MyUserRankData;
            }
            set
            {
                this._MyUserRankData = value;
                this.MyUserRankDataHasVal = true;
            }
        }
        public bool MyUserRankDataSpecified
        {
            get
            {
                return null != this.MyUserRankData && this.MyUserRankDataHasVal;
            }
        }
	    public SMDStarCraftUserRankUnit _MyUserRankData;
	    
	
	    /// <summary>
	    /// Only the three non-list members get flags; the two rank lists start empty with each
	    /// instance.
	    /// </summary>
	    private bool XingYuRankTypeHasVal = false;
        private bool MyServerRankDataHasVal = false;
        private bool MyUserRankDataHasVal = false;
	    public GC_XingYuRank_Ret()
		{
		}
		
    }

	
	//精魂召唤羁绊界面单个星座信息请求
	[Message(1680)]
	[ProtoContract]
	public class CG_XingYuJiJie_Ask
	{
		/// <summary>
		/// Matches the StarID layout of CG_XingYuStarInfo_Ask at tag 1, so both encode StarID = 7
		/// to identical bytes and only the chosen class tells them apart.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
	    public int StarID
	    {
	    	get
            {
                return this._StarID;
            }
            set
            {
                this._StarID = value;
                this.StarIDHasVal = true;
            }
        }
        public bool StarIDSpecified
        {
            get
            {
                var e = this.StarID;
                return this.StarIDHasVal;
            }
        }
	    public int _StarID;
	    
	
	    private bool StarIDHasVal = false;
	    public CG_XingYuJiJie_Ask()
		{
		}
		
    }

	//精魂召唤羁绊界面单个星座信息返回
	[Message(1681)]
	[ProtoContract]
	public class GC_XingYuJiJie_Ret
	{
	    /// <summary>
	    /// As at tag 10 of GC_XingYuData_Ret, JiJieInfo here is not marked IsRequired. A reply can
	    /// leave it null with JiJieInfoSpecified false.
	    /// </summary>
	    [ProtoMember(1, IsRequired = false)]
	    public SMDStarCraftJiJieInfo JiJieInfo
	    {
	    	get
            {
                return this._JiJieInfo;
            }
            set
            {
                this._JiJieInfo = value;
                this.JiJieInfoHasVal = true;
            }
        }
        public bool JiJieInfoSpecified
        {
            get
            {
                return null != this.JiJieInfo && this.JiJieInfoHasVal;
            }
        }
	    public SMDStarCraftJiJieInfo _JiJieInfo;
	    
	
	    private bool JiJieInfoHasVal = false;
	    public GC_XingYuJiJie_Ret()
		{
		}
		
    }

	
	//扭蛋机领取奖励
	[Message(1682)]
	[ProtoContract]
	public class CG_XingYuReward_Ask
	{
		/// <summary>
		/// RewardType and Id are flagged separately. Setting Id alone leaves RewardTypeSpecified
		/// false while RewardType reads 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
	    public int RewardType
	    {
	    	get
            {
                return this._RewardType;
            }
            set
            {
                this._RewardType = value;
                this.RewardTypeHasVal = true;
            }
        }
        public bool RewardTypeSpecified
        {
            get
            {
                var e = this.RewardType;
                return this.RewardTypeHasVal;
            }
        }
	    public int _RewardType;
	    
	    [ProtoMember(2, IsRequired = true)]
	    public int Id
	    {
	    	get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
                this.IdHasVal = true;
            }
        }
        public bool IdSpecified
        {
            get
            {
                var e = this.Id;
                return this.IdHasVal;
            }
        }
	    public int _Id;
	    
	
	    private bool RewardTypeHasVal = false;
        private bool IdHasVal = false;
	    public CG_XingYuReward_Ask()
		{
		}
		
    }

	//扭蛋机领取奖励返回
	[Message(1683)]
	[ProtoContract]
	public class GC_XingYuReward_Ret
	{
	    /// <summary>
	    /// Repeats the request's RewardType and Id, except that Id is not marked IsRequired here.
	    /// Four repeated int lists follow at tags 3 to 6.
	    /// </summary>
	    [ProtoMember(1, IsRequired = true)]
	    public int RewardType
	    {
	    	get
            {
                return this._RewardType;
            }
            set
            {
                this._RewardType = value;
                this.RewardTypeHasVal = true;
            }
        }
        public bool RewardTypeSpecified
        {
            get
            {
                var e = this.RewardType;
                return this.RewardTypeHasVal;
            }
        }
	    public int _RewardType;
	    
	    [ProtoMember(2, IsRequired = false)]
	    public int Id
	    {
	    	get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
                this.IdHasVal = true;
            }
        }
        public bool IdSpecified
        {
            get
            {
                var e = this.Id;
                return this.IdHasVal;
            }
        }
	    public int _Id;
	    
		/// <summary>
		/// Items and ItemNums are separate lists, and nothing in this class keeps their lengths
		/// equal. Any pairing by index, such as Items[0] with ItemNums[0], depends on the code that
		/// fills both.
		/// </summary>
		[ProtoMember(3, TypeName="Shark.int")]
	    public List<int> Items = new List<int>();
		[ProtoMember(4, TypeName="Shark.int")]
	    public List<int> ItemNums = new List<int>();
		/// <summary>
		/// CopyItems and CopyItemNums form a second pair of the same shape at tags 5 and 6, again
		/// with no length check between them.
		/// </summary>
		[ProtoMember(5, TypeName="Shark.int")]
	    public List<int> CopyItems = new List<int>();
		[ProtoMember(6, TypeName="Shark.int")]
	    public List<int> CopyItemNums = new List<int>();
	
	    /// <summary>
	    /// Only RewardType and Id have flags; the four lists are created empty with each instance.
	    /// </summary>
	    private bool RewardTypeHasVal = false;
        private bool IdHasVal = false;
	    public GC_XingYuReward_Ret()
		{
		}
		
    }

	/// <summary>
	/// Shares MenPiao, MenPiaoRate, UserScore, RewardInfo and MissionList with GC_XingYuData_Ret,
	/// and the first three keep tags 2 to 4. RewardInfo moves from 12 to 6 and MissionList from 11
	/// to 7, so bytes from one class would not land on the same members of the other.
	/// </summary>
	[Message(1684)]
	[ProtoContract]
	public class GC_UpdateXingYuData_Ret
	{
	    /// <summary>
	    /// SeasonStartDate is the only long member in these classes, so it can hold values beyond
	    /// the int range that bounds the other scalar members.
	    /// </summary>
	    [ProtoMember(1, IsRequired = true)]
	    public long SeasonStartDate
	    {
	    	get
            {
                return this._SeasonStartDate;
            }
            set
            {
                this._SeasonStartDate = value;
                this.SeasonStartDateHasVal = true;
            }
        }
        public bool SeasonStartDateSpecified
        {
            get
            {
                var e = this.SeasonStartDate;
                return this.SeasonStartDateHasVal;
            }
        }
	    public long _SeasonStartDate;
	    [ProtoMember(2, IsRequired = true)]
	    public int MenPiao
	    {
	    	get
            {
                return this._MenPiao;
            }
            set
            {
                this._MenPiao = value;
                this.MenPiaoHasVal = true;
            }
        }
        public bool MenPiaoSpecified
        {
            get
            {
                var e = this.MenPiao;
                return this.MenPiaoHasVal;
            }
        }
	    public int _MenPiao;
	    [ProtoMember(3, IsRequired = true)]
	    public int MenPiaoRate
	    {
	    	get
            {
                return this._MenPiaoRate;
            }
            set
            {
                this._MenPiaoRate = value;
                this.MenPiaoRateHasVal = true;
            }
        }
        public bool MenPiaoRateSpecified
        {
            get
            {
                var e = this.MenPiaoRate;
                return this.MenPiaoRateHasVal;
            }
        }
	    public int _MenPiaoRate;
	    [ProtoMember(4, IsRequired = true)]
	    public int UserScore
	    {
	    	get
            {
                return this._UserScore;
            }
            set
            {
                this._UserScore = value;
                this.UserScoreHasVal = true;
            }
        }
        public bool UserScoreSpecified
        {
            get
            {
                var e = this.UserScore;
                return this.UserScoreHasVal;
            }
        }
	    public int _UserScore;
	    /// <summary>
	    /// LeftScore at tag 5 exists only in this class. It is flagged independently of UserScore,
	    /// so either can be specified without the other.
	    /// </summary>
	    [ProtoMember(5, IsRequired = true)]
	    public int LeftScore
	    {
	    	get
            {
                return this._LeftScore;
            }
            set
            {
                this._LeftScore = value;
                this.LeftScoreHasVal = true;
            }
        }
        public bool LeftScoreSpecified
        {
            get
            {
                var e = this.LeftScore;
                return this.LeftScoreHasVal;
            }
        }
	    public int _LeftScore;
	    [ProtoMember(6, IsRequired = true)]
	    public SMDStarCraftUserReward RewardInfo
	    {
	    	get
            {
                return this._RewardInfo;
            }
            set
            {
                this._RewardInfo = value;
                this.RewardInfoHasVal = true;
            }
        }
        public bool RewardInfoSpecified
        {
            get
            {
                return null != this.RewardInfo && this.RewardInfoHasVal;
            }
        }
	    public SMDStarCraftUserReward _RewardInfo;
	    
		[ProtoMember(7, TypeName="Shark.SMDStarCraftMissionData")]
	    public List<SMDStarCraftMissionData> MissionList = new List<SMDStarCraftMissionData>();
	
	    private bool SeasonStartDateHasVal = false;
        private bool MenPiaoHasVal = false;
        private bool MenPiaoRateHasVal = false;
        private bool UserScoreHasVal = false;
        private bool LeftScoreHasVal = false;
        private bool RewardInfoHasVal = false;
	    public GC_UpdateXingYuData_Ret()
		{
		}
		
    }

	//跨服神话副本进入
	[Message(1685)]
	[ProtoContract]
	public class CG_XingYuEnterCopy_Ask
	{
		[ProtoMember(1, IsRequired = true)]
	    public int StarID
	    {
	    	get
            {
                return this._StarID;
            }
            set
            {
                this._StarID = value;
                this.StarIDHasVal = true;
            }
        }
        public bool StarIDSpecified
        {
            get
            {
                var e = this.StarID;
                return this.StarIDHasVal;
            }
        }
	    public int _StarID;
	    /// <summary>
	    /// SceneId is not marked IsRequired, unlike StarID. A caller can set StarID alone and leave
	    /// SceneIdSpecified false with SceneId reading 0.
	    /// </summary>
	    [ProtoMember(2, IsRequired = false)]
	    public int SceneId
	    {
	    	get
            {
                return this._SceneId;
            }
            set
            {
                this._SceneId = value;
                this.SceneIdHasVal = true;
            }
        }
        public bool SceneIdSpecified
        {
            get
            {
                var e = this.SceneId;
                return this.SceneIdHasVal;
            }
        }
	    public int _SceneId;
	    
	
	    private bool StarIDHasVal = false;
        private bool SceneIdHasVal = false;
	    public CG_XingYuEnterCopy_Ask()
		{
		}
		
    }

	//玩家星座积分刷新
	[Message(1686)]
	[ProtoContract]
	public class SS_RefreshXingYuData
	{
	    /// <summary>
	    /// ServerData at tag 1 is marked IsRequired and UserData at tag 2 is not. Both Specified
	    /// properties need a non-null value as well as a prior assignment.
	    /// </summary>
	    [ProtoMember(1, IsRequired = true)]
	    public SMDStarCraftServerRankUnit ServerData
	    {
	    	get
            {
                return this._ServerData;
            }
            set
            {
                this._ServerData = value;
                this.ServerDataHasVal = true;
            }
        }
        public bool ServerDataSpecified
        {
            get
            {
                return null != this.ServerData && this.ServerDataHasVal;
            }
        }
	    public SMDStarCraftServerRankUnit _ServerData;
	    [ProtoMember(2, IsRequired = false)]
	    public SMDStarCraftUserRankUnit UserData
	    {
	    	get
            {
                return this._UserData;
            }
            set
            {
                this._UserData = value;
                this.UserDataHasVal = true;
            }
        }
        public bool UserDataSpecified
        {
            get
            {
                return null != this.UserData && this.UserDataHasVal;
            }
        }
	    public SMDStarCraftUserRankUnit _UserData;
	    
	
	    private bool ServerDataHasVal = false;
        private bool UserDataHasVal = false;
	    public SS_RefreshXingYuData()
		{
		}
		
    }

	
	//测试精魂召唤充值购买
	[Message(1687)]
	[ProtoContract]
	public class CG_ZhanLingLibaoBuyTest_Ask
	{
		/// <summary>
		/// Matches the single-IdData layout of CG_ChengZhangLibao_Ask and
		/// CG_ChengZhangLibaoBuyTest_Ask; the three differ only in class and Message number.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
	    public int IdData
	    {
	    	get
            {
                return this._IdData;
            }
            set
            {
                this._IdData = value;
                this.IdDataHasVal = true;
            }
        }
        public bool IdDataSpecified
        {
            get
            {
                var e = this.IdData;
                return this.IdDataHasVal;
            }
        }
	    public int _IdData;
	    
	
	    private bool IdDataHasVal = false;
	    public CG_ZhanLingLibaoBuyTest_Ask()
		{
		}
		
    }

	//测试成长礼包充值购买
	[Message(1688)]
	[ProtoContract]
	public class CG_ChengZhangLibaoBuyTest_Ask
	{
		/// <summary>
		/// The setter is the only path that raises IdDataHasVal. An object initializer such as new
		/// CG_ChengZhangLibaoBuyTest_Ask { IdData = 5 } marks the member specified, while assigning
		/// _IdData does not.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
	    public int IdData
	    {
	    	get
            {
                return this._IdData;
            }
            set
            {
                this._IdData = value;
                this.IdDataHasVal = true;
            }
        }
        public bool IdDataSpecified
        {
            get
            {
                var e = this.IdData;
                return this.IdDataHasVal;
            }
        }
	    public int _IdData;
	    
	
	    private bool IdDataHasVal = false;
	    public CG_ChengZhangLibaoBuyTest_Ask()
		{
		}
		
    }

	
	//分组据点所有obj坐标
	[Message(1689)]
	[ProtoContract]
	public class GC_SyncAllGroupPointObjPos
	{
		/// <summary>
		/// Carries two flagged ints, GroupPointId and Count, followed by three lists of object ids
		/// and X and Z float positions.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
	    public int GroupPointId
	    {
	    	get
            {
                return this._GroupPointId;
            }
            set
            {
                this._GroupPointId = value;
                this.GroupPointIdHasVal = true;
            }
        }
        public bool GroupPointIdSpecified
        {
            get
            {
                var e = this.GroupPointId;
                return this.GroupPointIdHasVal;
            }
        }
	    public int _GroupPointId;
	    /// <summary>
	    /// Count is a separate required member, not computed from ObjIdList. Setting Count = 3
	    /// while each list holds 2 entries is accepted, since nothing in the class compares them.
	    /// </summary>
	    [ProtoMember(2, IsRequired = true)]
	    public int Count
	    {
	    	get
            {
                return this._Count;
            }
            set
            {
                this._Count = value;
                this.CountHasVal = true;
            }
        }
        public bool CountSpecified
        {
            get
            {
                var e = this.Count;
                return this.CountHasVal;
            }
        }
	    public int _Count;
	    
		/// <summary>
		/// Any link between entry i of ObjIdList and entry i of the two position lists is not
		/// enforced here; the three lists grow independently.
		/// </summary>
		[ProtoMember(3, TypeName="Shark.int")]
	    public List<int> ObjIdList = new List<int>();
		/// <summary>
		/// Positions carry only X and Z float components; the message has no list for a third axis.
		/// </summary>
		[ProtoMember(4, TypeName="Shark.float")]
	    public List<float> ObjXPosList = new List<float>();
		[ProtoMember(5, TypeName="Shark.float")]
	    public List<float> ObjZPosList = new List<float>();
	
	    private bool GroupPointIdHasVal = false;
        private bool CountHasVal = false;
	    public GC_SyncAllGroupPointObjPos()
		{
		}
		
    }

	//请求获取分组据点场景怪信息
	[Message(1690)]
	[ProtoContract]
	public class CG_GetAllGroupPointObjPos
	{
		/// <summary>
		/// GroupPointId uses tag 1, as in GC_SyncAllGroupPointObjPos, so an id set here encodes
		/// exactly as that message's first field does.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
	    public int GroupPointId
	    {
	    	get
            {
                return this._GroupPointId;
            }
            set
            {
                this._GroupPointId = value;
                this.GroupPointIdHasVal = true;
            }
        }
        public bool GroupPointIdSpecified
        {
            get
            {
                var e = this.GroupPointId;
                return this.GroupPointIdHasVal;
            }
        }
	    public int _GroupPointId;
	    
	
	    private bool GroupPointIdHasVal = false;
	    public CG_GetAllGroupPointObjPos()
		{
		}
		
    }

	
	//通知玩家与怪物对话结束
	[Message(1691)]
	[ProtoContract]
	public class GC_SkillOnGroupPointFinish
	{
		/// <summary>
		/// ObjId comes first at tag 1 and GroupPointId second at tag 2, the reverse of the two
		/// group point messages above, where GroupPointId holds tag 1.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
	    public int ObjId
	    {
	    	get
            {
                return this._ObjId;
            }
            set
            {
                this._ObjId = value;
                this.ObjIdHasVal = true;
            }
        }
        public bool ObjIdSpecified
        {
            get
            {
                var e = this.ObjId;
                return this.ObjIdHasVal;
            }
        }
	    public int _ObjId;
	    [ProtoMember(2, IsRequired = true)]
	    public int GroupPointId
	    {
	    	get
            {
                return this._GroupPointId;
            }
            set
            {
                this._GroupPointId = value;
                this.GroupPointIdHasVal = true;
            }
        }
        public bool GroupPointIdSpecified
        {
            get
            {
                var e = this.GroupPointId;
                return this.GroupPointIdHasVal;
            }
        }
	    public int _GroupPointId;
	    
	
	    private bool ObjIdHasVal = false;
        private bool GroupPointIdHasVal = false;
	    public GC_SkillOnGroupPointFinish()
		{
		}
		
    }

	
	//购买神魔疆域击杀BOSS次数
	[Message(1692)]
	[ProtoContract]
	public class CG_ShenMoJiangYuBuyKillBossTire_Ask
	{
		/// <summary>
		/// Has no members, like the other empty classes here, so construction needs no setup and
		/// the instance encodes to an empty payload.
		/// </summary>
		public CG_ShenMoJiangYuBuyKillBossTire_Ask()
		{
		}
		
    }

	
	//购买神魔疆域击杀BOSS次数返回
	[Message(1693)]
	[ProtoContract]
	public class GC_ShenMoJiangYuBuyKillBossTire_Ret
	{
	    /// <summary>
	    /// A reply built without touching IsSuccess reads false, just like an explicit IsSuccess =
	    /// false. Only IsSuccessSpecified tells the two apart.
	    /// </summary>
	    [ProtoMember(1, IsRequired = true)]
	    public bool IsSuccess
	    {
	    	get
            {
                return this._IsSuccess;
            }
            set
            {
                this._IsSuccess = value;
                this.IsSuccessHasVal = true;
            }
        }
        public bool IsSuccessSpecified
        {
            get
            {
                var e = this.IsSuccess;
                return this.IsSuccessHasVal;
            }
        }
	    public bool _IsSuccess;
	    
	
	    private bool IsSuccessHasVal = false;
	    public GC_ShenMoJiangYuBuyKillBossTire_Ret()
		{
		}
		
    }

	
	//天机宝阁请求
	[Message(1694)]
	[ProtoContract]
	public class CG_TianJiBaoGe_Ask
	{
		/// <summary>
		/// Type and Param are independent required ints with their own flags. For example, Type = 2
		/// with Param never set gives TypeSpecified true, ParamSpecified false and Param reading 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
	    public int Type
	    {
	    	get
            {
                return this._Type;
            }
            set
            {
                this._Type = value;
                this.TypeHasVal = true;
            }
        }
        public bool TypeSpecified
        {
            get
            {
                var e = this.Type;
                return this.TypeHasVal;
            }
        }
	    public int _Type;
	    [ProtoMember(2, IsRequired = true)]
	    public int Param
	    {
	    	get
            {
                return this._Param;
            }
            set
            {
                this._Param = value;
                this.ParamHasVal = true;
            }
        }
        public bool ParamSpecified
        {
            get
            {
                var e = this.Param;
                return this.ParamHasVal;
            }
        }
	    public int _Param;
	    
	
	    /// <summary>
	    /// Both flags start false, so a default-constructed instance reports neither member as
	    /// specified until its setters run.
	    /// </summary>
	    private bool TypeHasVal = false;
        private bool ParamHasVal = false;
	    public CG_TianJiBaoGe_Ask()
		{
		}
		
    }

}
