/*
 * Declares seventeen protobuf-net message contracts, each tagged with a ushort id from 937 to 953
 * through MessageAttribute, for ladder ranking requests and replies, award and reward requests, a
 * character-detail lookup and world-cup match data. Each non-list member is a public backing field
 * plus a property whose setter also raises a private presence flag, and a matching Specified
 * property reports that flag. For strings and nested objects, Specified also requires a non-null
 * value. Three list fields in LGC_RetLadderRank carry repeated entries, and LadderPlayerUnit and
 * GCLastMatchData appear as parts of other messages. Callers fill a message through its properties
 * before protobuf-net encodes it, and decoding fills it back through the same properties.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Shark
{
    [global::MessageAttribute((ushort)937)]
    [global::ProtoBuf.ProtoContract()]
    public partial class CG_RequestLadderMissionAward
    {
        /// <summary>
        /// Message 937 holds two required ints, LadderType at tag 1 and MissionIdx at tag 2. The
        /// empty constructor leaves both values at 0 and both presence flags false, so a fresh
        /// instance reports nothing specified until its properties are assigned.
        /// </summary>
        public CG_RequestLadderMissionAward() {}
        
        /// <summary>
        /// This backing field is public. Writing it directly changes the value but leaves
        /// LadderTypeHasVal false, so LadderTypeSpecified stays false. Assign through the
        /// LadderType property to mark the member present.
        /// </summary>
        public int _LadderType;
        /// <summary>
        /// TwosComplement writes the int as a plain varint. A small non-negative value such as 3
        /// takes one byte, but any negative value is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LadderType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LadderType
        {
            get { return _LadderType;}
            // Every assignment sets the flag, including 0 or a repeat of the current value.
            // Nothing in the class clears the flag afterwards, so it cannot be turned back to
            // false once set.
            set { _LadderType = value; LadderTypeHasVal = true;}
        }
        /// <summary>
        /// The result comes from the flag alone, not from the value. After LadderType = 0 this
        /// returns true, while on a fresh instance it returns false even though the value is also
        /// 0.
        /// </summary>
        public bool LadderTypeSpecified 
        {
            get { var dummy = LadderType; return LadderTypeHasVal;} 
        }
        private bool LadderTypeHasVal = false;
        /// <summary>
        /// Tag 2 follows the same rule as LadderType: set it through MissionIdx so that
        /// MissionIdxSpecified turns true.
        /// </summary>
        public int _MissionIdx;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MissionIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MissionIdx
        {
            get { return _MissionIdx;}
            set { _MissionIdx = value; MissionIdxHasVal = true;}
        }
        public bool MissionIdxSpecified 
        {
            get { var dummy = MissionIdx; return MissionIdxHasVal;} 
        }
        private bool MissionIdxHasVal = false;
    }
    [global::MessageAttribute((ushort)938)]
    [global::ProtoBuf.ProtoContract()]
    public partial class CG_RequestLadderHonorAward
    {
        /// <summary>
        /// Message 938 has the same two-int shape as 937, with LadderType again at tag 1 but
        /// AwardIdx in place of MissionIdx at tag 2.
        /// </summary>
        public CG_RequestLadderHonorAward() {}
        
        public int _LadderType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LadderType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LadderType
        {
            get { return _LadderType;}
            set { _LadderType = value; LadderTypeHasVal = true;}
        }
        public bool LadderTypeSpecified 
        {
            get { var dummy = LadderType; return LadderTypeHasVal;} 
        }
        private bool LadderTypeHasVal = false;
        /// <summary>
        /// Writing _AwardIdx bypasses AwardIdxHasVal. For example, _AwardIdx = 5 leaves
        /// AwardIdxSpecified false, while AwardIdx = 5 makes it true.
        /// </summary>
        public int _AwardIdx;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AwardIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AwardIdx
        {
            get { return _AwardIdx;}
            set { _AwardIdx = value; AwardIdxHasVal = true;}
        }
        public bool AwardIdxSpecified 
        {
            get { var dummy = AwardIdx; return AwardIdxHasVal;} 
        }
        private bool AwardIdxHasVal = false;
    }
    [global::MessageAttribute((ushort)939)]
    [global::ProtoBuf.ProtoContract()]
    public partial class LadderPlayerUnit
    {
        /// <summary>
        /// Message 939 is one ranking entry with fourteen members. Tags 1 to 8, 12 and 13 are
        /// marked required, and tags 9, 10, 11 and 14 are optional. LGC_RetLadderRank carries lists
        /// of this type at its tags 2 and 6, so a change here affects both lists.
        /// </summary>
        public LadderPlayerUnit() {}
        
        public int _Rank;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
            get { return _Rank;}
            set { _Rank = value; RankHasVal = true;}
        }
        public bool RankSpecified 
        {
            get { var dummy = Rank; return RankHasVal;} 
        }
        private bool RankHasVal = false;
        /// <summary>
        /// The Default format for a string writes a length prefix followed by UTF-8 bytes.
        /// </summary>
        public string _CharName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CharName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string CharName
        {
            get { return _CharName;}
            set { _CharName = value; CharNameHasVal = true;}
        }
        /// <summary>
        /// For strings the check also needs a non-null value. CharName = null sets the flag, yet
        /// this still returns false, while CharName = "" returns true.
        /// </summary>
        public bool CharNameSpecified 
        {
            get { return (CharName != null) && CharNameHasVal;} 
        }
        private bool CharNameHasVal = false;
        public int _MenpaiExtra;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MenpaiExtra", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MenpaiExtra
        {
            get { return _MenpaiExtra;}
            set { _MenpaiExtra = value; MenpaiExtraHasVal = true;}
        }
        public bool MenpaiExtraSpecified 
        {
            get { var dummy = MenpaiExtra; return MenpaiExtraHasVal;} 
        }
        private bool MenpaiExtraHasVal = false;
        /// <summary>
        /// A long with TwosComplement is a 64-bit varint. For example, 300 takes two bytes, and any
        /// negative value takes ten.
        /// </summary>
        public long _FightScore;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"FightScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long FightScore
        {
            get { return _FightScore;}
            set { _FightScore = value; FightScoreHasVal = true;}
        }
        public bool FightScoreSpecified 
        {
            get { var dummy = FightScore; return FightScoreHasVal;} 
        }
        private bool FightScoreHasVal = false;
        public string _PlatformName;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"PlatformName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PlatformName
        {
            get { return _PlatformName;}
            set { _PlatformName = value; PlatformNameHasVal = true;}
        }
        /// <summary>
        /// Same null-and-flag rule as CharNameSpecified: both the flag and a non-null string are
        /// needed for true.
        /// </summary>
        public bool PlatformNameSpecified 
        {
            get { return (PlatformName != null) && PlatformNameHasVal;} 
        }
        private bool PlatformNameHasVal = false;
        public string _ServerName;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ServerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ServerName
        {
            get { return _ServerName;}
            set { _ServerName = value; ServerNameHasVal = true;}
        }
        public bool ServerNameSpecified 
        {
            get { return (ServerName != null) && ServerNameHasVal;} 
        }
        private bool ServerNameHasVal = false;
        public int _LadderScore;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"LadderScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LadderScore
        {
            get { return _LadderScore;}
            set { _LadderScore = value; LadderScoreHasVal = true;}
        }
        public bool LadderScoreSpecified 
        {
            get { var dummy = LadderScore; return LadderScoreHasVal;} 
        }
        private bool LadderScoreHasVal = false;
        /// <summary>
        /// This is a 64-bit required member. Like FightScore, it reports present only after
        /// assignment through CharGuid.
        /// </summary>
        public long _CharGuid;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"CharGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CharGuid
        {
            get { return _CharGuid;}
            set { _CharGuid = value; CharGuidHasVal = true;}
        }
        public bool CharGuidSpecified 
        {
            get { var dummy = CharGuid; return CharGuidHasVal;} 
        }
        private bool CharGuidHasVal = false;
        /// <summary>
        /// VipLvl, ZhongShenDianRank and SoloRank are the optional ints at tags 9 to 11. Their
        /// flags behave exactly like those of the required members.
        /// </summary>
        public int _VipLvl;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"VipLvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int VipLvl
        {
            get { return _VipLvl;}
            set { _VipLvl = value; VipLvlHasVal = true;}
        }
        public bool VipLvlSpecified 
        {
            get { var dummy = VipLvl; return VipLvlHasVal;} 
        }
        private bool VipLvlHasVal = false;
        public int _ZhongShenDianRank;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"ZhongShenDianRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ZhongShenDianRank
        {
            get { return _ZhongShenDianRank;}
            set { _ZhongShenDianRank = value; ZhongShenDianRankHasVal = true;}
        }
        public bool ZhongShenDianRankSpecified 
        {
            get { var dummy = ZhongShenDianRank; return ZhongShenDianRankHasVal;} 
        }
        private bool ZhongShenDianRankHasVal = false;
        public int _SoloRank;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"SoloRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SoloRank
        {
            get { return _SoloRank;}
            set { _SoloRank = value; SoloRankHasVal = true;}
        }
        public bool SoloRankSpecified 
        {
            get { var dummy = SoloRank; return SoloRankHasVal;} 
        }
        private bool SoloRankHasVal = false;
        /// <summary>
        /// Tag 12 returns to required after the optional run at tags 9 to 11, so tag order does not
        /// group required members together.
        /// </summary>
        public int _TelvarelJie;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"TelvarelJie", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TelvarelJie
        {
            get { return _TelvarelJie;}
            set { _TelvarelJie = value; TelvarelJieHasVal = true;}
        }
        public bool TelvarelJieSpecified 
        {
            get { var dummy = TelvarelJie; return TelvarelJieHasVal;} 
        }
        private bool TelvarelJieHasVal = false;
        public int _Sex;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Sex
        {
            get { return _Sex;}
            set { _Sex = value; SexHasVal = true;}
        }
        public bool SexSpecified 
        {
            get { var dummy = Sex; return SexHasVal;} 
        }
        private bool SexHasVal = false;
        /// <summary>
        /// This nested contract is encoded as a length-prefixed sub-message under tag 14. It is
        /// optional, so an entry without it still matches the contract.
        /// </summary>
        public SMDQQGameData _QQData;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"QQData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SMDQQGameData QQData
        {
            get { return _QQData;}
            set { _QQData = value; QQDataHasVal = true;}
        }
        /// <summary>
        /// Returns true only when a non-null instance was assigned through QQData. Assigning null,
        /// or writing _QQData directly, leaves it false.
        /// </summary>
        public bool QQDataSpecified 
        {
            get { return (QQData != null) && QQDataHasVal;} 
        }
        private bool QQDataHasVal = false;
    }
    [global::MessageAttribute((ushort)940)]
    [global::ProtoBuf.ProtoContract()]
    public partial class CGL_RequstLadderRank
    {
        /// <summary>
        /// Message 940 is a request with a required SeasonId at tag 1 and two optional members,
        /// ServerIp at tag 2 and MyCharGuid at tag 3.
        /// </summary>
        public CGL_RequstLadderRank() {}
        
        public int _SeasonId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SeasonId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SeasonId
        {
            get { return _SeasonId;}
            set { _SeasonId = value; SeasonIdHasVal = true;}
        }
        public bool SeasonIdSpecified 
        {
            get { var dummy = SeasonId; return SeasonIdHasVal;} 
        }
        private bool SeasonIdHasVal = false;
        public string _ServerIp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ServerIp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ServerIp
        {
            get { return _ServerIp;}
            set { _ServerIp = value; ServerIpHasVal = true;}
        }
        /// <summary>
        /// Returns false both when ServerIp was never assigned and when it was assigned null.
        /// </summary>
        public bool ServerIpSpecified 
        {
            get { return (ServerIp != null) && ServerIpHasVal;} 
        }
        private bool ServerIpHasVal = false;
        /// <summary>
        /// This optional long matches MyCharGuid at tag 3 in the reply message 941. The shown code
        /// sets neither member from the other.
        /// </summary>
        public long _MyCharGuid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"MyCharGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MyCharGuid
        {
            get { return _MyCharGuid;}
            set { _MyCharGuid = value; MyCharGuidHasVal = true;}
        }
        public bool MyCharGuidSpecified 
        {
            get { var dummy = MyCharGuid; return MyCharGuidHasVal;} 
        }
        private bool MyCharGuidHasVal = false;
    }
    [global::MessageAttribute((ushort)941)]
    [global::ProtoBuf.ProtoContract()]
    public partial class LGC_RetLadderRank
    {
        /// <summary>
        /// Message 941 is the reply holding SeasonId, two lists of LadderPlayerUnit at tags 2 and
        /// 6, a list of ZhongShenDianPlayerData at tag 5, and optional MyCharGuid and
        /// CompletedSeasonNum.
        /// </summary>
        public LGC_RetLadderRank() {}
        
        public int _SeasonId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SeasonId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SeasonId
        {
            get { return _SeasonId;}
            set { _SeasonId = value; SeasonIdHasVal = true;}
        }
        public bool SeasonIdSpecified 
        {
            get { var dummy = SeasonId; return SeasonIdHasVal;} 
        }
        private bool SeasonIdHasVal = false;
        /// <summary>
        /// This repeated member is a plain field with no presence flag. It starts as an empty list,
        /// an empty list adds nothing to the encoded message, and each element is written as its
        /// own tag-2 sub-message. protobuf-net adds decoded entries to the existing list, so
        /// decoding twice into one instance keeps the earlier entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<LadderPlayerUnit> Rank = new List<LadderPlayerUnit>();
        public long _MyCharGuid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"MyCharGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MyCharGuid
        {
            get { return _MyCharGuid;}
            set { _MyCharGuid = value; MyCharGuidHasVal = true;}
        }
        public bool MyCharGuidSpecified 
        {
            get { var dummy = MyCharGuid; return MyCharGuidHasVal;} 
        }
        private bool MyCharGuidHasVal = false;
        /// <summary>
        /// This optional int sits between the two list groups. Its flag works the same way as on
        /// the scalar members above.
        /// </summary>
        public int _CompletedSeasonNum;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"CompletedSeasonNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CompletedSeasonNum
        {
            get { return _CompletedSeasonNum;}
            set { _CompletedSeasonNum = value; CompletedSeasonNumHasVal = true;}
        }
        public bool CompletedSeasonNumSpecified 
        {
            get { var dummy = CompletedSeasonNum; return CompletedSeasonNumHasVal;} 
        }
        private bool CompletedSeasonNumHasVal = false;
        /// <summary>
        /// Repeated tag 5 holds ZhongShenDianPlayerData entries. It starts empty and has no flag,
        /// so an empty list and an absent list look the same to the receiver.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ZhongShenDianData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ZhongShenDianPlayerData> ZhongShenDianData = new List<ZhongShenDianPlayerData>();
        /// <summary>
        /// Repeated tag 6 holds the same entry type as Rank at tag 2. The two lists are encoded
        /// separately, and an entry in one is not linked to any entry in the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"XinRuiRank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<LadderPlayerUnit> XinRuiRank = new List<LadderPlayerUnit>();
    }
    [global::MessageAttribute((ushort)942)]
    [global::ProtoBuf.ProtoContract()]
    public partial class CGL_RequstCharDetail
    {
        /// <summary>
        /// Message 942 is a lookup request with five required members at tags 1 to 5. In this
        /// message ServerIp is required, unlike its optional use in 940. A sixth member, the
        /// optional bool IsZhongShenDian, sits at tag 6.
        /// </summary>
        public CGL_RequstCharDetail() {}
        
        public int _SeasonId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SeasonId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SeasonId
        {
            get { return _SeasonId;}
            set { _SeasonId = value; SeasonIdHasVal = true;}
        }
        public bool SeasonIdSpecified 
        {
            get { var dummy = SeasonId; return SeasonIdHasVal;} 
        }
        private bool SeasonIdHasVal = false;
        public long _TargetCharGuid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TargetCharGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long TargetCharGuid
        {
            get { return _TargetCharGuid;}
            set { _TargetCharGuid = value; TargetCharGuidHasVal = true;}
        }
        public bool TargetCharGuidSpecified 
        {
            get { var dummy = TargetCharGuid; return TargetCharGuidHasVal;} 
        }
        private bool TargetCharGuidHasVal = false;
        /// <summary>
        /// Marked required here, but the class itself does not check it. A null assignment still
        /// sets the flag while ServerIpSpecified reports false.
        /// </summary>
        public string _ServerIp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ServerIp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ServerIp
        {
            get { return _ServerIp;}
            set { _ServerIp = value; ServerIpHasVal = true;}
        }
        public bool ServerIpSpecified 
        {
            get { return (ServerIp != null) && ServerIpHasVal;} 
        }
        private bool ServerIpHasVal = false;
        public long _MyCharGuid;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"MyCharGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MyCharGuid
        {
            get { return _MyCharGuid;}
            set { _MyCharGuid = value; MyCharGuidHasVal = true;}
        }
        public bool MyCharGuidSpecified 
        {
            get { var dummy = MyCharGuid; return MyCharGuidHasVal;} 
        }
        private bool MyCharGuidHasVal = false;
        public int _Type;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type;}
            set { _Type = value; TypeHasVal = true;}
        }
        public bool TypeSpecified 
        {
            get { var dummy = Type; return TypeHasVal;} 
        }
        private bool TypeHasVal = false;
        /// <summary>
        /// With the Default format a bool is written as a varint of 0 or 1. Assigning false still
        /// sets IsZhongShenDianHasVal, so IsZhongShenDianSpecified becomes true.
        /// </summary>
        public bool _IsZhongShenDian;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"IsZhongShenDian", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsZhongShenDian
        {
            get { return _IsZhongShenDian;}
            set { _IsZhongShenDian = value; IsZhongShenDianHasVal = true;}
        }
        public bool IsZhongShenDianSpecified 
        {
            get { var dummy = IsZhongShenDian; return IsZhongShenDianHasVal;} 
        }
        private bool IsZhongShenDianHasVal = false;
    }
    [global::MessageAttribute((ushort)943)]
    [global::ProtoBuf.ProtoContract()]
    public partial class LGC_RetCharDetail
    {
        /// <summary>
        /// Message 943 is the reply carrying a required nested SMDFullUserData at tag 1 and an
        /// optional MyCharGuid at tag 2.
        /// </summary>
        public LGC_RetCharDetail() {}
        
        public SMDFullUserData _CharData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CharData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SMDFullUserData CharData
        {
            get { return _CharData;}
            set { _CharData = value; CharDataHasVal = true;}
        }
        /// <summary>
        /// Needs both a non-null CharData and the flag set through the property, so a decoded reply
        /// without tag 1 reports false.
        /// </summary>
        public bool CharDataSpecified 
        {
            get { return (CharData != null) && CharDataHasVal;} 
        }
        private bool CharDataHasVal = false;
        public long _MyCharGuid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"MyCharGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MyCharGuid
        {
            get { return _MyCharGuid;}
            set { _MyCharGuid = value; MyCharGuidHasVal = true;}
        }
        public bool MyCharGuidSpecified 
        {
            get { var dummy = MyCharGuid; return MyCharGuidHasVal;} 
        }
        private bool MyCharGuidHasVal = false;
    }
    [global::MessageAttribute((ushort)944)]
    [global::ProtoBuf.ProtoContract()]
    public partial class GC_AddTelvarelXiXianGou
    {
        /// <summary>
        /// Message 944 holds a required Id, a required 64-bit DelTime and an optional Type at tag
        /// 3.
        /// </summary>
        public GC_AddTelvarelXiXianGou() {}
        
        public int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id;}
            set { _Id = value; IdHasVal = true;}
        }
        public bool IdSpecified 
        {
            get { var dummy = Id; return IdHasVal;} 
        }
        private bool IdHasVal = false;
        /// <summary>
        /// DelTime is a long varint. A value that fits in 35 bits, such as 10000000000, takes five
        /// bytes.
        /// </summary>
        public long _DelTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"DelTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long DelTime
        {
            get { return _DelTime;}
            set { _DelTime = value; DelTimeHasVal = true;}
        }
        public bool DelTimeSpecified 
        {
            get { var dummy = DelTime; return DelTimeHasVal;} 
        }
        private bool DelTimeHasVal = false;
        /// <summary>
        /// This optional int uses the same flag rule. It reports false until Type is assigned, even
        /// though its value reads as 0.
        /// </summary>
        public int _Type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type;}
            set { _Type = value; TypeHasVal = true;}
        }
        public bool TypeSpecified 
        {
            get { var dummy = Type; return TypeHasVal;} 
        }
        private bool TypeHasVal = false;
    }
    [global::MessageAttribute((ushort)945)]
    [global::ProtoBuf.ProtoContract()]
    public partial class CG_BuyTelvarelXiXianGou_Ask
    {
        /// <summary>
        /// Message 945 carries a single required Id at tag 1. Assigning Id is the only way to make
        /// IdSpecified true.
        /// </summary>
        public CG_BuyTelvarelXiXianGou_Ask() {}
        
        public int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id;}
            set { _Id = value; IdHasVal = true;}
        }
        public bool IdSpecified 
        {
            get { var dummy = Id; return IdHasVal;} 
        }
        private bool IdHasVal = false;
    }
    [global::MessageAttribute((ushort)946)]
    [global::ProtoBuf.ProtoContract()]
    public partial class GC_BuyTelvarelXiXianGou_Ret
    {
        /// <summary>
        /// Message 946 pairs the Id from 945 with a required Result at tag 2. The shown code does
        /// not check that the two Ids match.
        /// </summary>
        public GC_BuyTelvarelXiXianGou_Ret() {}
        
        public int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id;}
            set { _Id = value; IdHasVal = true;}
        }
        public bool IdSpecified 
        {
            get { var dummy = Id; return IdHasVal;} 
        }
        private bool IdHasVal = false;
        /// <summary>
        /// Result is a plain int with no range check here. A negative result would cost ten bytes
        /// on the wire under TwosComplement.
        /// </summary>
        public int _Result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result;}
            set { _Result = value; ResultHasVal = true;}
        }
        public bool ResultSpecified 
        {
            get { var dummy = Result; return ResultHasVal;} 
        }
        private bool ResultHasVal = false;
    }
    [global::MessageAttribute((ushort)947)]
    [global::ProtoBuf.ProtoContract()]
    public partial class CG_ChangeGuildTip
    {
        /// <summary>
        /// Message 947 has one required string member, Message, at tag 1.
        /// </summary>
        public CG_ChangeGuildTip() {}
        
        public string _Message;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Message
        {
            get { return _Message;}
            set { _Message = value; MessageHasVal = true;}
        }
        /// <summary>
        /// Returns false for a null Message even after assignment, and true for an empty string.
        /// </summary>
        public bool MessageSpecified 
        {
            get { return (Message != null) && MessageHasVal;} 
        }
        private bool MessageHasVal = false;
    }
    [global::MessageAttribute((ushort)948)]
    [global::ProtoBuf.ProtoContract()]
    public partial class CG_DrawOppoReward_Ask
    {
        /// <summary>
        /// Message 948 carries a single required RewardType at tag 1.
        /// </summary>
        public CG_DrawOppoReward_Ask() {}
        
        public int _RewardType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RewardType
        {
            get { return _RewardType;}
            set { _RewardType = value; RewardTypeHasVal = true;}
        }
        public bool RewardTypeSpecified 
        {
            get { var dummy = RewardType; return RewardTypeHasVal;} 
        }
        private bool RewardTypeHasVal = false;
    }
    [global::MessageAttribute((ushort)949)]
    [global::ProtoBuf.ProtoContract()]
    public partial class GC_DrawOppoReward_Ret
    {
        /// <summary>
        /// Message 949 echoes RewardType at tag 1 and adds a required Result at tag 2. Each member
        /// keeps its own presence flag.
        /// </summary>
        public GC_DrawOppoReward_Ret() {}
        
        public int _RewardType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RewardType
        {
            get { return _RewardType;}
            set { _RewardType = value; RewardTypeHasVal = true;}
        }
        public bool RewardTypeSpecified 
        {
            get { var dummy = RewardType; return RewardTypeHasVal;} 
        }
        private bool RewardTypeHasVal = false;
        public int _Result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result;}
            set { _Result = value; ResultHasVal = true;}
        }
        public bool ResultSpecified 
        {
            get { var dummy = Result; return ResultHasVal;} 
        }
        private bool ResultHasVal = false;
    }
    [global::MessageAttribute((ushort)950)]
    [global::ProtoBuf.ProtoContract()]
    public partial class CG_OppoPrintPoint_Ask
    {
        /// <summary>
        /// Message 950 carries one required int, Type, at tag 1.
        /// </summary>
        public CG_OppoPrintPoint_Ask() {}
        
        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type;}
            set { _Type = value; TypeHasVal = true;}
        }
        public bool TypeSpecified 
        {
            get { var dummy = Type; return TypeHasVal;} 
        }
        private bool TypeHasVal = false;
    }
    [global::MessageAttribute((ushort)951)]
    [global::ProtoBuf.ProtoContract()]
    public partial class CG_RequestWorldCupData
    {
        /// <summary>
        /// Message 951 has the same one-field layout as 950, a required Type at tag 1, under its
        /// own id.
        /// </summary>
        public CG_RequestWorldCupData() {}
        
        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type;}
            set { _Type = value; TypeHasVal = true;}
        }
        public bool TypeSpecified 
        {
            get { var dummy = Type; return TypeHasVal;} 
        }
        private bool TypeHasVal = false;
    }
    [global::MessageAttribute((ushort)952)]
    [global::ProtoBuf.ProtoContract()]
    public partial class GC_WorldCupData_Ret
    {
        /// <summary>
        /// Message 952 holds sixteen members. Tags 1 to 3 are ints, 4 to 6 are fixed-size floats, 7
        /// to 12 are ints, 13 is a long, 14 is an int, 15 is a bool, and tag 16 is an optional
        /// nested GCLastMatchData. All except tag 16 are marked required.
        /// </summary>
        public GC_WorldCupData_Ret() {}
        
        public int _MatchId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MatchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MatchId
        {
            get { return _MatchId;}
            set { _MatchId = value; MatchIdHasVal = true;}
        }
        public bool MatchIdSpecified 
        {
            get { var dummy = MatchId; return MatchIdHasVal;} 
        }
        private bool MatchIdHasVal = false;
        public int _Team1Id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Team1Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Team1Id
        {
            get { return _Team1Id;}
            set { _Team1Id = value; Team1IdHasVal = true;}
        }
        public bool Team1IdSpecified 
        {
            get { var dummy = Team1Id; return Team1IdHasVal;} 
        }
        private bool Team1IdHasVal = false;
        public int _Team2Id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Team2Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Team2Id
        {
            get { return _Team2Id;}
            set { _Team2Id = value; Team2IdHasVal = true;}
        }
        public bool Team2IdSpecified 
        {
            get { var dummy = Team2Id; return Team2IdHasVal;} 
        }
        private bool Team2IdHasVal = false;
        /// <summary>
        /// FixedSize writes each float as four bytes whatever its value, so 1.5f and 0f cost the
        /// same. The presence flag does not depend on the value.
        /// </summary>
        public float _BetTeam1Rate;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"BetTeam1Rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float BetTeam1Rate
        {
            get { return _BetTeam1Rate;}
            set { _BetTeam1Rate = value; BetTeam1RateHasVal = true;}
        }
        public bool BetTeam1RateSpecified 
        {
            get { var dummy = BetTeam1Rate; return BetTeam1RateHasVal;} 
        }
        private bool BetTeam1RateHasVal = false;
        public float _BetTeam2Rate;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"BetTeam2Rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float BetTeam2Rate
        {
            get { return _BetTeam2Rate;}
            set { _BetTeam2Rate = value; BetTeam2RateHasVal = true;}
        }
        public bool BetTeam2RateSpecified 
        {
            get { var dummy = BetTeam2Rate; return BetTeam2RateHasVal;} 
        }
        private bool BetTeam2RateHasVal = false;
        public float _BetDrawRate;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"BetDrawRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float BetDrawRate
        {
            get { return _BetDrawRate;}
            set { _BetDrawRate = value; BetDrawRateHasVal = true;}
        }
        public bool BetDrawRateSpecified 
        {
            get { var dummy = BetDrawRate; return BetDrawRateHasVal;} 
        }
        private bool BetDrawRateHasVal = false;
        /// <summary>
        /// The three player-count ints at tags 7, 8 and 9 are independent. The class keeps no total
        /// and does not check them against each other.
        /// </summary>
        public int _BetTeam1PlayerCount;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"BetTeam1PlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BetTeam1PlayerCount
        {
            get { return _BetTeam1PlayerCount;}
            set { _BetTeam1PlayerCount = value; BetTeam1PlayerCountHasVal = true;}
        }
        public bool BetTeam1PlayerCountSpecified 
        {
            get { var dummy = BetTeam1PlayerCount; return BetTeam1PlayerCountHasVal;} 
        }
        private bool BetTeam1PlayerCountHasVal = false;
        public int _BetTeam2PlayerCount;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"BetTeam2PlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BetTeam2PlayerCount
        {
            get { return _BetTeam2PlayerCount;}
            set { _BetTeam2PlayerCount = value; BetTeam2PlayerCountHasVal = true;}
        }
        public bool BetTeam2PlayerCountSpecified 
        {
            get { var dummy = BetTeam2PlayerCount; return BetTeam2PlayerCountHasVal;} 
        }
        private bool BetTeam2PlayerCountHasVal = false;
        public int _BetDrawPlayerCount;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"BetDrawPlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BetDrawPlayerCount
        {
            get { return _BetDrawPlayerCount;}
            set { _BetDrawPlayerCount = value; BetDrawPlayerCountHasVal = true;}
        }
        public bool BetDrawPlayerCountSpecified 
        {
            get { var dummy = BetDrawPlayerCount; return BetDrawPlayerCountHasVal;} 
        }
        private bool BetDrawPlayerCountHasVal = false;
        /// <summary>
        /// The point totals at tags 10 to 12 are ints, so any sum a caller forms from them must
        /// stay within the int range.
        /// </summary>
        public int _BetTeam1WorldCupPoint;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"BetTeam1WorldCupPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BetTeam1WorldCupPoint
        {
            get { return _BetTeam1WorldCupPoint;}
            set { _BetTeam1WorldCupPoint = value; BetTeam1WorldCupPointHasVal = true;}
        }
        public bool BetTeam1WorldCupPointSpecified 
        {
            get { var dummy = BetTeam1WorldCupPoint; return BetTeam1WorldCupPointHasVal;} 
        }
        private bool BetTeam1WorldCupPointHasVal = false;
        public int _BetTeam2WorldCupPoint;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"BetTeam2WorldCupPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BetTeam2WorldCupPoint
        {
            get { return _BetTeam2WorldCupPoint;}
            set { _BetTeam2WorldCupPoint = value; BetTeam2WorldCupPointHasVal = true;}
        }
        public bool BetTeam2WorldCupPointSpecified 
        {
            get { var dummy = BetTeam2WorldCupPoint; return BetTeam2WorldCupPointHasVal;} 
        }
        private bool BetTeam2WorldCupPointHasVal = false;
        public int _BetDrawWorldCupPoint;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"BetDrawWorldCupPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BetDrawWorldCupPoint
        {
            get { return _BetDrawWorldCupPoint;}
            set { _BetDrawWorldCupPoint = value; BetDrawWorldCupPointHasVal = true;}
        }
        public bool BetDrawWorldCupPointSpecified 
        {
            get { var dummy = BetDrawWorldCupPoint; return BetDrawWorldCupPointHasVal;} 
        }
        private bool BetDrawWorldCupPointHasVal = false;
        /// <summary>
        /// This is a 64-bit varint. It is set and reported present like the other required members.
        /// </summary>
        public long _MatchBeginTime;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"MatchBeginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MatchBeginTime
        {
            get { return _MatchBeginTime;}
            set { _MatchBeginTime = value; MatchBeginTimeHasVal = true;}
        }
        public bool MatchBeginTimeSpecified 
        {
            get { var dummy = MatchBeginTime; return MatchBeginTimeHasVal;} 
        }
        private bool MatchBeginTimeHasVal = false;
        /// <summary>
        /// MaxBetPoint is carried as-is. The class does not compare it with the point totals at
        /// tags 10 to 12.
        /// </summary>
        public int _MaxBetPoint;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"MaxBetPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxBetPoint
        {
            get { return _MaxBetPoint;}
            set { _MaxBetPoint = value; MaxBetPointHasVal = true;}
        }
        public bool MaxBetPointSpecified 
        {
            get { var dummy = MaxBetPoint; return MaxBetPointHasVal;} 
        }
        private bool MaxBetPointHasVal = false;
        /// <summary>
        /// Assigning false still marks IsCanDraw present. Only a fresh or never-assigned instance
        /// reports IsCanDrawSpecified false.
        /// </summary>
        public bool _IsCanDraw;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"IsCanDraw", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsCanDraw
        {
            get { return _IsCanDraw;}
            set { _IsCanDraw = value; IsCanDrawHasVal = true;}
        }
        public bool IsCanDrawSpecified 
        {
            get { var dummy = IsCanDraw; return IsCanDrawHasVal;} 
        }
        private bool IsCanDrawHasVal = false;
        /// <summary>
        /// This optional nested sub-message is encoded under tag 16 with a length prefix, using the
        /// contract declared below.
        /// </summary>
        public GCLastMatchData _LastMatchInfo;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"LastMatchInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GCLastMatchData LastMatchInfo
        {
            get { return _LastMatchInfo;}
            set { _LastMatchInfo = value; LastMatchInfoHasVal = true;}
        }
        /// <summary>
        /// Returns true only for a non-null GCLastMatchData assigned through LastMatchInfo.
        /// </summary>
        public bool LastMatchInfoSpecified 
        {
            get { return (LastMatchInfo != null) && LastMatchInfoHasVal;} 
        }
        private bool LastMatchInfoHasVal = false;
    }
    [global::MessageAttribute((ushort)953)]
    [global::ProtoBuf.ProtoContract()]
    public partial class GCLastMatchData
    {
        /// <summary>
        /// Message 953 holds five required ints: two team ids, two goal counts and Point. It
        /// carries its own message id, yet it is also embedded inside 952 at tag 16.
        /// </summary>
        public GCLastMatchData() {}
        
        public int _Team1Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Team1Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Team1Id
        {
            get { return _Team1Id;}
            set { _Team1Id = value; Team1IdHasVal = true;}
        }
        public bool Team1IdSpecified 
        {
            get { var dummy = Team1Id; return Team1IdHasVal;} 
        }
        private bool Team1IdHasVal = false;
        public int _Team2Id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Team2Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Team2Id
        {
            get { return _Team2Id;}
            set { _Team2Id = value; Team2IdHasVal = true;}
        }
        public bool Team2IdSpecified 
        {
            get { var dummy = Team2Id; return Team2IdHasVal;} 
        }
        private bool Team2IdHasVal = false;
        /// <summary>
        /// Goal counts are ints with no lower bound enforced here. A negative count would take ten
        /// bytes under TwosComplement.
        /// </summary>
        public int _Team1Goal;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Team1Goal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Team1Goal
        {
            get { return _Team1Goal;}
            set { _Team1Goal = value; Team1GoalHasVal = true;}
        }
        public bool Team1GoalSpecified 
        {
            get { var dummy = Team1Goal; return Team1GoalHasVal;} 
        }
        private bool Team1GoalHasVal = false;
        public int _Team2Goal;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Team2Goal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Team2Goal
        {
            get { return _Team2Goal;}
            set { _Team2Goal = value; Team2GoalHasVal = true;}
        }
        public bool Team2GoalSpecified 
        {
            get { var dummy = Team2Goal; return Team2GoalHasVal;} 
        }
        private bool Team2GoalHasVal = false;
        /// <summary>
        /// Point is the last required int. Like the others, it reports present only after
        /// assignment through the Point property.
        /// </summary>
        public int _Point;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Point
        {
            get { return _Point;}
            set { _Point = value; PointHasVal = true;}
        }
        public bool PointSpecified 
        {
            get { var dummy = Point; return PointHasVal;} 
        }
        private bool PointHasVal = false;
    }
}
