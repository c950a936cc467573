/*
 * Defines 32 protobuf-net message classes, each marked with ProtoContract and a MessageAttribute
 * whose ushort values run from 1733 to 1764 without repeats. Every scalar, string or object member
 * follows one pattern: a public backing field, a property whose setter stores the value and raises
 * a private HasVal flag, and a read-only <Name>Specified property that reports that flag, with a
 * null test added for reference types. Repeated members are lists created with the instance, so
 * they start empty rather than null. Serialization fills the classes through their property
 * setters, and callers build or read them the same way.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Shark;

namespace Shark
{
    #region 金字塔抽宝[GC>CG]
    //类模块：[6;26][GC_TreasureHunt_Ret][英雄城战]====================
    [global::MessageAttribute((ushort)1733)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class GC_TreasureHunt_Ret
    {
        /// <summary>
        /// protobuf-net creates instances through this parameterless constructor and then assigns
        /// only the members it finds in the incoming data, so any field missing from the payload
        /// keeps both its default value and a false Specified result.
        /// </summary>
        public GC_TreasureHunt_Ret() { }
        //----------------------字段定义----------------------//
        #region Request[GC>CG] GC_TreasureHunt_Ret
        public int _Result;
        /// <summary>
        /// Backing fields are public, and writing one directly skips the setter: after _Action = 5
        /// the property returns 5 but ActionSpecified still reports false, so code that relies on
        /// the flag must assign through Action.
        /// </summary>
        public int _Action;
        /// <summary>
        /// The number given to ProtoMember is the field tag on the wire; renaming a property is
        /// invisible to the peer, but changing or reusing a tag number breaks decoding on whichever
        /// side still uses the old one.
        /// </summary>
        public int _Param;
        /// <summary>
        /// Null until Data is assigned, and still null after deserialization when tag 4 is not in
        /// the payload, so readers should test DataSpecified or null before dereferencing it.
        /// </summary>
        public SMDTreasureHuntData _Data;
        //Result[1](result,Desc:数据返回结果,sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int Result
        {
            get { return _Result; }
            // Any assignment raises the flag, zero included: Result = 0 leaves the stored value
            // equal to that of a fresh instance, yet ResultSpecified turns from false to true,
            // which is the only way to tell an explicit zero from an untouched member.
            set { _Result = value; ResultHasVal = true; }
        }
        /// <summary>
        /// Only ever raised, never lowered; nothing in the class resets it, so an instance reused
        /// for a second message keeps reporting Result as set from the first.
        /// </summary>
        private bool ResultHasVal = false;
        /// <summary>
        /// The &lt;Member&gt;Specified name is the pattern protobuf-net looks for when asking
        /// whether a member has a value to write, so this property matters to serialization as well
        /// as to callers.
        /// </summary>
        public bool ResultSpecified
        {
            get{
                {int _x = Result;}
                return ResultHasVal;
            }
        }
        //Action[2](action,Desc:服务器-->客户端,sint3)
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        	public int Action
        {
            get { return _Action; }
            // Assigning the same value twice is harmless: the second call rewrites _Action and
            // leaves ActionHasVal at true.
            set { _Action = value; ActionHasVal = true; }
        }
        private bool ActionHasVal = false;
        public bool ActionSpecified
        {
            get{
                {int _x = Action;}
                return ActionHasVal;
            }
        }
        //Param[3](param,Desc:客户端-->服务器,sint3)
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        	public int Param
        {
            get { return _Param; }
            // Param and Action keep separate flags, so setting one never makes the other count as
            // specified.
            set { _Param = value; ParamHasVal = true; }
        }
        private bool ParamHasVal = false;
        public bool ParamSpecified
        {
            get{
                {int _x = Param;}
                return ParamHasVal;
            }
        }
        //Data[4](data,Desc:drawprizerecord存储数据,M>CDrawPrizeRecord)
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        	public SMDTreasureHuntData Data
        {
            get { return _Data; }
            set { _Data = value; DataHasVal = true; }
        }
        private bool DataHasVal = false;
        public bool DataSpecified
        {
            get{
                // Data = null still raises DataHasVal, but the null test makes DataSpecified
                // false, so a cleared reference is reported as absent; true needs a non-null
                // object that came in through the setter.
                return (Data!=null) && DataHasVal;
            }
        }
        #endregion
    }
    #endregion

    #region 黑卡系统[CG>GC]
    //类模块：[12;30][CG_BlackCard_Ask][英雄城战]====================
    [global::MessageAttribute((ushort)1734)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class CG_BlackCard_Ask
    {
        /// <summary>
        /// The constructor does no setup, so Action, Param and ParamString all start with their
        /// Specified properties false.
        /// </summary>
        public CG_BlackCard_Ask() { }
        //----------------------字段定义----------------------//
        #region Request[CG>GC] CG_BlackCard_Ask
        public int _Action;
        public int _Param;
        /// <summary>
        /// Unlike the int fields, which start at 0, this starts null, and a null here is what keeps
        /// ParamStringSpecified false.
        /// </summary>
        public string _ParamString;
        //Action[1](action,Desc:操作:0-请求数据,sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int Action
        {
            get { return _Action; }
            // As with every setter in this file, the value is stored without range checks; any int
            // is accepted and flagged.
            set { _Action = value; ActionHasVal = true; }
        }
        private bool ActionHasVal = false;
        public bool ActionSpecified
        {
            get{
                {int _x = Action;}
                return ActionHasVal;
            }
        }
        //Param[2](param,Desc:参数,sint3)
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        	public int Param
        {
            get { return _Param; }
            set { _Param = value; ParamHasVal = true; }
        }
        private bool ParamHasVal = false;
        public bool ParamSpecified
        {
            get{
                {int _x = Param;}
                return ParamHasVal;
            }
        }
        //ParamString[3](paramString,Desc:参数字符串(action为4，5时有效),T)
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        	public string ParamString
        {
            // ParamString is declared IsRequired = false, unlike Action and Param, so a message
            // that never assigns it is a normal shape for this class.
            get { return _ParamString; }
            // Raises the flag even for null, which is why ParamStringSpecified needs its own null
            // test below.
            set { _ParamString = value; ParamStringHasVal = true; }
        }
        private bool ParamStringHasVal = false;
        public bool ParamStringSpecified
        {
            get{
                // Example: ParamString = null gives flag true but Specified false; ParamString =
                // "x" gives both true; never assigning it gives both false.
                return (ParamString!=null) && ParamStringHasVal;
            }
        }
        #endregion
    }
    //类模块：[13;31][GC_BlackCard_Ret][英雄城战]====================
    [global::MessageAttribute((ushort)1735)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class GC_BlackCard_Ret
    {
        /// <summary>
        /// Carries Action and Param like CG_BlackCard_Ask but replaces the string with a
        /// SMDBlackCardData object; the two classes share no code or state.
        /// </summary>
        public GC_BlackCard_Ret() { }
        //----------------------字段定义----------------------//
        #region Request[GC>CG] GC_BlackCard_Ret
        public int _Action;
        public int _Param;
        /// <summary>
        /// Writing _Data directly stores the object without raising DataHasVal, so DataSpecified
        /// stays false even for a non-null value put there that way.
        /// </summary>
        public SMDBlackCardData _Data;
        //Action[1](action,Desc:服务器-->客户端,sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int Action
        {
            get { return _Action; }
            // Each setter touches only its own field and flag, so order of assignment among
            // Action, Param and Data makes no difference.
            set { _Action = value; ActionHasVal = true; }
        }
        private bool ActionHasVal = false;
        public bool ActionSpecified
        {
            get{
                {int _x = Action;}
                return ActionHasVal;
            }
        }
        //Param[2](param,Desc:客户端-->服务器,sint3)
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        	public int Param
        {
            get { return _Param; }
            set { _Param = value; ParamHasVal = true; }
        }
        private bool ParamHasVal = false;
        public bool ParamSpecified
        {
            get{
                {int _x = Param;}
                return ParamHasVal;
            }
        }
        //Data[3](data,Desc:drawprizerecord存储数据,M>CDrawPrizeRecord)
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        	public SMDBlackCardData Data
        {
            get { return _Data; }
            set { _Data = value; DataHasVal = true; }
        }
        private bool DataHasVal = false;
        public bool DataSpecified
        {
            get{
                // Both conditions must hold; either a null Data or a flag never raised yields
                // false.
                return (Data!=null) && DataHasVal;
            }
        }
        #endregion
    }
    #endregion

    #region 聚宝盆[CG>GC]
    //类模块：[14;32][CG_JuBaoPen_Ask][英雄城战]====================
    [global::MessageAttribute((ushort)1736)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class CG_JuBaoPen_Ask
    {
        /// <summary>
        /// Holds a single member, so ActionSpecified alone tells whether anything was set on this
        /// instance.
        /// </summary>
        public CG_JuBaoPen_Ask() { }
        //----------------------字段定义----------------------//
        #region Request[CG>GC] CG_JuBaoPen_Ask
        public int _Action;
        //Action[1](action,Desc:操作:0获得祈福值[param]，1获取聚宝盆信息，2购买抽宝盆[param],sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int Action
        {
            get { return _Action; }
            // Setting Action to its default 0 still counts: ActionSpecified becomes true and the
            // value is treated as given.
            set { _Action = value; ActionHasVal = true; }
        }
        private bool ActionHasVal = false;
        public bool ActionSpecified
        {
            get{
                {int _x = Action;}
                return ActionHasVal;
            }
        }
        #endregion
    }
    //类模块：[15;33][GC_JuBaoPen_Ret][英雄城战]====================
    [global::MessageAttribute((ushort)1737)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class GC_JuBaoPen_Ret
    {
        /// <summary>
        /// Carries two object members with different requirements: Data is declared IsRequired =
        /// true and Draw IsRequired = false, while both Specified properties apply the same
        /// null-and-flag test.
        /// </summary>
        public GC_JuBaoPen_Ret() { }
        //----------------------字段定义----------------------//
        #region Request[GC>CG] GC_JuBaoPen_Ret
        public int _Action;
        public SMDJuBaoPenData _Data;
        /// <summary>
        /// Draw may be absent from a valid message; when tag 3 is missing it stays null, so readers
        /// should check DrawSpecified before use.
        /// </summary>
        public SMDDrawPrizeRecord _Draw;
        //Action[1](action,Desc:服务器返回请求码,sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int Action
        {
            get { return _Action; }
            set { _Action = value; ActionHasVal = true; }
        }
        private bool ActionHasVal = false;
        public bool ActionSpecified
        {
            get{
                {int _x = Action;}
                return ActionHasVal;
            }
        }
        //Data[2](data,Desc:聚宝盆信息,M>CDrawPrizeRecord)
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        	public SMDJuBaoPenData Data
        {
            get { return _Data; }
            // Replacing Data with another object keeps the flag up; only the stored reference
            // changes.
            set { _Data = value; DataHasVal = true; }
        }
        private bool DataHasVal = false;
        public bool DataSpecified
        {
            get{
                return (Data!=null) && DataHasVal;
            }
        }
        //Draw[3](draw,Desc:此次抽奖结果,M>CDrawPrizeRecord)
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        	public SMDDrawPrizeRecord Draw
        {
            get { return _Draw; }
            set { _Draw = value; DrawHasVal = true; }
        }
        private bool DrawHasVal = false;
        public bool DrawSpecified
        {
            get{
                // True only after a non-null value has passed through the Draw setter.
                return (Draw!=null) && DrawHasVal;
            }
        }
        #endregion
    }
    //类模块：[16;34][GC_JuBaoPenGrandPrize_Ret][英雄城战]====================
    [global::MessageAttribute((ushort)1738)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class GC_JuBaoPenGrandPrize_Ret
    {
        /// <summary>
        /// Has no scalar members and so no HasVal flags; Records is created empty with the
        /// instance, so an absent tag leaves an empty list rather than null, and an empty list adds
        /// nothing to the encoded message. When data is merged into an existing instance,
        /// protobuf-net by default appends decoded elements to the list already there, so clear it
        /// first if the instance is reused.
        /// </summary>
        public GC_JuBaoPenGrandPrize_Ret() { }
        //----------------------字段定义----------------------//
        #region Request[GC>CG] GC_JuBaoPenGrandPrize_Ret
        //Records[1](records,Desc:聚宝盆大奖记录,^CJuBaoPenPrizeRecord)
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDJuBaoPenPrizeRecord")]
        	public System.Collections.Generic.List<SMDJuBaoPenPrizeRecord> Records = new System.Collections.Generic.List<SMDJuBaoPenPrizeRecord>();
        #endregion
    }
    //类模块：[20;35][GC_KickMe_Ret][英雄城战]====================
    [global::MessageAttribute((ushort)1739)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class GC_KickMe_Ret
    {
        /// <summary>
        /// Carries one string; an instance whose reason was never assigned, or was assigned null,
        /// reports reasonSpecified as false.
        /// </summary>
        public GC_KickMe_Ret() { }
        //----------------------字段定义----------------------//
        #region Request[GC>CG] GC_KickMe_Ret
        public string _reason;
        //reason[1](reason,Desc:客户端，提示：原因// itype：指令类型）,T)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public string reason
        {
            get { return _reason; }
            // The lowercase property and flag names differ in style from the rest of the file, but
            // the pattern is identical: store the value, raise the flag.
            set { _reason = value; reasonHasVal = true; }
        }
        private bool reasonHasVal = false;
        public bool reasonSpecified
        {
            get{
                // Example: reason = "x" gives true; reason = null afterwards gives false again,
                // although reasonHasVal remains true.
                return (reason!=null) && reasonHasVal;
            }
        }
        #endregion
    }
    #endregion

    #region 物品Get回调[GC>CG]
    //类模块：[21;36][GC_GetStoreCoin_Ret][英雄城战]====================
    [global::MessageAttribute((ushort)1740)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class GC_GetStoreCoin_Ret
    {
        /// <summary>
        /// Five independent members, all IsRequired = true; nothing in the class checks them
        /// against one another, so for example Amount is not computed from Sum and must be assigned
        /// on its own.
        /// </summary>
        public GC_GetStoreCoin_Ret() { }
        //----------------------字段定义----------------------//
        #region Request[GC>CG] GC_GetStoreCoin_Ret
        public int _Product;
        public int _Sum;
        public int _Amount;
        public int _Type;
        /// <summary>
        /// _Currency is the only reference-typed member in this class, so CurrencySpecified is the
        /// only Specified property here that also tests for null.
        /// </summary>
        public string _Currency;
        //Product[1](product_id,Desc:内购产品ID,sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int Product
        {
            get { return _Product; }
            // Setting Product and Sum leaves AmountSpecified, TypeSpecified and CurrencySpecified
            // false until those members are assigned too.
            set { _Product = value; ProductHasVal = true; }
        }
        private bool ProductHasVal = false;
        public bool ProductSpecified
        {
            get{
                {int _x = Product;}
                return ProductHasVal;
            }
        }
        //Sum[2](sum,Desc:数量,sint3)
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        	public int Sum
        {
            get { return _Sum; }
            set { _Sum = value; SumHasVal = true; }
        }
        private bool SumHasVal = false;
        public bool SumSpecified
        {
            get{
                {int _x = Sum;}
                return SumHasVal;
            }
        }
        //Amount[3](amount,Desc:花费总金额,sint3)
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        	public int Amount
        {
            get { return _Amount; }
            set { _Amount = value; AmountHasVal = true; }
        }
        private bool AmountHasVal = false;
        public bool AmountSpecified
        {
            get{
                {int _x = Amount;}
                return AmountHasVal;
            }
        }
        //Type[4](type,Desc:获得方式1为直购其他为0,sint3)
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        	public int Type
        {
            get { return _Type; }
            // Type is stored as any int; the class does not restrict it to the values named in its
            // comment.
            set { _Type = value; TypeHasVal = true; }
        }
        private bool TypeHasVal = false;
        public bool TypeSpecified
        {
            get{
                {int _x = Type;}
                return TypeHasVal;
            }
        }
        //Currency[5](currency,Desc:货币,T)
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        	public string Currency
        {
            get { return _Currency; }
            set { _Currency = value; CurrencyHasVal = true; }
        }
        private bool CurrencyHasVal = false;
        public bool CurrencySpecified
        {
            get{
                // A Currency that was assigned but later set to null reads as not specified, while
                // the four int members can never be reset to unspecified.
                return (Currency!=null) && CurrencyHasVal;
            }
        }
        #endregion
    }
    #endregion

    #region 腾讯通用收藏+首充[GC>CG]
    //类模块：[22;37][CG_GetFirstLoginReward][英雄城战]====================
    [global::MessageAttribute((ushort)1741)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class CG_GetFirstLoginReward
    {
        /// <summary>
        /// Declares no members, so an instance carries no data of its own and encodes to an empty
        /// payload; only its type and its MessageAttribute value set it apart from other empty
        /// classes such as CG_OpenNiuDanJi_Ask.
        /// </summary>
        public CG_GetFirstLoginReward() { }
        #region Request[CG>GC] CG_GetFirstLoginReward
        #endregion
    }
    #endregion

    #region 活动届限时信息[15;36][GC_ActivityTimeInfo][英雄城战]
    /// <summary>
    /// Marks GC_ActivityTimeInfo with 1742, continuing the unbroken run of values that starts at
    /// 1733 in this file.
    /// </summary>
    [global::MessageAttribute((ushort)1742)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class GC_ActivityTimeInfo
    {
        /// <summary>
        /// Its only member is the Data list, created empty here; with no Specified property, the
        /// list's length is the only sign of content.
        /// </summary>
        public GC_ActivityTimeInfo() { }
        //----------------------字段定义----------------------//
        #region Request[GC>CG] GC_ActivityTimeInfo
        //Data[1](data,^ActivityTimeInfo)
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.ActivityTimeInfo")]
        	public System.Collections.Generic.List<ActivityTimeInfo> Data = new System.Collections.Generic.List<ActivityTimeInfo>();
        #endregion
    }
    #endregion

    #region 许愿池[CG>GC]
    //类模块：[16;31][CG_ActivityPray_Ask][英雄城战]====================
    [global::MessageAttribute((ushort)1743)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class CG_ActivityPray_Ask
    {
        /// <summary>
        /// Three required int members with independent flags; the constructor sets none of them, so
        /// a sender must assign each one for all three to count as specified.
        /// </summary>
        public CG_ActivityPray_Ask() { }
        #region Request[CG>GC] CG_ActivityPray_Ask
        public int _Action;
        public int _ActivityId;
        /// <summary>
        /// Starts at 0 like the other int fields; 0 read from Param alone cannot show whether it
        /// was sent.
        /// </summary>
        public int _Param;
        //Action[1](Action,Desc:客户端->服务器#1获取（param：已经抽取的礼包个数）#2洗牌#3抽取奖品#4购买奖品,sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int Action
        {
            get { return _Action; }
            set { _Action = value; ActionHasVal = true; }
        }
        private bool ActionHasVal = false;
        public bool ActionSpecified
        {
            get{
                {int _x = Action;}
                return ActionHasVal;
            }
        }
        //ActivityId[2](ActivityId,Desc:id编号（小届）,sint3)
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        	public int ActivityId
        {
            get { return _ActivityId; }
            set { _ActivityId = value; ActivityIdHasVal = true; }
        }
        private bool ActivityIdHasVal = false;
        public bool ActivityIdSpecified
        {
            get{
                {int _x = ActivityId;}
                return ActivityIdHasVal;
            }
        }
        //Param[3](param,Desc:所需参数（当action=4时：是一个物品配置id，action=3：是一个包裹索引index）,sint3)
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        	public int Param
        {
            get { return _Param; }
            // Param's meaning varies with Action according to its comment, but the setter stores
            // any int and raises ParamHasVal without checking it against Action.
            set { _Param = value; ParamHasVal = true; }
        }
        private bool ParamHasVal = false;
        public bool ParamSpecified
        {
            get{
                {int _x = Param;}
                return ParamHasVal;
            }
        }
        #endregion
    }
    //类模块：[17;32][GC_ActivityPray_Ret][英雄城战]====================
    [global::MessageAttribute((ushort)1744)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class GC_ActivityPray_Ret
    {
        /// <summary>
        /// Combines three flagged int members, three unflagged lists and one optional object.
        /// ItemId and ItemNum are separate lists and nothing here keeps their lengths equal, so any
        /// pairing by index is up to the code that fills and reads them.
        /// </summary>
        public GC_ActivityPray_Ret() { }
        //----------------------字段定义----------------------//
        #region Request[GC>CG] GC_ActivityPray_Ret
        public int _Action;
        public int _ActivityId;
        public int _Param;
        /// <summary>
        /// RecordData is declared IsRequired = false; a message without tag 7 leaves this null.
        /// </summary>
        public SMDPrayRecordData _RecordData;
        //Action[1](action,Desc:服务器返回请求码,sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int Action
        {
            get { return _Action; }
            set { _Action = value; ActionHasVal = true; }
        }
        private bool ActionHasVal = false;
        public bool ActionSpecified
        {
            get{
                {int _x = Action;}
                return ActionHasVal;
            }
        }
        //ActivityId[2](ActivityId,Desc:id编号（小届）,sint3)
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        	public int ActivityId
        {
            get { return _ActivityId; }
            // ActivityId shares tag 2 with the same member in CG_ActivityPray_Ask, but the two
            // classes are independent and must be kept in step by hand.
            set { _ActivityId = value; ActivityIdHasVal = true; }
        }
        private bool ActivityIdHasVal = false;
        public bool ActivityIdSpecified
        {
            get{
                {int _x = ActivityId;}
                return ActivityIdHasVal;
            }
        }
        //Param[3](param,Desc:当action=2时操作：param=0初始化返回已抽中项索引列表，待抽的道具id列表#param=1当前所有奖池8个剩余物品列表,sint3)
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        	public int Param
        {
            get { return _Param; }
            set { _Param = value; ParamHasVal = true; }
        }
        private bool ParamHasVal = false;
        public bool ParamSpecified
        {
            get{
                {int _x = Param;}
                return ParamHasVal;
            }
        }
        //ItemId[4](ItemId,Desc:_cardIndex=0,sint3)
        [global::ProtoBuf.ProtoMember(4, TypeName = "Shark.int")]
        	public System.Collections.Generic.List<int> ItemId = new System.Collections.Generic.List<int>();
        //ItemNum[5](ItemNum,Desc:_every card num,sint3)
        [global::ProtoBuf.ProtoMember(5, TypeName = "Shark.int")]
        	public System.Collections.Generic.List<int> ItemNum = new System.Collections.Generic.List<int>();
        //BuyGoods[6](BuyGoods,Desc:商城处购买的道具,^SMDGoodInfo)
        [global::ProtoBuf.ProtoMember(6, TypeName = "Shark.SMDGoodInfo")]
        	public System.Collections.Generic.List<SMDGoodInfo> BuyGoods = new System.Collections.Generic.List<SMDGoodInfo>();
        //RecordData[7](RecordData,Desc:许愿池活动记录数据,M>CPrayRecordData)
        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        	public SMDPrayRecordData RecordData
        {
            get { return _RecordData; }
            // Assigning a new record object replaces the old reference; the flag was already true
            // and stays so.
            set { _RecordData = value; RecordDataHasVal = true; }
        }
        private bool RecordDataHasVal = false;
        public bool RecordDataSpecified
        {
            get{
                // Example: never assigned gives false, assigned a non-null object gives true,
                // assigned null afterwards gives false.
                return (RecordData!=null) && RecordDataHasVal;
            }
        }
        #endregion
    }
    #endregion

    #region 获取信件[CG>GC]
    //类模块：[17;33][CG_MaiDianSuit_Ask][英雄城战]====================
    [global::MessageAttribute((ushort)1745)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class CG_MaiDianSuit_Ask
    {
        /// <summary>
        /// Four required int members, all starting at 0 with flags down; a member set to 0 and one
        /// never set hold the same value and differ only in their Specified result.
        /// </summary>
        public CG_MaiDianSuit_Ask() { }
        //----------------------字段定义----------------------//
        #region Request[CG>GC] CG_MaiDianSuit_Ask
        public int _MaiDian;
        public int _Action;
        public int _SuitId;
        public int _Param;
        //MaiDian[1](MaiDian,Desc:MaiDian,sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int MaiDian
        {
            get { return _MaiDian; }
            // MaiDian is an ordinary int member here; its setter raises only MaiDianHasVal.
            set { _MaiDian = value; MaiDianHasVal = true; }
        }
        private bool MaiDianHasVal = false;
        public bool MaiDianSpecified
        {
            get{
                {int _x = MaiDian;}
                return MaiDianHasVal;
            }
        }
        //Action[2](Action,Desc:操作,sint3)
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        	public int Action
        {
            get { return _Action; }
            set { _Action = value; ActionHasVal = true; }
        }
        private bool ActionHasVal = false;
        public bool ActionSpecified
        {
            get{
                {int _x = Action;}
                return ActionHasVal;
            }
        }
        //SuitId[3](SuitId,Desc:MaiDian,sint3)
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        	public int SuitId
        {
            get { return _SuitId; }
            // SuitId's flag is independent of MaiDian's, so a request can report one as specified
            // and not the other.
            set { _SuitId = value; SuitIdHasVal = true; }
        }
        private bool SuitIdHasVal = false;
        public bool SuitIdSpecified
        {
            get{
                {int _x = SuitId;}
                return SuitIdHasVal;
            }
        }
        //Param[4](Param,Desc:param,sint3)
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        	public int Param
        {
            get { return _Param; }
            set { _Param = value; ParamHasVal = true; }
        }
        private bool ParamHasVal = false;
        public bool ParamSpecified
        {
            get{
                {int _x = Param;}
                // The Specified result depends only on the flag, never on the value, so Param = -1
                // and Param = 0 both report true once assigned.
                return ParamHasVal;
            }
        }
        #endregion
    }
    /// <summary>
    /// Value 1746 directly follows the 1745 of CG_MaiDianSuit_Ask, keeping this file's run without
    /// gaps.
    /// </summary>
    [global::MessageAttribute((ushort)1746)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class GC_MaiDianSuit_Ret
    {
        /// <summary>
        /// Repeats the four int members of CG_MaiDianSuit_Ask under the same tags 1 to 4 and adds
        /// Data at tag 5; the two classes share no code, so a change to one does not carry over to
        /// the other.
        /// </summary>
        public GC_MaiDianSuit_Ret() { }
        //----------------------字段定义----------------------//
        #region Request[GC>CG] GC_MaiDianSuit_Ret
        public int _MaiDian;
        public int _Action;
        public int _SuitId;
        public int _Param;
        /// <summary>
        /// The only member here that can be null; the four ints always hold a value even when
        /// unflagged.
        /// </summary>
        public SMDMaiDianData _Data;
        //MaiDian[1](MaiDian,Desc:MaiDian,sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int MaiDian
        {
            get { return _MaiDian; }
            set { _MaiDian = value; MaiDianHasVal = true; }
        }
        private bool MaiDianHasVal = false;
        public bool MaiDianSpecified
        {
            get{
                {int _x = MaiDian;}
                return MaiDianHasVal;
            }
        }
        //Action[2](Action,Desc:操作,sint3)
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        	public int Action
        {
            get { return _Action; }
            set { _Action = value; ActionHasVal = true; }
        }
        private bool ActionHasVal = false;
        public bool ActionSpecified
        {
            get{
                {int _x = Action;}
                return ActionHasVal;
            }
        }
        //SuitId[3](SuitId,sint3)
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        	public int SuitId
        {
            get { return _SuitId; }
            set { _SuitId = value; SuitIdHasVal = true; }
        }
        private bool SuitIdHasVal = false;
        public bool SuitIdSpecified
        {
            get{
                {int _x = SuitId;}
                return SuitIdHasVal;
            }
        }
        //Param[4](Param,Desc:param,sint3)
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        	public int Param
        {
            get { return _Param; }
            set { _Param = value; ParamHasVal = true; }
        }
        private bool ParamHasVal = false;
        public bool ParamSpecified
        {
            get{
                {int _x = Param;}
                return ParamHasVal;
            }
        }
        //Data[5](Data,Desc:数据,M>CMaiDianData)
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        	public SMDMaiDianData Data
        {
            get { return _Data; }
            // Stores the given reference and raises the flag in one step, with no null check at
            // assignment time.
            set { _Data = value; DataHasVal = true; }
        }
        private bool DataHasVal = false;
        public bool DataSpecified
        {
            get{
                // Null is checked at read time instead, so a null Data is reported as unspecified.
                return (Data!=null) && DataHasVal;
            }
        }
        #endregion
    }
    #endregion

    #region 特权[GC>CG]
    //类模块：[18;34][CG_Privilege_Ask][英雄城战]====================
    [global::MessageAttribute((ushort)1747)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class CG_Privilege_Ask
    {
        /// <summary>
        /// Two required int members only; each must pass through its own setter for its Specified
        /// property to report true.
        /// </summary>
        public CG_Privilege_Ask() { }
        //----------------------字段定义----------------------//
        #region Request[CG>GC] CG_Privilege_Ask
        public int _Action;
        public int _Param;
        //Action[1](Action,Desc:操作0#1试用,sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int Action
        {
            get { return _Action; }
            set { _Action = value; ActionHasVal = true; }
        }
        private bool ActionHasVal = false;
        public bool ActionSpecified
        {
            get{
                {int _x = Action;}
                return ActionHasVal;
            }
        }
        //Param[2](Param,Desc:param,sint3)
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        	public int Param
        {
            get { return _Param; }
            // No relation between Action and Param is enforced; any combination is stored as
            // given.
            set { _Param = value; ParamHasVal = true; }
        }
        private bool ParamHasVal = false;
        public bool ParamSpecified
        {
            get{
                {int _x = Param;}
                return ParamHasVal;
            }
        }
        #endregion
    }
    //类模块：[19;35][GC_Privilege_Ret][英雄城战]====================
    [global::MessageAttribute((ushort)1748)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class GC_Privilege_Ret
    {
        /// <summary>
        /// Shares tags 1 and 2 with CG_Privilege_Ask and adds two lists at tags 3 and 4; the lists
        /// have no Specified properties and start empty.
        /// </summary>
        public GC_Privilege_Ret() { }
        //----------------------字段定义----------------------//
        #region Request[GC>CG] GC_Privilege_Ret
        public int _Action;
        public int _Param;
        //Action[1](Action,Desc:操作0#1试用,sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int Action
        {
            get { return _Action; }
            set { _Action = value; ActionHasVal = true; }
        }
        private bool ActionHasVal = false;
        public bool ActionSpecified
        {
            get{
                {int _x = Action;}
                return ActionHasVal;
            }
        }
        //Param[2](Param,Desc:param,sint3)
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        	public int Param
        {
            get { return _Param; }
            // Param here is separate from Param in CG_Privilege_Ask; nothing copies one into the
            // other.
            set { _Param = value; ParamHasVal = true; }
        }
        private bool ParamHasVal = false;
        public bool ParamSpecified
        {
            get{
                {int _x = Param;}
                return ParamHasVal;
            }
        }
        //PrivilegeList[3](PrivilegeList,Desc:所有特权信息#玩家DB里的对应特权下的所有属性列表Map<string, Value>(特权product_id，特权属性列表),^CPrivilegeUnit)
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDPrivilegeUnit")]
        	public System.Collections.Generic.List<SMDPrivilegeUnit> PrivilegeList = new System.Collections.Generic.List<SMDPrivilegeUnit>();
        //DailyGift[4](DailyGift,Desc:直购每日礼包,^CDirectPurchaseDailyGift)
        [global::ProtoBuf.ProtoMember(4, TypeName = "Shark.SMDDirectPurchaseDailyGift")]
        	public System.Collections.Generic.List<SMDDirectPurchaseDailyGift> DailyGift = new System.Collections.Generic.List<SMDDirectPurchaseDailyGift>();
        #endregion
    }
    #endregion

    #region 勇者祝福[GC>CG]
    //类模块：[24;34][CG_ActiveSuit_Ask][英雄城战]====================
    [global::MessageAttribute((ushort)1749)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class CG_ActiveSuit_Ask
    {
        /// <summary>
        /// Single-member class; IdSpecified answers whether Id was assigned, since reading Id alone
        /// cannot tell 0 from no value.
        /// </summary>
        public CG_ActiveSuit_Ask() { }
        //----------------------字段定义----------------------//
        #region Request[CG>GC] CG_ActiveSuit_Ask
        public int _Id;
        //Id[1](Id,Desc:道体ID,sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        private bool IdHasVal = false;
        public bool IdSpecified
        {
            get{
                {int _x = Id;}
                return IdHasVal;
            }
        }
        #endregion
    }
    //类模块：[25;35][GC_ActiveSuit_Ret][英雄城战]====================
    [global::MessageAttribute((ushort)1750)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class GC_ActiveSuit_Ret
    {
        /// <summary>
        /// The only member is an SMDWuShuangSuit object, the same type GC_RongYaoStarUpdate_Ret
        /// carries; DataSpecified stays false until a non-null object is set through Data.
        /// </summary>
        public GC_ActiveSuit_Ret() { }
        //----------------------字段定义----------------------//
        #region Request[GC>CG] GC_ActiveSuit_Ret
        public SMDWuShuangSuit _Data;
        //Data[1](Data,Desc:数据,M>CWuShuangSuit)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public SMDWuShuangSuit Data
        {
            get { return _Data; }
            set { _Data = value; DataHasVal = true; }
        }
        private bool DataHasVal = false;
        public bool DataSpecified
        {
            get{
                // A reply whose Data is missing from the payload leaves this false, so readers can
                // branch on it before using Data.
                return (Data!=null) && DataHasVal;
            }
        }
        #endregion
    }
    #endregion

    #region 血脉龙魂[CG>GC]
    //类模块：[26;36][CG_BloodLongHunShow_Ask][英雄城战]====================
    [global::MessageAttribute((ushort)1751)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class CG_BloodLongHunShow_Ask
    {
        /// <summary>
        /// Same shape as CG_ActiveSuit_Ask, one required int Id at tag 1, yet a separate class with
        /// its own attribute value 1751.
        /// </summary>
        public CG_BloodLongHunShow_Ask() { }
        //----------------------字段定义----------------------//
        #region Request[CG>GC] CG_BloodLongHunShow_Ask
        public int _Id;
        //Id[1](Id,Desc:道体ID,sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        private bool IdHasVal = false;
        public bool IdSpecified
        {
            get{
                {int _x = Id;}
                return IdHasVal;
            }
        }
        #endregion
    }
    //类模块：[27;37][GC_BloodLongHunShow_Ret][英雄城战]====================
    [global::MessageAttribute((ushort)1752)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class GC_BloodLongHunShow_Ret
    {
        /// <summary>
        /// The reply carries only an int Id, not an object, so IdSpecified depends on the flag
        /// alone without any null test.
        /// </summary>
        public GC_BloodLongHunShow_Ret() { }
        //----------------------字段定义----------------------//
        #region Request[GC>CG] GC_BloodLongHunShow_Ret
        public int _Id;
        //Id[1](Id,Desc:数据,sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int Id
        {
            get { return _Id; }
            // Reassigning Id keeps the flag true; only a fresh instance starts with IdSpecified
            // false.
            set { _Id = value; IdHasVal = true; }
        }
        private bool IdHasVal = false;
        public bool IdSpecified
        {
            get{
                {int _x = Id;}
                return IdHasVal;
            }
        }
        #endregion
    }
    #endregion

    #region 荣耀星级[CG>GC]
    //类模块：[28;38][CG_RongYaoStarUpdate_Ask][英雄城战]====================
    [global::MessageAttribute((ushort)1753)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class CG_RongYaoStarUpdate_Ask
    {
        /// <summary>
        /// Again a single required int Id at tag 1; an instance with Id never assigned reports
        /// IdSpecified false while Id reads 0.
        /// </summary>
        public CG_RongYaoStarUpdate_Ask() { }
        //----------------------字段定义----------------------//
        #region Request[CG>GC] CG_RongYaoStarUpdate_Ask
        public int _Id;
        //Id[1](Id,Desc:道体ID,sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        private bool IdHasVal = false;
        public bool IdSpecified
        {
            get{
                {int _x = Id;}
                return IdHasVal;
            }
        }
        #endregion
    }
    //类模块：[29;39][GC_RongYaoStarUpdate_Ret][英雄城战]====================
    [global::MessageAttribute((ushort)1754)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class GC_RongYaoStarUpdate_Ret
    {
        /// <summary>
        /// Carries the same SMDWuShuangSuit type as GC_ActiveSuit_Ret under the same tag 1, so both
        /// replies decode their Data in the same way.
        /// </summary>
        public GC_RongYaoStarUpdate_Ret() { }
        //----------------------字段定义----------------------//
        #region Request[GC>CG] GC_RongYaoStarUpdate_Ret
        public SMDWuShuangSuit _Data;
        //Data[1](Data,Desc:数据,M>CWuShuangSuit)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public SMDWuShuangSuit Data
        {
            get { return _Data; }
            set { _Data = value; DataHasVal = true; }
        }
        private bool DataHasVal = false;
        public bool DataSpecified
        {
            get{
                // Both the flag and a non-null Data are needed; a payload without tag 1 leaves
                // Data null and this false.
                return (Data!=null) && DataHasVal;
            }
        }
        #endregion
    }
    #endregion

    #region 荣耀抽奖【金字塔抽取】
    //金字塔剑宝阁  请求金字塔剑宝阁里的奖励
    //类模块：[30;73][CG_JianBaoGe_Ask][荣耀系统]====================
    [global::MessageAttribute((ushort)1755)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class CG_JianBaoGe_Ask
    {
        /// <summary>
        /// One required int, RequestType; the class stores whatever value is given without checking
        /// it.
        /// </summary>
        public CG_JianBaoGe_Ask() { }
        //----------------------字段定义----------------------//
        #region Request[CG>GC] CG_JianBaoGe_Ask
        public int _RequestType;
        //RequestType[1](RequestType,Desc:请求类型,sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int RequestType
        {
            get { return _RequestType; }
            set { _RequestType = value; RequestTypeHasVal = true; }
        }
        private bool RequestTypeHasVal = false;
        public bool RequestTypeSpecified
        {
            get{
                {int _x = RequestType;}
                return RequestTypeHasVal;
            }
        }
        #endregion
    }
    //类模块：[31;74][GC_JianBaoGe_Ret][荣耀系统]====================
    [global::MessageAttribute((ushort)1756)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class GC_JianBaoGe_Ret
    {
        /// <summary>
        /// Result is flagged, while ItemId and ItemCount are unflagged lists; nothing ties the
        /// lists' lengths to each other or to Result.
        /// </summary>
        public GC_JianBaoGe_Ret() { }
        //----------------------字段定义----------------------//
        #region Request[GC>CG] GC_JianBaoGe_Ret
        public int _Result;
        //Result[1](Result,Desc:抽奖后的结果值,sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int Result
        {
            get { return _Result; }
            // Result = 0 after construction flips ResultSpecified to true even though the value
            // read back is unchanged.
            set { _Result = value; ResultHasVal = true; }
        }
        private bool ResultHasVal = false;
        public bool ResultSpecified
        {
            get{
                {int _x = Result;}
                return ResultHasVal;
            }
        }
        //ItemId[2](ItemId,Desc:道具id,sint3)
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
        	public System.Collections.Generic.List<int> ItemId = new System.Collections.Generic.List<int>();
        //ItemCount[3](ItemCount,Desc:道具数量,sint3)
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.int")]
        	public System.Collections.Generic.List<int> ItemCount = new System.Collections.Generic.List<int>();
        #endregion
    }
    #endregion

    #region【荣耀抽奖】
    //类模块：[32;5475][CG_RongYaoLottery_Ask][荣耀系统]====================
    [global::MessageAttribute((ushort)1757)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class CG_RongYaoLottery_Ask
    {
        /// <summary>
        /// Two required ints, Type and RequestType, with separate flags; setting one leaves the
        /// other unspecified.
        /// </summary>
        public CG_RongYaoLottery_Ask() { }
        //----------------------字段定义----------------------//
        #region Request[CG>GC] CG_RongYaoLottery_Ask
        public int _Type;
        public int _RequestType;
        //Type[1](Type,Desc:抽奖类型0--珍玩抽奖1--英材抽奖,sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int Type
        {
            get { return _Type; }
            // Type accepts any int; the values named in its comment are not enforced here.
            set { _Type = value; TypeHasVal = true; }
        }
        private bool TypeHasVal = false;
        public bool TypeSpecified
        {
            get{
                {int _x = Type;}
                return TypeHasVal;
            }
        }
        //RequestType[2](RequestType,Desc:请求类型,sint3)
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        	public int RequestType
        {
            get { return _RequestType; }
            set { _RequestType = value; RequestTypeHasVal = true; }
        }
        private bool RequestTypeHasVal = false;
        public bool RequestTypeSpecified
        {
            get{
                {int _x = RequestType;}
                return RequestTypeHasVal;
            }
        }
        #endregion
    }
    //类模块：[33;5476][GC_RongYaoLottery_Ret][荣耀系统]====================
    [global::MessageAttribute((ushort)1758)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class GC_RongYaoLottery_Ret
    {
        /// <summary>
        /// Tags 1 and 2 carry Type and Result, and tags 3 and 4 carry the item lists, which start
        /// empty and have no Specified properties.
        /// </summary>
        public GC_RongYaoLottery_Ret() { }
        //----------------------字段定义----------------------//
        #region Request[GC>CG] GC_RongYaoLottery_Ret
        public int _Type;
        public int _Result;
        //Type[1](Type,Desc:抽奖类型0--珍玩抽奖1--英材抽奖,sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        private bool TypeHasVal = false;
        public bool TypeSpecified
        {
            get{
                {int _x = Type;}
                return TypeHasVal;
            }
        }
        //Result[2](Result,Desc:抽奖后的结果值,sint3)
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        	public int Result
        {
            get { return _Result; }
            // Result keeps its own flag apart from Type, so a reply may report one as specified
            // and not the other.
            set { _Result = value; ResultHasVal = true; }
        }
        private bool ResultHasVal = false;
        public bool ResultSpecified
        {
            get{
                {int _x = Result;}
                return ResultHasVal;
            }
        }
        //ItemId[3](ItemId,Desc:道具id,sint3)
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.int")]
        	public System.Collections.Generic.List<int> ItemId = new System.Collections.Generic.List<int>();
        //ItemCount[4](ItemCount,Desc:道具数量,sint3)
        [global::ProtoBuf.ProtoMember(4, TypeName = "Shark.int")]
        	public System.Collections.Generic.List<int> ItemCount = new System.Collections.Generic.List<int>();
        #endregion
    }
    #endregion

    #region 牛蛋机[CG>GC]
    //类模块：[37;5477][CG_NiuDanJi_Ask][任务]====================
    [global::MessageAttribute((ushort)1759)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class CG_NiuDanJi_Ask
    {
        /// <summary>
        /// Same single-member shape as CG_JianBaoGe_Ask, under its own attribute value 1759.
        /// </summary>
        public CG_NiuDanJi_Ask() { }
        //----------------------字段定义----------------------//
        #region Request[CG>GC] CG_NiuDanJi_Ask
        public int _RequestType;
        //RequestType[1](RequestType,Desc:请求类型,sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int RequestType
        {
            get { return _RequestType; }
            set { _RequestType = value; RequestTypeHasVal = true; }
        }
        private bool RequestTypeHasVal = false;
        public bool RequestTypeSpecified
        {
            get{
                {int _x = RequestType;}
                return RequestTypeHasVal;
            }
        }
        #endregion
    }
    //类模块：[38;5478][GC_NiuDanJi_Ret][任务]====================
    [global::MessageAttribute((ushort)1760)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class GC_NiuDanJi_Ret
    {
        /// <summary>
        /// Result plus two unflagged item lists; as in the other lottery replies, the lists'
        /// lengths are not checked against each other.
        /// </summary>
        public GC_NiuDanJi_Ret() { }
        //----------------------字段定义----------------------//
        #region Request[GC>CG] GC_NiuDanJi_Ret
        public int _Result;
        //Result[1](Result,Desc:抽奖后的结果值,sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int Result
        {
            get { return _Result; }
            // Flag is raised on every assignment, so a reply decoded from data carrying tag 1
            // always reports ResultSpecified true.
            set { _Result = value; ResultHasVal = true; }
        }
        private bool ResultHasVal = false;
        public bool ResultSpecified
        {
            get{
                {int _x = Result;}
                return ResultHasVal;
            }
        }
        //ItemId[2](ItemId,Desc:道具id,sint3)
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
        	public System.Collections.Generic.List<int> ItemId = new System.Collections.Generic.List<int>();
        //ItemCount[3](ItemCount,Desc:道具数量,sint3)
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.int")]
        	public System.Collections.Generic.List<int> ItemCount = new System.Collections.Generic.List<int>();
        #endregion
    }
    //类模块：[39;5479][CG_OpenNiuDanJi_Ask][任务]====================
    [global::MessageAttribute((ushort)1761)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class CG_OpenNiuDanJi_Ask
    {
        /// <summary>
        /// No members, so an instance encodes to an empty payload; only its type and attribute
        /// value set it apart.
        /// </summary>
        public CG_OpenNiuDanJi_Ask() { }
        #region Request[CG>GC] CG_OpenNiuDanJi_Ask
        #endregion
    }
    //类模块：[40;5480][GC_OpenNiuDanJi_Ret][任务]====================
    [global::MessageAttribute((ushort)1762)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class GC_OpenNiuDanJi_Ret
    {
        /// <summary>
        /// Holds only the NiuDanJiBigRecord list, created empty; if decoded into a reused instance,
        /// new elements are appended after any left over unless the list is cleared first.
        /// </summary>
        public GC_OpenNiuDanJi_Ret() { }
        //----------------------字段定义----------------------//
        #region Request[GC>CG] GC_OpenNiuDanJi_Ret
        //NiuDanJiBigRecord[1](NiuDanJiBigRecord,Desc:牛蛋机大奖记录包,^CRewardDrop)
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDRewardDrop")]
        	public System.Collections.Generic.List<SMDRewardDrop> NiuDanJiBigRecord = new System.Collections.Generic.List<SMDRewardDrop>();
        #endregion
    }
    #endregion

    #region 服注册时间同步[GC>CG]
    //类模块：[36;36][GC_SyncPlayerCreateTime][英雄城战]====================
    [global::MessageAttribute((ushort)1763)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class GC_SyncPlayerCreateTime
    {
        /// <summary>
        /// Both members are strings, so both Specified properties combine a null test with the
        /// flag; the class does no parsing, so PlayerCreateTime is carried as whatever text the
        /// sender wrote.
        /// </summary>
        public GC_SyncPlayerCreateTime() { }
        //----------------------字段定义----------------------//
        #region Request[GC>CG] GC_SyncPlayerCreateTime
        public string _PlayerCreateTime;
        /// <summary>
        /// Starts null; a payload without tag 2 leaves it null and PlayerGuidSpecified false.
        /// </summary>
        public string _PlayerGuid;
        //PlayerCreateTime[1](create_time,Desc:创建时间(同步登录时间),T)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public string PlayerCreateTime
        {
            get { return _PlayerCreateTime; }
            // No format check on assignment; any string, or null, is stored and flagged.
            set { _PlayerCreateTime = value; PlayerCreateTimeHasVal = true; }
        }
        private bool PlayerCreateTimeHasVal = false;
        public bool PlayerCreateTimeSpecified
        {
            get{
                // Example: PlayerCreateTime never assigned gives false; assigned a non-null string
                // gives true; reassigned null gives false while the flag stays up.
                return (PlayerCreateTime!=null) && PlayerCreateTimeHasVal;
            }
        }
        //PlayerGuid[2](Guid,Desc:PlayerGuid,T)
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        	public string PlayerGuid
        {
            get { return _PlayerGuid; }
            // Setting PlayerGuid does not affect PlayerCreateTime's flag; the two strings are
            // tracked separately.
            set { _PlayerGuid = value; PlayerGuidHasVal = true; }
        }
        private bool PlayerGuidHasVal = false;
        public bool PlayerGuidSpecified
        {
            get{
                // Same null-and-flag rule as PlayerCreateTimeSpecified; both must be true for the
                // string to count as specified.
                return (PlayerGuid!=null) && PlayerGuidHasVal;
            }
        }
        #endregion
    }
    #endregion

    #region  合服活动排行榜[CG>GC]
    // 活动玩家请求活动排行榜
    //类模块：[41;5481][CG_MergeRankActivity_Ask][任务]====================
    [global::MessageAttribute((ushort)1764)]
    [ProtoContract]
    //----------------------Request定义----------------------//
    public class CG_MergeRankActivity_Ask
    {
        /// <summary>
        /// Three required int members with separate flags, shaped like CG_ActivityPray_Ask but
        /// under attribute value 1764, the highest in this file.
        /// </summary>
        public CG_MergeRankActivity_Ask() { }
        //----------------------字段定义----------------------//
        #region Request[CG>GC] CG_MergeRankActivity_Ask
        public int _Action;
        public int _ActivityId;
        /// <summary>
        /// Param starts at 0 and, unless assigned, reports ParamSpecified false even though 0 is a
        /// valid int.
        /// </summary>
        public int _Param;
        //Action[1](Action,Desc:操作#1获取排行榜数据活动数据,sint3)
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        	public int Action
        {
            get { return _Action; }
            // Assigning Action raises only ActionHasVal; ActivityId and Param stay unspecified
            // until set on their own.
            set { _Action = value; ActionHasVal = true; }
        }
        private bool ActionHasVal = false;
        public bool ActionSpecified
        {
            get{
                {int _x = Action;}
                return ActionHasVal;
            }
        }
        //ActivityId[2](ActivityId,Desc:合服活动p_id编号,sint3)
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        	public int ActivityId
        {
            get { return _ActivityId; }
            set { _ActivityId = value; ActivityIdHasVal = true; }
        }
        private bool ActivityIdHasVal = false;
        public bool ActivityIdSpecified
        {
            get{
                {int _x = ActivityId;}
                return ActivityIdHasVal;
            }
        }
        //Param[3](param,Desc:预留参数,sint3)
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        	public int Param
        {
            get { return _Param; }
            set { _Param = value; ParamHasVal = true; }
        }
        private bool ParamHasVal = false;
        public bool ParamSpecified
        {
            get{
                {int _x = Param;}
                // As everywhere in this file, the result reflects only whether the setter ran, not
                // the value stored.
                return ParamHasVal;
            }
        }
        #endregion
    }
    #endregion
}
