/*
 * Declares protobuf-net message contracts for mission, rank-list, scene-buff, puzzle, reward,
 * blood and PK-mode traffic, each carrying its own Message number from 498 to 524. Every scalar
 * member has the same shape: a public underscore field, a property whose setter stores the value
 * and raises a private has-value flag, and a read-only <Member>Specified property that returns
 * that flag. Values decoded from the wire or assigned through the property are flagged, while a
 * write straight to the underscore field is not. The classes share no state and call nothing.
 * Their list members are plain public fields that start as empty lists.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    /// <summary>
    /// Carries one required mission id. On the wire only the ProtoMember number identifies a field,
    /// so renaming a C# property leaves the encoded bytes unchanged. Changing a number makes peers
    /// that still use the old number misread or drop the field.
    /// </summary>
    [Message(498)]
    [ProtoContract()]
    public class GC_AbandonMission 
    {
        /// <summary>
        /// Assigning this field directly stores the value without raising MissionIdHasVal, so
        /// MissionIdSpecified keeps returning false. Assign through the MissionId property if the
        /// value must count as set.
        /// </summary>
        public int _MissionId;
        /// <summary>
        /// TwosComplement is the plain protobuf varint. Small positive ids take one or two bytes,
        /// but a negative int is sign-extended to 64 bits: 1 costs one byte, while -1 costs ten.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"MissionId", DataFormat = DataFormat.TwosComplement)]
        public int MissionId
        {
            get { return _MissionId; }
            // The flag is raised on every assignment, including MissionId = 0, so a zero that was
            // set explicitly still counts as specified. Nothing in the class lowers the flag
            // again, so clearing it means building a new instance.
            set { _MissionId = value; MissionIdHasVal = true; }
        }
        /// <summary>
        /// Uses protobuf-net's &lt;Member&gt;Specified naming convention. The getter returns only
        /// the flag. After decoding a message with no field 1, it is false and MissionId reads as
        /// the int default 0, which lets a reader tell an absent field from one sent as zero.
        /// </summary>
        public bool MissionIdSpecified
        {
            get { var tmp = MissionId; return MissionIdHasVal; }
        } private bool MissionIdHasVal = false;
    }

    /// <summary>
    /// Request with two required ints. GC_RankListRet below uses the same names and the same field
    /// numbers 1 and 2 for Id and Group, and adds the list as field 3.
    /// </summary>
    [Message(499)]
    [ProtoContract()]
    public class CG_RankListAsk 
    {
        /// <summary>
        /// Like every underscore field here, _Id and _Group bypass their has-value flags when
        /// written directly. IdSpecified and GroupSpecified turn true only through the properties
        /// or through decoding.
        /// </summary>
        public int _Id;
        public int _Group;
        [ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get { var tmp = Id; return IdHasVal; }
        } private bool IdHasVal = false;
        /// <summary>
        /// Field 2 is flagged separately from field 1. Setting only Id leaves GroupSpecified false,
        /// and Group reads as 0.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"Group", DataFormat = DataFormat.TwosComplement)]
        public int Group
        {
            get { return _Group; }
            set { _Group = value; GroupHasVal = true; }
        }
        public bool GroupSpecified
        {
            get { var tmp = Group; return GroupHasVal; }
        } private bool GroupHasVal = false;
    }

    /// <summary>
    /// Reply that repeats Id and Group under the same numbers as CG_RankListAsk and appends a
    /// repeated list of Shark.SMDRankUnit entries.
    /// </summary>
    [Message(500)]
    [ProtoContract()]
    public class GC_RankListRet 
    {
        public int _Id;
        public int _Group;
        [ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get { var tmp = Id; return IdHasVal; }
        } private bool IdHasVal = false;
        [ProtoMember(2, IsRequired = true, Name = @"Group", DataFormat = DataFormat.TwosComplement)]
        public int Group
        {
            get { return _Group; }
            set { _Group = value; GroupHasVal = true; }
        }
        public bool GroupSpecified
        {
            get { var tmp = Group; return GroupHasVal; }
        } private bool GroupHasVal = false;
        /// <summary>
        /// Repeated field 3 has no Specified companion. The list is created with the instance, so
        /// callers can Add without a null check, and an empty list writes no entries. By default
        /// protobuf-net appends decoded entries to the existing list rather than replacing it.
        /// </summary>
        [ProtoMember(3, Name = @"RankList", TypeName = "Shark.SMDRankUnit")]
        public List<Shark.SMDRankUnit> RankList = new List<Shark.SMDRankUnit>();
    }

    /// <summary>
    /// Carries one required scene-buff id as field 1, encoded and flagged like the other required
    /// ints.
    /// </summary>
    [Message(501)]
    [ProtoContract()]
    public class CG_ActiveSceneBuff 
    {
        public int _SceneBuffId;
        [ProtoMember(1, IsRequired = true, Name = @"SceneBuffId", DataFormat = DataFormat.TwosComplement)]
        public int SceneBuffId
        {
            get { return _SceneBuffId; }
            set { _SceneBuffId = value; SceneBuffIdHasVal = true; }
        }
        public bool SceneBuffIdSpecified
        {
            get { var tmp = SceneBuffId; return SceneBuffIdHasVal; }
        } private bool SceneBuffIdHasVal = false;
    }

    /// <summary>
    /// Three required ints, each with its own flag. Nothing here ties CurNum to TotalNum, so a pair
    /// such as CurNum 7 with TotalNum 5 is carried as is, and any range check is left to the code
    /// that reads the message.
    /// </summary>
    [Message(502)]
    [ProtoContract()]
    public class GC_CSprocess 
    {
        public int _ProcessId;
        public int _TotalNum;
        public int _CurNum;
        [ProtoMember(1, IsRequired = true, Name = @"ProcessId", DataFormat = DataFormat.TwosComplement)]
        public int ProcessId
        {
            get { return _ProcessId; }
            set { _ProcessId = value; ProcessIdHasVal = true; }
        }
        /// <summary>
        /// Each of the three Specified getters checks only its own flag. A sender that assigns
        /// ProcessId and CurNum but never TotalNum leaves TotalNumSpecified false.
        /// </summary>
        public bool ProcessIdSpecified
        {
            get { var tmp = ProcessId; return ProcessIdHasVal; }
        } private bool ProcessIdHasVal = false;
        [ProtoMember(2, IsRequired = true, Name = @"TotalNum", DataFormat = DataFormat.TwosComplement)]
        public int TotalNum
        {
            get { return _TotalNum; }
            set { _TotalNum = value; TotalNumHasVal = true; }
        }
        public bool TotalNumSpecified
        {
            get { var tmp = TotalNum; return TotalNumHasVal; }
        } private bool TotalNumHasVal = false;
        [ProtoMember(3, IsRequired = true, Name = @"CurNum", DataFormat = DataFormat.TwosComplement)]
        public int CurNum
        {
            get { return _CurNum; }
            set { _CurNum = value; CurNumHasVal = true; }
        }
        public bool CurNumSpecified
        {
            get { var tmp = CurNum; return CurNumHasVal; }
        } private bool CurNumHasVal = false;
    }

    /// <summary>
    /// Holds only Id in field 1. The class itself does not link this value to the ProcessId field
    /// of GC_CSprocess.
    /// </summary>
    [Message(503)]
    [ProtoContract()]
    public class GC_CloseCSprocess 
    {
        public int _Id;
        [ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get { var tmp = Id; return IdHasVal; }
        } private bool IdHasVal = false;
    }

    /// <summary>
    /// Two required ints: MissionId in field 1 and AnswerId in field 2.
    /// </summary>
    [Message(504)]
    [ProtoContract()]
    public class CG_MissionAnswerPuzzle 
    {
        public int _MissionId;
        public int _AnswerId;
        [ProtoMember(1, IsRequired = true, Name = @"MissionId", DataFormat = DataFormat.TwosComplement)]
        public int MissionId
        {
            get { return _MissionId; }
            set { _MissionId = value; MissionIdHasVal = true; }
        }
        public bool MissionIdSpecified
        {
            get { var tmp = MissionId; return MissionIdHasVal; }
        } private bool MissionIdHasVal = false;
        [ProtoMember(2, IsRequired = true, Name = @"AnswerId", DataFormat = DataFormat.TwosComplement)]
        public int AnswerId
        {
            get { return _AnswerId; }
            set { _AnswerId = value; AnswerIdHasVal = true; }
        }
        public bool AnswerIdSpecified
        {
            get { var tmp = AnswerId; return AnswerIdHasVal; }
        } private bool AnswerIdHasVal = false;
    }

    /// <summary>
    /// The field order is reversed compared with CG_MissionAnswerPuzzle: MissionRoundConfigId is
    /// field 1 and MissionId is field 2. Code that maps between the two classes must go by property
    /// name, not by field number.
    /// </summary>
    [Message(505)]
    [ProtoContract()]
    public class GC_ShowPuzzleNext 
    {
        public int _MissionRoundConfigId;
        public int _MissionId;
        [ProtoMember(1, IsRequired = true, Name = @"MissionRoundConfigId", DataFormat = DataFormat.TwosComplement)]
        public int MissionRoundConfigId
        {
            get { return _MissionRoundConfigId; }
            set { _MissionRoundConfigId = value; MissionRoundConfigIdHasVal = true; }
        }
        public bool MissionRoundConfigIdSpecified
        {
            get { var tmp = MissionRoundConfigId; return MissionRoundConfigIdHasVal; }
        } private bool MissionRoundConfigIdHasVal = false;
        [ProtoMember(2, IsRequired = true, Name = @"MissionId", DataFormat = DataFormat.TwosComplement)]
        public int MissionId
        {
            get { return _MissionId; }
            set { _MissionId = value; MissionIdHasVal = true; }
        }
        public bool MissionIdSpecified
        {
            get { var tmp = MissionId; return MissionIdHasVal; }
        } private bool MissionIdHasVal = false;
    }

    /// <summary>
    /// Carries only MissionRoundConfigId, under the same number 1 that GC_ShowPuzzleNext uses for
    /// it.
    /// </summary>
    [Message(506)]
    [ProtoContract()]
    public class GC_ShowPuzzleEnd 
    {
        public int _MissionRoundConfigId;
        [ProtoMember(1, IsRequired = true, Name = @"MissionRoundConfigId", DataFormat = DataFormat.TwosComplement)]
        public int MissionRoundConfigId
        {
            get { return _MissionRoundConfigId; }
            set { _MissionRoundConfigId = value; MissionRoundConfigIdHasVal = true; }
        }
        public bool MissionRoundConfigIdSpecified
        {
            get { var tmp = MissionRoundConfigId; return MissionRoundConfigIdHasVal; }
        } private bool MissionRoundConfigIdHasVal = false;
    }

    /// <summary>
    /// Two required ints followed by an optional string. nIdString is declared int and encoded as a
    /// varint like the other ints.
    /// </summary>
    [Message(507)]
    [ProtoContract()]
    public class GC_BossCallTheRoll 
    {
        public int _nIdString;
        public int _ChannelId;
        public string _UserName;
        [ProtoMember(1, IsRequired = true, Name = @"nIdString", DataFormat = DataFormat.TwosComplement)]
        public int nIdString
        {
            get { return _nIdString; }
            set { _nIdString = value; nIdStringHasVal = true; }
        }
        public bool nIdStringSpecified
        {
            get { var tmp = nIdString; return nIdStringHasVal; }
        } private bool nIdStringHasVal = false;
        [ProtoMember(2, IsRequired = true, Name = @"ChannelId", DataFormat = DataFormat.TwosComplement)]
        public int ChannelId
        {
            get { return _ChannelId; }
            set { _ChannelId = value; ChannelIdHasVal = true; }
        }
        public bool ChannelIdSpecified
        {
            get { var tmp = ChannelId; return ChannelIdHasVal; }
        } private bool ChannelIdHasVal = false;
        /// <summary>
        /// Optional field 3. DataFormat.Default for a string means a length-prefixed UTF-8 value.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"UserName", DataFormat = DataFormat.Default)]
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; UserNameHasVal = true; }
        }
        /// <summary>
        /// Unlike the int companions, this getter also requires a non-null value. Assigning null
        /// raises UserNameHasVal, yet UserNameSpecified still returns false. A new instance also
        /// reports false, because _UserName starts as null.
        /// </summary>
        public bool UserNameSpecified
        {
            get { return UserName != null && UserNameHasVal; }
        } private bool UserNameHasVal = false;
    }

    /// <summary>
    /// Carries one required teleporter id as field 1.
    /// </summary>
    [Message(508)]
    [ProtoContract()]
    public class GC_ActiveTeleporter 
    {
        public int _SceneTeleporterId;
        [ProtoMember(1, IsRequired = true, Name = @"SceneTeleporterId", DataFormat = DataFormat.TwosComplement)]
        public int SceneTeleporterId
        {
            get { return _SceneTeleporterId; }
            set { _SceneTeleporterId = value; SceneTeleporterIdHasVal = true; }
        }
        public bool SceneTeleporterIdSpecified
        {
            get { var tmp = SceneTeleporterId; return SceneTeleporterIdHasVal; }
        } private bool SceneTeleporterIdHasVal = false;
    }

    /// <summary>
    /// General-purpose message with no CG_ or GC_ prefix. All thirteen members are optional ints in
    /// fields 1 to 13, and each is flagged on its own.
    /// </summary>
    [Message(509)]
    [ProtoContract()]
    public class Msg_Lua 
    {
        public int _nParam1;
        public int _nParam2;
        public int _nParam3;
        public int _nParam4;
        public int _nParam5;
        public int _nParam6;
        public int _nParam7;
        public int _nParam8;
        public int _nParam9;
        public int _nParam10;
        /// <summary>
        /// _strParam1 to _strParam3 are declared int, with the same type, varint encoding and flag
        /// pattern as _nParam1 to _nParam10.
        /// </summary>
        public int _strParam1;
        public int _strParam2;
        public int _strParam3;
        /// <summary>
        /// Because every member is optional, a sender assigns only what it needs. For example,
        /// setting nParam1 = 5 and nParam3 = 0 makes both of those Specified properties true, while
        /// nParam2Specified and the other ten stay false and read as 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"nParam1", DataFormat = DataFormat.TwosComplement)]
        public int nParam1
        {
            get { return _nParam1; }
            set { _nParam1 = value; nParam1HasVal = true; }
        }
        public bool nParam1Specified
        {
            get { var tmp = nParam1; return nParam1HasVal; }
        } private bool nParam1HasVal = false;
        [ProtoMember(2, IsRequired = false, Name = @"nParam2", DataFormat = DataFormat.TwosComplement)]
        public int nParam2
        {
            get { return _nParam2; }
            set { _nParam2 = value; nParam2HasVal = true; }
        }
        public bool nParam2Specified
        {
            get { var tmp = nParam2; return nParam2HasVal; }
        } private bool nParam2HasVal = false;
        [ProtoMember(3, IsRequired = false, Name = @"nParam3", DataFormat = DataFormat.TwosComplement)]
        public int nParam3
        {
            get { return _nParam3; }
            set { _nParam3 = value; nParam3HasVal = true; }
        }
        public bool nParam3Specified
        {
            get { var tmp = nParam3; return nParam3HasVal; }
        } private bool nParam3HasVal = false;
        [ProtoMember(4, IsRequired = false, Name = @"nParam4", DataFormat = DataFormat.TwosComplement)]
        public int nParam4
        {
            get { return _nParam4; }
            set { _nParam4 = value; nParam4HasVal = true; }
        }
        public bool nParam4Specified
        {
            get { var tmp = nParam4; return nParam4HasVal; }
        } private bool nParam4HasVal = false;
        [ProtoMember(5, IsRequired = false, Name = @"nParam5", DataFormat = DataFormat.TwosComplement)]
        public int nParam5
        {
            get { return _nParam5; }
            set { _nParam5 = value; nParam5HasVal = true; }
        }
        public bool nParam5Specified
        {
            get { var tmp = nParam5; return nParam5HasVal; }
        } private bool nParam5HasVal = false;
        [ProtoMember(6, IsRequired = false, Name = @"nParam6", DataFormat = DataFormat.TwosComplement)]
        public int nParam6
        {
            get { return _nParam6; }
            set { _nParam6 = value; nParam6HasVal = true; }
        }
        public bool nParam6Specified
        {
            get { var tmp = nParam6; return nParam6HasVal; }
        } private bool nParam6HasVal = false;
        [ProtoMember(7, IsRequired = false, Name = @"nParam7", DataFormat = DataFormat.TwosComplement)]
        public int nParam7
        {
            get { return _nParam7; }
            set { _nParam7 = value; nParam7HasVal = true; }
        }
        public bool nParam7Specified
        {
            get { var tmp = nParam7; return nParam7HasVal; }
        } private bool nParam7HasVal = false;
        [ProtoMember(8, IsRequired = false, Name = @"nParam8", DataFormat = DataFormat.TwosComplement)]
        public int nParam8
        {
            get { return _nParam8; }
            set { _nParam8 = value; nParam8HasVal = true; }
        }
        public bool nParam8Specified
        {
            get { var tmp = nParam8; return nParam8HasVal; }
        } private bool nParam8HasVal = false;
        [ProtoMember(9, IsRequired = false, Name = @"nParam9", DataFormat = DataFormat.TwosComplement)]
        public int nParam9
        {
            get { return _nParam9; }
            set { _nParam9 = value; nParam9HasVal = true; }
        }
        public bool nParam9Specified
        {
            get { var tmp = nParam9; return nParam9HasVal; }
        } private bool nParam9HasVal = false;
        /// <summary>
        /// Field 10 is the last of the numbered int parameters. The three strParam members continue
        /// the numbering at 11.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name = @"nParam10", DataFormat = DataFormat.TwosComplement)]
        public int nParam10
        {
            get { return _nParam10; }
            set { _nParam10 = value; nParam10HasVal = true; }
        }
        public bool nParam10Specified
        {
            get { var tmp = nParam10; return nParam10HasVal; }
        } private bool nParam10HasVal = false;
        [ProtoMember(11, IsRequired = false, Name = @"strParam1", DataFormat = DataFormat.TwosComplement)]
        public int strParam1
        {
            get { return _strParam1; }
            set { _strParam1 = value; strParam1HasVal = true; }
        }
        public bool strParam1Specified
        {
            get { var tmp = strParam1; return strParam1HasVal; }
        } private bool strParam1HasVal = false;
        [ProtoMember(12, IsRequired = false, Name = @"strParam2", DataFormat = DataFormat.TwosComplement)]
        public int strParam2
        {
            get { return _strParam2; }
            set { _strParam2 = value; strParam2HasVal = true; }
        }
        public bool strParam2Specified
        {
            get { var tmp = strParam2; return strParam2HasVal; }
        } private bool strParam2HasVal = false;
        /// <summary>
        /// Field 13 is the highest number in this class, so any new member needs 14 or above to
        /// avoid colliding with an existing field.
        /// </summary>
        [ProtoMember(13, IsRequired = false, Name = @"strParam3", DataFormat = DataFormat.TwosComplement)]
        public int strParam3
        {
            get { return _strParam3; }
            set { _strParam3 = value; strParam3HasVal = true; }
        }
        public bool strParam3Specified
        {
            get { var tmp = strParam3; return strParam3HasVal; }
        } private bool strParam3HasVal = false;
    }

    /// <summary>
    /// Carries one required Type int. Here it is required, whereas the Type of GC_ResetCamera below
    /// is optional.
    /// </summary>
    [Message(510)]
    [ProtoContract()]
    public class CG_CheckActivityNum 
    {
        public int _Type;
        [ProtoMember(1, IsRequired = true, Name = @"Type", DataFormat = DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { var tmp = Type; return TypeHasVal; }
        } private bool TypeHasVal = false;
    }

    /// <summary>
    /// Carries one required guide id as field 1.
    /// </summary>
    [Message(511)]
    [ProtoContract()]
    public class CG_GuideCompleted 
    {
        public int _nGuideId;
        [ProtoMember(1, IsRequired = true, Name = @"nGuideId", DataFormat = DataFormat.TwosComplement)]
        public int nGuideId
        {
            get { return _nGuideId; }
            set { _nGuideId = value; nGuideIdHasVal = true; }
        }
        public bool nGuideIdSpecified
        {
            get { var tmp = nGuideId; return nGuideIdHasVal; }
        } private bool nGuideIdHasVal = false;
    }

    /// <summary>
    /// Type is optional here, so a message may arrive without it. Readers should check
    /// TypeSpecified before treating the 0 they get as a value that was sent.
    /// </summary>
    [Message(512)]
    [ProtoContract()]
    public class GC_ResetCamera 
    {
        public int _Type;
        [ProtoMember(1, IsRequired = false, Name = @"Type", DataFormat = DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { var tmp = Type; return TypeHasVal; }
        } private bool TypeHasVal = false;
    }

    /// <summary>
    /// Request carrying one required TeamId.
    /// </summary>
    [Message(513)]
    [ProtoContract()]
    public class CG_ZhuQueTeamInfo 
    {
        public int _TeamId;
        [ProtoMember(1, IsRequired = true, Name = @"TeamId", DataFormat = DataFormat.TwosComplement)]
        public int TeamId
        {
            get { return _TeamId; }
            set { _TeamId = value; TeamIdHasVal = true; }
        }
        public bool TeamIdSpecified
        {
            get { var tmp = TeamId; return TeamIdHasVal; }
        } private bool TeamIdHasVal = false;
    }

    /// <summary>
    /// Reply with a required 64-bit leader id and a repeated list of Shark.TeamMemberInfo entries.
    /// </summary>
    [Message(514)]
    [ProtoContract()]
    public class GC_ZhuQueTeamInfo 
    {
        /// <summary>
        /// A long also uses the TwosComplement varint. A large positive id can take up to nine or
        /// ten bytes, and a negative one always takes ten.
        /// </summary>
        public long _LeaderGuid;
        [ProtoMember(1, IsRequired = true, Name = @"LeaderGuid", DataFormat = DataFormat.TwosComplement)]
        public long LeaderGuid
        {
            get { return _LeaderGuid; }
            set { _LeaderGuid = value; LeaderGuidHasVal = true; }
        }
        public bool LeaderGuidSpecified
        {
            get { var tmp = LeaderGuid; return LeaderGuidHasVal; }
        } private bool LeaderGuidHasVal = false;
        /// <summary>
        /// Repeated field 2, created empty with the instance and without a Specified companion. An
        /// empty list sends no entries, so receivers cannot tell an empty member list from an
        /// absent one.
        /// </summary>
        [ProtoMember(2, Name = @"TeamMemDataList", TypeName = "Shark.TeamMemberInfo")]
        public List<Shark.TeamMemberInfo> TeamMemDataList = new List<Shark.TeamMemberInfo>();
    }

    /// <summary>
    /// Type and nParam1 are required, while nParam2 is optional. Readers should consult
    /// nParam2Specified before relying on its value.
    /// </summary>
    [Message(515)]
    [ProtoContract()]
    public class GC_ActiveRewardJudge 
    {
        public int _Type;
        public int _nParam1;
        public int _nParam2;
        [ProtoMember(1, IsRequired = true, Name = @"Type", DataFormat = DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { var tmp = Type; return TypeHasVal; }
        } private bool TypeHasVal = false;
        [ProtoMember(2, IsRequired = true, Name = @"nParam1", DataFormat = DataFormat.TwosComplement)]
        public int nParam1
        {
            get { return _nParam1; }
            set { _nParam1 = value; nParam1HasVal = true; }
        }
        public bool nParam1Specified
        {
            get { var tmp = nParam1; return nParam1HasVal; }
        } private bool nParam1HasVal = false;
        /// <summary>
        /// Optional field 3. Assigning 0 through the property still marks it as specified, so zero
        /// and absent stay distinguishable.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"nParam2", DataFormat = DataFormat.TwosComplement)]
        public int nParam2
        {
            get { return _nParam2; }
            set { _nParam2 = value; nParam2HasVal = true; }
        }
        public bool nParam2Specified
        {
            get { var tmp = nParam2; return nParam2HasVal; }
        } private bool nParam2HasVal = false;
    }

    /// <summary>
    /// Uses the same first three names and numbers as GC_ActiveRewardJudge (Type 1, nParam1 2,
    /// nParam2 3) and adds an optional nParam3 as field 4.
    /// </summary>
    [Message(516)]
    [ProtoContract()]
    public class CG_RewardType 
    {
        public int _Type;
        public int _nParam1;
        public int _nParam2;
        public int _nParam3;
        [ProtoMember(1, IsRequired = true, Name = @"Type", DataFormat = DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { var tmp = Type; return TypeHasVal; }
        } private bool TypeHasVal = false;
        [ProtoMember(2, IsRequired = true, Name = @"nParam1", DataFormat = DataFormat.TwosComplement)]
        public int nParam1
        {
            get { return _nParam1; }
            set { _nParam1 = value; nParam1HasVal = true; }
        }
        public bool nParam1Specified
        {
            get { var tmp = nParam1; return nParam1HasVal; }
        } private bool nParam1HasVal = false;
        [ProtoMember(3, IsRequired = false, Name = @"nParam2", DataFormat = DataFormat.TwosComplement)]
        public int nParam2
        {
            get { return _nParam2; }
            set { _nParam2 = value; nParam2HasVal = true; }
        }
        public bool nParam2Specified
        {
            get { var tmp = nParam2; return nParam2HasVal; }
        } private bool nParam2HasVal = false;
        /// <summary>
        /// Optional like nParam2. A sender may set nParam3 without nParam2, and each Specified
        /// property then reports its own state.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"nParam3", DataFormat = DataFormat.TwosComplement)]
        public int nParam3
        {
            get { return _nParam3; }
            set { _nParam3 = value; nParam3HasVal = true; }
        }
        public bool nParam3Specified
        {
            get { var tmp = nParam3; return nParam3HasVal; }
        } private bool nParam3HasVal = false;
    }

    /// <summary>
    /// Has no members, so its encoded body is empty. The type and its Message number are the whole
    /// content of the message.
    /// </summary>
    [Message(517)]
    [ProtoContract()]
    public class CG_BloodDecompose_Ask 
    {
    }

    /// <summary>
    /// Two required ints, Level in field 1 and Exp in field 2, each flagged on its own.
    /// </summary>
    [Message(518)]
    [ProtoContract()]
    public class GC_BloodDecompose_Ret 
    {
        public int _Level;
        public int _Exp;
        [ProtoMember(1, IsRequired = true, Name = @"Level", DataFormat = DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified
        {
            get { var tmp = Level; return LevelHasVal; }
        } private bool LevelHasVal = false;
        [ProtoMember(2, IsRequired = true, Name = @"Exp", DataFormat = DataFormat.TwosComplement)]
        public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; ExpHasVal = true; }
        }
        public bool ExpSpecified
        {
            get { var tmp = Exp; return ExpHasVal; }
        } private bool ExpHasVal = false;
    }

    /// <summary>
    /// Carries one required Id. GC_BloodMis_Ret below has the identical layout.
    /// </summary>
    [Message(519)]
    [ProtoContract()]
    public class CG_BloodMis_Ask 
    {
        public int _Id;
        [ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get { var tmp = Id; return IdHasVal; }
        } private bool IdHasVal = false;
    }

    /// <summary>
    /// Same single required Id in field 1 as CG_BloodMis_Ask, so the value can be copied across by
    /// property.
    /// </summary>
    [Message(520)]
    [ProtoContract()]
    public class GC_BloodMis_Ret 
    {
        public int _Id;
        [ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get { var tmp = Id; return IdHasVal; }
        } private bool IdHasVal = false;
    }

    /// <summary>
    /// Empty message with a zero-byte body, like CG_BloodDecompose_Ask.
    /// </summary>
    [Message(521)]
    [ProtoContract()]
    public class CG_ActiveBloodAwaken_Ask 
    {
    }

    /// <summary>
    /// Empty message with a zero-byte body, like CG_ActiveBloodAwaken_Ask.
    /// </summary>
    [Message(522)]
    [ProtoContract()]
    public class CG_EndBloodAwaken_Ask 
    {
    }

    /// <summary>
    /// A required PK model id plus an optional bool.
    /// </summary>
    [Message(523)]
    [ProtoContract()]
    public class CG_ChangePkModel 
    {
        public int _PkModelId;
        public bool _IsNoTips;
        [ProtoMember(1, IsRequired = true, Name = @"PkModelId", DataFormat = DataFormat.TwosComplement)]
        public int PkModelId
        {
            get { return _PkModelId; }
            set { _PkModelId = value; PkModelIdHasVal = true; }
        }
        public bool PkModelIdSpecified
        {
            get { var tmp = PkModelId; return PkModelIdHasVal; }
        } private bool PkModelIdHasVal = false;
        /// <summary>
        /// DataFormat.Default for a bool writes a varint 0 or 1. Assigning false through the
        /// property still raises IsNoTipsHasVal, so a false that was sent and a field left absent
        /// remain distinguishable.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"IsNoTips", DataFormat = DataFormat.Default)]
        public bool IsNoTips
        {
            get { return _IsNoTips; }
            set { _IsNoTips = value; IsNoTipsHasVal = true; }
        }
        public bool IsNoTipsSpecified
        {
            get { var tmp = IsNoTips; return IsNoTipsHasVal; }
        } private bool IsNoTipsHasVal = false;
    }

    /// <summary>
    /// Result takes field 1, which shifts PkModelId to field 2 and IsNoTips to field 3. These
    /// numbers are one higher than in CG_ChangePkModel, so values must be copied between the two
    /// classes by property name, not by field number.
    /// </summary>
    [Message(524)]
    [ProtoContract()]
    public class GC_ChangePkModel 
    {
        public int _Result;
        public int _PkModelId;
        public bool _IsNoTips;
        [ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified
        {
            get { var tmp = Result; return ResultHasVal; }
        } private bool ResultHasVal = false;
        [ProtoMember(2, IsRequired = true, Name = @"PkModelId", DataFormat = DataFormat.TwosComplement)]
        public int PkModelId
        {
            get { return _PkModelId; }
            set { _PkModelId = value; PkModelIdHasVal = true; }
        }
        public bool PkModelIdSpecified
        {
            get { var tmp = PkModelId; return PkModelIdHasVal; }
        } private bool PkModelIdHasVal = false;
        /// <summary>
        /// Optional field 3. Unless a sender assigns it, IsNoTipsSpecified stays false and IsNoTips
        /// reads as false.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"IsNoTips", DataFormat = DataFormat.Default)]
        public bool IsNoTips
        {
            get { return _IsNoTips; }
            set { _IsNoTips = value; IsNoTipsHasVal = true; }
        }
        public bool IsNoTipsSpecified
        {
            get { var tmp = IsNoTips; return IsNoTipsHasVal; }
        } private bool IsNoTipsHasVal = false;
    }
}
