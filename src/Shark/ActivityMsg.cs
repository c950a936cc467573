/*
 * Declares protobuf-net message contracts, each a plain data class tagged with its own ushort
 * message number, running consecutively from 907 to 936, and with numbered ProtoMember members.
 * Every scalar, string and nested-object member follows one pattern: a public backing field, a
 * property whose setter stores the value and raises a private presence flag, and a matching
 * Specified property. protobuf-net recognises the Specified naming convention and consults it to
 * decide whether to write the member. Repeated members are lists created in their initialisers, so
 * a freshly constructed instance never holds a null list. The classes carry no behaviour beyond
 * this presence bookkeeping.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;

namespace Shark
{
    /// <summary>
    /// Carries message number 907 and mixes three optional ints (RetType, SubType, ActType) with
    /// six repeated members. A sender fills only the lists and scalars it needs, and every unset
    /// scalar stays unwritten.
    /// </summary>
    [Message((ushort)907)]
    [ProtoContract]
    public class GC_TimeLimitActivity_Ret
    {
        /// <summary>
        /// Each class keeps an explicit parameterless constructor. protobuf-net creates instances
        /// through it before applying decoded fields, so removing it, or adding only constructors
        /// with parameters, would stop deserialisation of the type.
        /// </summary>
        public GC_TimeLimitActivity_Ret() {}
        /// <summary>
        /// The backing field is public. Assigning it directly leaves RetTypeHasVal untouched, so
        /// RetTypeSpecified keeps returning false and the value is not written. Always go through
        /// the property when a value must reach the wire.
        /// </summary>
        public int _RetType;
        /// <summary>
        /// The setter raises the flag for any value, including 0. For example, RetType = 0 still
        /// makes RetTypeSpecified true, so the zero is written instead of being treated as absent.
        /// Decoding assigns through this setter too, so members present in incoming data arrive
        /// flagged.
        /// </summary>
        [ProtoMember(1, IsRequired = false)]public int RetType
        {
            get {return _RetType; }
            set {_RetType = value; RetTypeHasVal=true;}
        }
        /// <summary>
        /// Starts false, and nothing in the class ever clears it. Once a value has been assigned,
        /// the member counts as present for the lifetime of the instance.
        /// </summary>
        bool RetTypeHasVal=false;
        /// <summary>
        /// The result is only the presence flag; the value itself plays no part. That is what lets
        /// an explicitly set default be told apart from a member that was never set.
        /// </summary>
        public bool RetTypeSpecified
        {
            get{ var val = RetType; return RetTypeHasVal;}
        }

        public int _SubType;
        [ProtoMember(2, IsRequired = false)]public int SubType
        {
            get {return _SubType; }
            set {_SubType = value; SubTypeHasVal=true;}
        }
        bool SubTypeHasVal=false;
        public bool SubTypeSpecified
        {
            get{ var val = SubType; return SubTypeHasVal;}
        }

        /// <summary>
        /// Fields 3 to 8 are repeated members. Each list is created empty here, so callers can Add
        /// without a null check, and an empty list contributes nothing to the encoded message.
        /// During decoding, protobuf-net adds elements to the existing list, which is empty on a
        /// fresh instance.
        /// </summary>
        [ProtoMember(3, TypeName = "Shark.SMDRankActPlayerData")]public List<SMDRankActPlayerData> m_RankActData = new List<SMDRankActPlayerData>();
        [ProtoMember(4, TypeName = "Shark.SMDRandomShopData")]public List<SMDRandomShopData> m_ShopInfo = new List<SMDRandomShopData>();
        [ProtoMember(5, TypeName = "Shark.SMDRandomShopData")]public List<SMDRandomShopData> m_PurInfo = new List<SMDRandomShopData>();
        [ProtoMember(6, TypeName = "Shark.SMDRandomShopData")]public List<SMDRandomShopData> m_LimitItem = new List<SMDRandomShopData>();
        /// <summary>
        /// Holds plain ints. An empty list and a list never touched encode identically, so a
        /// receiver cannot tell them apart.
        /// </summary>
        [ProtoMember(7, TypeName = "Shark.int")]public List<int> m_CurLimit = new List<int>();
        [ProtoMember(8, TypeName = "Shark.LuckyRollItem")]public List<LuckyRollItem> m_RollItem = new List<LuckyRollItem>();
        /// <summary>
        /// ActType takes field number 9 although it is declared after the lists. The ProtoMember
        /// numbers, not declaration order, fix the wire tags. Renumbering any member breaks
        /// compatibility with peers that use the existing numbers.
        /// </summary>
        public int _ActType;
        [ProtoMember(9, IsRequired = false)]public int ActType
        {
            get {return _ActType; }
            set {_ActType = value; ActTypeHasVal=true;}
        }
        bool ActTypeHasVal=false;
        public bool ActTypeSpecified
        {
            get{ var val = ActType; return ActTypeHasVal;}
        }

    }
    /// <summary>
    /// A two-member message. Type is marked required in the contract, while ModelId is optional and
    /// only written once assigned.
    /// </summary>
    [Message((ushort)908)]
    [ProtoContract]
    public class CG_ActivityAvatar_Ask
    {
        public CG_ActivityAvatar_Ask() {}
        public int _Type;
        /// <summary>
        /// IsRequired = true is a contract marking only. TypeSpecified still reports false until
        /// the setter runs, so a sender must assign Type explicitly, even when the intended value
        /// is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]public int Type
        {
            get {return _Type; }
            set {_Type = value; TypeHasVal=true;}
        }
        bool TypeHasVal=false;
        public bool TypeSpecified
        {
            get{ var val = Type; return TypeHasVal;}
        }

        public int _ModelId;
        [ProtoMember(2, IsRequired = false)]public int ModelId
        {
            get {return _ModelId; }
            set {_ModelId = value; ModelIdHasVal=true;}
        }
        bool ModelIdHasVal=false;
        public bool ModelIdSpecified
        {
            get{ var val = ModelId; return ModelIdHasVal;}
        }

    }
    /// <summary>
    /// Message 909 has one required int and three optional ints. Each carries its own flag, so any
    /// subset of Level, Exp and CurActiveAvatarID can be present.
    /// </summary>
    [Message((ushort)909)]
    [ProtoContract]
    public class GC_ActivityAvatar_Ret
    {
        public GC_ActivityAvatar_Ret() {}
        public int _Type;
        [ProtoMember(1, IsRequired = true)]public int Type
        {
            get {return _Type; }
            set {_Type = value; TypeHasVal=true;}
        }
        bool TypeHasVal=false;
        public bool TypeSpecified
        {
            get{ var val = Type; return TypeHasVal;}
        }

        public int _Level;
        [ProtoMember(2, IsRequired = false)]public int Level
        {
            get {return _Level; }
            set {_Level = value; LevelHasVal=true;}
        }
        bool LevelHasVal=false;
        public bool LevelSpecified
        {
            get{ var val = Level; return LevelHasVal;}
        }

        public int _Exp;
        [ProtoMember(3, IsRequired = false)]public int Exp
        {
            get {return _Exp; }
            set {_Exp = value; ExpHasVal=true;}
        }
        bool ExpHasVal=false;
        public bool ExpSpecified
        {
            get{ var val = Exp; return ExpHasVal;}
        }

        public int _CurActiveAvatarID;
        /// <summary>
        /// The flag for this member is independent of Level and Exp. A receiver has to check
        /// CurActiveAvatarIDSpecified before trusting a 0 here, because 0 is also the value of an
        /// unset member.
        /// </summary>
        [ProtoMember(4, IsRequired = false)]public int CurActiveAvatarID
        {
            get {return _CurActiveAvatarID; }
            set {_CurActiveAvatarID = value; CurActiveAvatarIDHasVal=true;}
        }
        bool CurActiveAvatarIDHasVal=false;
        public bool CurActiveAvatarIDSpecified
        {
            get{ var val = CurActiveAvatarID; return CurActiveAvatarIDHasVal;}
        }

    }
    /// <summary>
    /// Pairs a required int OptType with an optional string GuestSession.
    /// </summary>
    [Message((ushort)910)]
    [ProtoContract]
    public class CG_LadderMatch_Ask
    {
        public CG_LadderMatch_Ask() {}
        public int _OptType;
        [ProtoMember(1, IsRequired = true)]public int OptType
        {
            get {return _OptType; }
            set {_OptType = value; OptTypeHasVal=true;}
        }
        bool OptTypeHasVal=false;
        public bool OptTypeSpecified
        {
            get{ var val = OptType; return OptTypeHasVal;}
        }

        public string _GuestSession;
        [ProtoMember(2, IsRequired = false)]public string GuestSession
        {
            get {return _GuestSession; }
            set {_GuestSession = value; GuestSessionHasVal=true;}
        }
        bool GuestSessionHasVal=false;
        public bool GuestSessionSpecified
        {
            // For reference types, presence needs both the flag and a non-null value. Assigning
            // GuestSession = null raises the flag, yet GuestSessionSpecified returns false, so the
            // string is simply not written.
            get{ bool val = GuestSession==null; return !val && GuestSessionHasVal;}
        }

    }
    /// <summary>
    /// The largest message in the file: one required int followed by nine optional members (a
    /// string, an int, six longs and a bool). Every optional member has its own flag, so a single
    /// message may carry, for example, CurHp without HpMax.
    /// </summary>
    [Message((ushort)911)]
    [ProtoContract]
    public class GC_LadderMatch_Ret
    {
        public GC_LadderMatch_Ret() {}
        public int _OptType;
        [ProtoMember(1, IsRequired = true)]public int OptType
        {
            get {return _OptType; }
            set {_OptType = value; OptTypeHasVal=true;}
        }
        bool OptTypeHasVal=false;
        public bool OptTypeSpecified
        {
            get{ var val = OptType; return OptTypeHasVal;}
        }

        public string _GuestSession;
        [ProtoMember(2, IsRequired = false)]public string GuestSession
        {
            get {return _GuestSession; }
            set {_GuestSession = value; GuestSessionHasVal=true;}
        }
        bool GuestSessionHasVal=false;
        public bool GuestSessionSpecified
        {
            get{ bool val = GuestSession==null; return !val && GuestSessionHasVal;}
        }

        public int _Round;
        [ProtoMember(3, IsRequired = false)]public int Round
        {
            get {return _Round; }
            set {_Round = value; RoundHasVal=true;}
        }
        bool RoundHasVal=false;
        public bool RoundSpecified
        {
            get{ var val = Round; return RoundHasVal;}
        }

        /// <summary>
        /// The long members from here on use the same flag pattern as the ints. Setting
        /// RoundEndTime = 0 marks it present, so a 0 written this way is distinct from an omitted
        /// value.
        /// </summary>
        public long _RoundEndTime;
        [ProtoMember(4, IsRequired = false)]public long RoundEndTime
        {
            get {return _RoundEndTime; }
            set {_RoundEndTime = value; RoundEndTimeHasVal=true;}
        }
        bool RoundEndTimeHasVal=false;
        public bool RoundEndTimeSpecified
        {
            get{ var val = RoundEndTime; return RoundEndTimeHasVal;}
        }

        public long _CurHp;
        [ProtoMember(5, IsRequired = false)]public long CurHp
        {
            get {return _CurHp; }
            set {_CurHp = value; CurHpHasVal=true;}
        }
        bool CurHpHasVal=false;
        public bool CurHpSpecified
        {
            get{ var val = CurHp; return CurHpHasVal;}
        }

        /// <summary>
        /// Nothing ties HpMax to CurHp. The class neither checks that CurHp stays within HpMax nor
        /// requires the two to be sent together.
        /// </summary>
        public long _HpMax;
        [ProtoMember(6, IsRequired = false)]public long HpMax
        {
            get {return _HpMax; }
            set {_HpMax = value; HpMaxHasVal=true;}
        }
        bool HpMaxHasVal=false;
        public bool HpMaxSpecified
        {
            get{ var val = HpMax; return HpMaxHasVal;}
        }

        public long _StartTime;
        [ProtoMember(7, IsRequired = false)]public long StartTime
        {
            get {return _StartTime; }
            set {_StartTime = value; StartTimeHasVal=true;}
        }
        bool StartTimeHasVal=false;
        public bool StartTimeSpecified
        {
            get{ var val = StartTime; return StartTimeHasVal;}
        }

        public long _CurLingGang;
        [ProtoMember(8, IsRequired = false)]public long CurLingGang
        {
            get {return _CurLingGang; }
            set {_CurLingGang = value; CurLingGangHasVal=true;}
        }
        bool CurLingGangHasVal=false;
        public bool CurLingGangSpecified
        {
            get{ var val = CurLingGang; return CurLingGangHasVal;}
        }

        public long _MaxLingGang;
        [ProtoMember(9, IsRequired = false)]public long MaxLingGang
        {
            get {return _MaxLingGang; }
            set {_MaxLingGang = value; MaxLingGangHasVal=true;}
        }
        bool MaxLingGangHasVal=false;
        public bool MaxLingGangSpecified
        {
            get{ var val = MaxLingGang; return MaxLingGangHasVal;}
        }

        /// <summary>
        /// For a bool, the flag is the only way to tell false apart from unset. IsLingGangCD =
        /// false makes IsLingGangCDSpecified true and writes the false, while an untouched instance
        /// writes nothing for field 10.
        /// </summary>
        public bool _IsLingGangCD;
        [ProtoMember(10, IsRequired = false)]public bool IsLingGangCD
        {
            get {return _IsLingGangCD; }
            set {_IsLingGangCD = value; IsLingGangCDHasVal=true;}
        }
        bool IsLingGangCDHasVal=false;
        public bool IsLingGangCDSpecified
        {
            get{ bool val = IsLingGangCD; return IsLingGangCDHasVal;}
        }

    }
    /// <summary>
    /// Has no members, so its encoded body is empty and the message is distinguished solely by its
    /// number, 912.
    /// </summary>
    [Message((ushort)912)]
    [ProtoContract]
    public class CG_OpenTianXingBaoGe_Ask
    {
        public CG_OpenTianXingBaoGe_Ask() {}
    }
    [Message((ushort)913)]
    [ProtoContract]
    public class GC_OpenTianXingBaoGe_Ret
    {
        public GC_OpenTianXingBaoGe_Ret() {}
        /// <summary>
        /// The single repeated member. The list is created empty, so an empty response differs from
        /// a populated one only by having no elements.
        /// </summary>
        [ProtoMember(1, TypeName = "Shark.SMDTianXingBaoGeRecord")]public List<SMDTianXingBaoGeRecord> Record = new List<SMDTianXingBaoGeRecord>();
    }
    /// <summary>
    /// Holds one required int, RequestType, and nothing else.
    /// </summary>
    [Message((ushort)914)]
    [ProtoContract]
    public class CG_JianBao_Ask
    {
        public CG_JianBao_Ask() {}
        public int _RequestType;
        [ProtoMember(1, IsRequired = true)]public int RequestType
        {
            get {return _RequestType; }
            set {_RequestType = value; RequestTypeHasVal=true;}
        }
        bool RequestTypeHasVal=false;
        public bool RequestTypeSpecified
        {
            get{ var val = RequestType; return RequestTypeHasVal;}
        }

    }
    /// <summary>
    /// All three ints are marked required. Each still needs an explicit assignment to become
    /// Specified, including when the value is 0.
    /// </summary>
    [Message((ushort)915)]
    [ProtoContract]
    public class GC_JianBao_Ret
    {
        public GC_JianBao_Ret() {}
        public int _Type;
        [ProtoMember(1, IsRequired = true)]public int Type
        {
            get {return _Type; }
            set {_Type = value; TypeHasVal=true;}
        }
        bool TypeHasVal=false;
        public bool TypeSpecified
        {
            get{ var val = Type; return TypeHasVal;}
        }

        public int _ItemId;
        [ProtoMember(2, IsRequired = true)]public int ItemId
        {
            get {return _ItemId; }
            set {_ItemId = value; ItemIdHasVal=true;}
        }
        bool ItemIdHasVal=false;
        public bool ItemIdSpecified
        {
            get{ var val = ItemId; return ItemIdHasVal;}
        }

        public int _ItemCount;
        [ProtoMember(3, IsRequired = true)]public int ItemCount
        {
            get {return _ItemCount; }
            set {_ItemCount = value; ItemCountHasVal=true;}
        }
        bool ItemCountHasVal=false;
        public bool ItemCountSpecified
        {
            get{ var val = ItemCount; return ItemCountHasVal;}
        }

    }
    /// <summary>
    /// Like message 912, it has no members and encodes an empty body.
    /// </summary>
    [Message((ushort)916)]
    [ProtoContract]
    public class CG_OpenQiYuanBaoGe_Ask
    {
        public CG_OpenQiYuanBaoGe_Ask() {}
    }
    [Message((ushort)917)]
    [ProtoContract]
    public class GC_OpenQiYuanBaoGe_Ret
    {
        public GC_OpenQiYuanBaoGe_Ret() {}
        /// <summary>
        /// Starts as an empty list; decoded elements are added to it.
        /// </summary>
        [ProtoMember(1, TypeName = "Shark.SMDRewardDrop")]public List<SMDRewardDrop> QiYuanBaoGeBigRecord = new List<SMDRewardDrop>();
    }
    [Message((ushort)918)]
    [ProtoContract]
    public class CG_QiYuanBaoGe_Ask
    {
        public CG_QiYuanBaoGe_Ask() {}
        public int _RequestType;
        [ProtoMember(1, IsRequired = true)]public int RequestType
        {
            get {return _RequestType; }
            set {_RequestType = value; RequestTypeHasVal=true;}
        }
        bool RequestTypeHasVal=false;
        public bool RequestTypeSpecified
        {
            get{ var val = RequestType; return RequestTypeHasVal;}
        }

    }
    /// <summary>
    /// Combines a required Result, two repeated int lists and an optional long.
    /// </summary>
    [Message((ushort)919)]
    [ProtoContract]
    public class GC_QiYuanBaoGe_Ret
    {
        public GC_QiYuanBaoGe_Ret() {}
        public int _Result;
        [ProtoMember(1, IsRequired = true)]public int Result
        {
            get {return _Result; }
            set {_Result = value; ResultHasVal=true;}
        }
        bool ResultHasVal=false;
        public bool ResultSpecified
        {
            get{ var val = Result; return ResultHasVal;}
        }

        /// <summary>
        /// ItemId and ItemCount are separate lists with separate field numbers. Nothing here keeps
        /// them the same length or aligns their indices, so any relation between them has to be
        /// enforced by whoever fills them.
        /// </summary>
        [ProtoMember(2, TypeName = "Shark.int")]public List<int> ItemId = new List<int>();
        [ProtoMember(3, TypeName = "Shark.int")]public List<int> ItemCount = new List<int>();
        /// <summary>
        /// Optional and flagged like the other scalars. An untouched instance omits field 4
        /// entirely.
        /// </summary>
        public long _QiYuanBaoGeFreeEndTime;
        [ProtoMember(4, IsRequired = false)]public long QiYuanBaoGeFreeEndTime
        {
            get {return _QiYuanBaoGeFreeEndTime; }
            set {_QiYuanBaoGeFreeEndTime = value; QiYuanBaoGeFreeEndTimeHasVal=true;}
        }
        bool QiYuanBaoGeFreeEndTimeHasVal=false;
        public bool QiYuanBaoGeFreeEndTimeSpecified
        {
            get{ var val = QiYuanBaoGeFreeEndTime; return QiYuanBaoGeFreeEndTimeHasVal;}
        }

    }
    /// <summary>
    /// Another memberless message, number 920, with an empty encoded body.
    /// </summary>
    [Message((ushort)920)]
    [ProtoContract]
    public class CG_RechargeOrderId_Ask
    {
        public CG_RechargeOrderId_Ask() {}
    }
    [Message((ushort)921)]
    [ProtoContract]
    public class GC_RechargeOrderId_Ret
    {
        public GC_RechargeOrderId_Ret() {}
        public string _OrderId;
        /// <summary>
        /// Although the contract marks it required, a null OrderId makes OrderIdSpecified false
        /// even after assignment. The sender must supply a non-null string for the field to appear.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]public string OrderId
        {
            get {return _OrderId; }
            set {_OrderId = value; OrderIdHasVal=true;}
        }
        bool OrderIdHasVal=false;
        public bool OrderIdSpecified
        {
            get{ bool val = OrderId==null; return !val && OrderIdHasVal;}
        }

    }
    /// <summary>
    /// Its only content is a repeated list of nested records, created empty.
    /// </summary>
    [Message((ushort)922)]
    [ProtoContract]
    public class GC_SyncFestivalBossData
    {
        public GC_SyncFestivalBossData() {}
        [ProtoMember(1, TypeName = "Shark.SMDSceneBossInfo")]public List<SMDSceneBossInfo> BossData = new List<SMDSceneBossInfo>();
    }
    /// <summary>
    /// Mixes required scalars (MenPai, ItemGuid, Sex) with one optional nested object. Field
    /// numbers 1, 2 and 4 are required and field 3 is optional, so Sex sits after the optional
    /// member in numbering.
    /// </summary>
    [Message((ushort)923)]
    [ProtoContract]
    public class CG_ChangeMenPai_Ask
    {
        public CG_ChangeMenPai_Ask() {}
        public int _MenPai;
        [ProtoMember(1, IsRequired = true)]public int MenPai
        {
            get {return _MenPai; }
            set {_MenPai = value; MenPaiHasVal=true;}
        }
        bool MenPaiHasVal=false;
        public bool MenPaiSpecified
        {
            get{ var val = MenPai; return MenPaiHasVal;}
        }

        public long _ItemGuid;
        [ProtoMember(2, IsRequired = true)]public long ItemGuid
        {
            get {return _ItemGuid; }
            set {_ItemGuid = value; ItemGuidHasVal=true;}
        }
        bool ItemGuidHasVal=false;
        public bool ItemGuidSpecified
        {
            get{ var val = ItemGuid; return ItemGuidHasVal;}
        }

        public SMDKneadFaceFinalData _KneadFaceFinalData;
        /// <summary>
        /// Holds a nested contract object by reference. Its Specified check requires non-null as
        /// well as the flag, so assigning null leaves field 3 out.
        /// </summary>
        [ProtoMember(3, IsRequired = false)]public SMDKneadFaceFinalData KneadFaceFinalData
        {
            get {return _KneadFaceFinalData; }
            set {_KneadFaceFinalData = value; KneadFaceFinalDataHasVal=true;}
        }
        bool KneadFaceFinalDataHasVal=false;
        public bool KneadFaceFinalDataSpecified
        {
            get{ bool val = KneadFaceFinalData==null; return !val && KneadFaceFinalDataHasVal;}
        }

        public int _Sex;
        [ProtoMember(4, IsRequired = true)]public int Sex
        {
            get {return _Sex; }
            set {_Sex = value; SexHasVal=true;}
        }
        bool SexHasVal=false;
        public bool SexSpecified
        {
            get{ var val = Sex; return SexHasVal;}
        }

    }
    /// <summary>
    /// Holds two required ints, MenPai and Sex, each with an independent presence flag.
    /// </summary>
    [Message((ushort)924)]
    [ProtoContract]
    public class GC_ChangeMenPai_Ret
    {
        public GC_ChangeMenPai_Ret() {}
        public int _MenPai;
        [ProtoMember(1, IsRequired = true)]public int MenPai
        {
            get {return _MenPai; }
            set {_MenPai = value; MenPaiHasVal=true;}
        }
        bool MenPaiHasVal=false;
        public bool MenPaiSpecified
        {
            get{ var val = MenPai; return MenPaiHasVal;}
        }

        public int _Sex;
        [ProtoMember(2, IsRequired = true)]public int Sex
        {
            get {return _Sex; }
            set {_Sex = value; SexHasVal=true;}
        }
        bool SexHasVal=false;
        public bool SexSpecified
        {
            get{ var val = Sex; return SexHasVal;}
        }

    }
    [Message((ushort)925)]
    [ProtoContract]
    public class CG_ChangeName_Ask
    {
        public CG_ChangeName_Ask() {}
        /// <summary>
        /// The string Name is required in the contract, and it is Specified only when assigned and
        /// non-null. Assigning an empty string counts as non-null.
        /// </summary>
        public string _Name;
        [ProtoMember(1, IsRequired = true)]public string Name
        {
            get {return _Name; }
            set {_Name = value; NameHasVal=true;}
        }
        bool NameHasVal=false;
        public bool NameSpecified
        {
            get{ bool val = Name==null; return !val && NameHasVal;}
        }

    }
    /// <summary>
    /// Mirrors message 925 with a single required string, Name, under the same non-null presence
    /// rule.
    /// </summary>
    [Message((ushort)926)]
    [ProtoContract]
    public class GC_ChangeName_Ret
    {
        public GC_ChangeName_Ret() {}
        public string _Name;
        [ProtoMember(1, IsRequired = true)]public string Name
        {
            get {return _Name; }
            set {_Name = value; NameHasVal=true;}
        }
        bool NameHasVal=false;
        public bool NameSpecified
        {
            get{ bool val = Name==null; return !val && NameHasVal;}
        }

    }
    /// <summary>
    /// Two required ints with no relation enforced between them. RemainTime is not checked against
    /// AllTime.
    /// </summary>
    [Message((ushort)927)]
    [ProtoContract]
    public class GC_SLBossBoxTime
    {
        public GC_SLBossBoxTime() {}
        public int _RemainTime;
        [ProtoMember(1, IsRequired = true)]public int RemainTime
        {
            get {return _RemainTime; }
            set {_RemainTime = value; RemainTimeHasVal=true;}
        }
        bool RemainTimeHasVal=false;
        public bool RemainTimeSpecified
        {
            get{ var val = RemainTime; return RemainTimeHasVal;}
        }

        public int _AllTime;
        [ProtoMember(2, IsRequired = true)]public int AllTime
        {
            get {return _AllTime; }
            set {_AllTime = value; AllTimeHasVal=true;}
        }
        bool AllTimeHasVal=false;
        public bool AllTimeSpecified
        {
            get{ var val = AllTime; return AllTimeHasVal;}
        }

    }
    /// <summary>
    /// OptType is required, while BoxId and Index are optional. Index = 0 is written only when it
    /// has been assigned explicitly.
    /// </summary>
    [Message((ushort)928)]
    [ProtoContract]
    public class CG_TreasurePlace_Ask
    {
        public CG_TreasurePlace_Ask() {}
        public int _OptType;
        [ProtoMember(1, IsRequired = true)]public int OptType
        {
            get {return _OptType; }
            set {_OptType = value; OptTypeHasVal=true;}
        }
        bool OptTypeHasVal=false;
        public bool OptTypeSpecified
        {
            get{ var val = OptType; return OptTypeHasVal;}
        }

        public int _BoxId;
        [ProtoMember(2, IsRequired = false)]public int BoxId
        {
            get {return _BoxId; }
            set {_BoxId = value; BoxIdHasVal=true;}
        }
        bool BoxIdHasVal=false;
        public bool BoxIdSpecified
        {
            get{ var val = BoxId; return BoxIdHasVal;}
        }

        public int _Index;
        [ProtoMember(3, IsRequired = false)]public int Index
        {
            get {return _Index; }
            set {_Index = value; IndexHasVal=true;}
        }
        bool IndexHasVal=false;
        public bool IndexSpecified
        {
            get{ var val = Index; return IndexHasVal;}
        }

    }
    /// <summary>
    /// Holds one required int, OptType.
    /// </summary>
    [Message((ushort)929)]
    [ProtoContract]
    public class GC_TreasurePlace_Ret
    {
        public GC_TreasurePlace_Ret() {}
        public int _OptType;
        [ProtoMember(1, IsRequired = true)]public int OptType
        {
            get {return _OptType; }
            set {_OptType = value; OptTypeHasVal=true;}
        }
        bool OptTypeHasVal=false;
        public bool OptTypeSpecified
        {
            get{ var val = OptType; return OptTypeHasVal;}
        }

    }
    [Message((ushort)930)]
    [ProtoContract]
    public class GC_AddNewArtifact
    {
        public GC_AddNewArtifact() {}
        public SMDArtifactUnit _Unit;
        /// <summary>
        /// The required nested Unit follows the reference-type rule. If it is null, UnitSpecified
        /// is false and nothing is written for field 1, despite the required marking.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]public SMDArtifactUnit Unit
        {
            get {return _Unit; }
            set {_Unit = value; UnitHasVal=true;}
        }
        bool UnitHasVal=false;
        public bool UnitSpecified
        {
            get{ bool val = Unit==null; return !val && UnitHasVal;}
        }

    }
    [Message((ushort)931)]
    [ProtoContract]
    public class CG_ArtifactLevelUp_Ask
    {
        public CG_ArtifactLevelUp_Ask() {}
        public int _Id;
        [ProtoMember(1, IsRequired = true)]public int Id
        {
            get {return _Id; }
            set {_Id = value; IdHasVal=true;}
        }
        bool IdHasVal=false;
        public bool IdSpecified
        {
            get{ var val = Id; return IdHasVal;}
        }

    }
    [Message((ushort)932)]
    [ProtoContract]
    public class GC_ArtifactLevelUp_Ret
    {
        public GC_ArtifactLevelUp_Ret() {}
        public SMDArtifactUnit _vUnit;
        /// <summary>
        /// The name vUnit is used as it stands. Presence follows the same flag-plus-non-null check
        /// as Unit in message 930.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]public SMDArtifactUnit vUnit
        {
            get {return _vUnit; }
            set {_vUnit = value; vUnitHasVal=true;}
        }
        bool vUnitHasVal=false;
        public bool vUnitSpecified
        {
            get{ bool val = vUnit==null; return !val && vUnitHasVal;}
        }

    }
    /// <summary>
    /// A required Id plus an optional bool, IsSelect.
    /// </summary>
    [Message((ushort)933)]
    [ProtoContract]
    public class CG_SelectArtifact_Ask
    {
        public CG_SelectArtifact_Ask() {}
        public int _Id;
        [ProtoMember(1, IsRequired = true)]public int Id
        {
            get {return _Id; }
            set {_Id = value; IdHasVal=true;}
        }
        bool IdHasVal=false;
        public bool IdSpecified
        {
            get{ var val = Id; return IdHasVal;}
        }

        public bool _IsSelect;
        /// <summary>
        /// Leaving IsSelect unassigned omits field 2, whereas assigning false raises the flag and
        /// writes the false.
        /// </summary>
        [ProtoMember(2, IsRequired = false)]public bool IsSelect
        {
            get {return _IsSelect; }
            set {_IsSelect = value; IsSelectHasVal=true;}
        }
        bool IsSelectHasVal=false;
        public bool IsSelectSpecified
        {
            get{ bool val = IsSelect; return IsSelectHasVal;}
        }

    }
    /// <summary>
    /// Has the same shape and field numbers as message 933: a required Id and an optional bool,
    /// IsSelect.
    /// </summary>
    [Message((ushort)934)]
    [ProtoContract]
    public class GC_SelectArtifact_Ret
    {
        public GC_SelectArtifact_Ret() {}
        public int _Id;
        [ProtoMember(1, IsRequired = true)]public int Id
        {
            get {return _Id; }
            set {_Id = value; IdHasVal=true;}
        }
        bool IdHasVal=false;
        public bool IdSpecified
        {
            get{ var val = Id; return IdHasVal;}
        }

        public bool _IsSelect;
        [ProtoMember(2, IsRequired = false)]public bool IsSelect
        {
            get {return _IsSelect; }
            set {_IsSelect = value; IsSelectHasVal=true;}
        }
        bool IsSelectHasVal=false;
        public bool IsSelectSpecified
        {
            get{ bool val = IsSelect; return IsSelectHasVal;}
        }

    }
    /// <summary>
    /// Fields 1 and 6 are required, and fields 2 to 5 are optional. Type takes number 6 although it
    /// is declared last, so the wire tags follow the ProtoMember numbers rather than position in
    /// the class.
    /// </summary>
    [Message((ushort)935)]
    [ProtoContract]
    public class CG_LadderData
    {
        public CG_LadderData() {}
        public int _LadderType;
        [ProtoMember(1, IsRequired = true)]public int LadderType
        {
            get {return _LadderType; }
            set {_LadderType = value; LadderTypeHasVal=true;}
        }
        bool LadderTypeHasVal=false;
        public bool LadderTypeSpecified
        {
            get{ var val = LadderType; return LadderTypeHasVal;}
        }

        public int _HonirIndex;
        /// <summary>
        /// HonirIndex is used under its own name. It is optional and written only once assigned.
        /// </summary>
        [ProtoMember(2, IsRequired = false)]public int HonirIndex
        {
            get {return _HonirIndex; }
            set {_HonirIndex = value; HonirIndexHasVal=true;}
        }
        bool HonirIndexHasVal=false;
        public bool HonirIndexSpecified
        {
            get{ var val = HonirIndex; return HonirIndexHasVal;}
        }

        public int _MissionId;
        [ProtoMember(3, IsRequired = false)]public int MissionId
        {
            get {return _MissionId; }
            set {_MissionId = value; MissionIdHasVal=true;}
        }
        bool MissionIdHasVal=false;
        public bool MissionIdSpecified
        {
            get{ var val = MissionId; return MissionIdHasVal;}
        }

        /// <summary>
        /// Only long member of message 935, optional and flagged like the rest.
        /// </summary>
        public long _TargetGuid;
        [ProtoMember(4, IsRequired = false)]public long TargetGuid
        {
            get {return _TargetGuid; }
            set {_TargetGuid = value; TargetGuidHasVal=true;}
        }
        bool TargetGuidHasVal=false;
        public bool TargetGuidSpecified
        {
            get{ var val = TargetGuid; return TargetGuidHasVal;}
        }

        public int _SeasonId;
        [ProtoMember(5, IsRequired = false)]public int SeasonId
        {
            get {return _SeasonId; }
            set {_SeasonId = value; SeasonIdHasVal=true;}
        }
        bool SeasonIdHasVal=false;
        public bool SeasonIdSpecified
        {
            get{ var val = SeasonId; return SeasonIdHasVal;}
        }

        public int _Type;
        [ProtoMember(6, IsRequired = true)]public int Type
        {
            get {return _Type; }
            set {_Type = value; TypeHasVal=true;}
        }
        bool TypeHasVal=false;
        public bool TypeSpecified
        {
            get{ var val = Type; return TypeHasVal;}
        }

    }
    /// <summary>
    /// Holds a required int LadderType and a required nested SMDLadderData.
    /// </summary>
    [Message((ushort)936)]
    [ProtoContract]
    public class GC_LadderData
    {
        public GC_LadderData() {}
        public int _LadderType;
        [ProtoMember(1, IsRequired = true)]public int LadderType
        {
            get {return _LadderType; }
            set {_LadderType = value; LadderTypeHasVal=true;}
        }
        bool LadderTypeHasVal=false;
        public bool LadderTypeSpecified
        {
            get{ var val = LadderType; return LadderTypeHasVal;}
        }

        public SMDLadderData _Data;
        /// <summary>
        /// Data is held by reference. DataSpecified needs both the flag and a non-null object, so a
        /// response built without assigning Data carries no field 2.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]public SMDLadderData Data
        {
            get {return _Data; }
            set {_Data = value; DataHasVal=true;}
        }
        bool DataHasVal=false;
        public bool DataSpecified
        {
            get{ bool val = Data==null; return !val && DataHasVal;}
        }

    }
}
