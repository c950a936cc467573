/*
 * Declares protobuf-net message contracts, each tagged with a numeric Message attribute, that nest
 * into trees. SMDWarPetBaseData holds SMDWarPetData entries, a bag of SMDWarPetEquipData and one
 * SMDWarPetArrayData, and each SMDWarPetData carries its own skill, talent and equipped lists.
 * SMDZhanJiaPainting, SMDSeasonData, SMDCombatPetSceneData and the two WanGu classes each own
 * lists of their child contracts. Every non-list member wraps a public backing field and a private
 * HasVal flag that only its property setter raises, and a read-only XxxSpecified property exposes
 * that flag. The classes hold no logic and share no state beyond their own fields.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Shark
{
    /// <summary>
    /// Root of the painting data: three optional ints, a Weekly int tagged 7, and three repeated
    /// fields, of which only PaintingRewDataList nests another contract.
    /// </summary>
    [Message(2085)]
    [ProtoContract]
    public class SMDZhanJiaPainting
    {

        /// <summary>
        /// protobuf-net pairs a bool property named after a member plus "Specified" with that
        /// member. This one stays false until PaintingExp is assigned through its property, so a
        /// new instance reports field 1 as unspecified even though _PaintingExp reads 0.
        /// </summary>
        public bool PaintingExpSpecified => PaintingExpHasVal;

        public bool PaintingLevelSpecified => PaintingLevelHasVal;

        public bool PaintingPayIdSpecified => PaintingPayIdHasVal;

        public bool WeeklySpecified => WeeklyHasVal;

        /// <summary>
        /// Raised only by the PaintingExp setter and never cleared afterwards, so once any value,
        /// including 0, is assigned, the member stays marked as specified for the life of the
        /// instance.
        /// </summary>
        private bool PaintingExpHasVal = false;
        /// <summary>
        /// Writing this public field directly stores the value but skips the flag, so
        /// PaintingExpSpecified keeps returning false; assign through PaintingExp when the value
        /// must count as set.
        /// </summary>
        public int _PaintingExp;
        [ProtoMember(1, IsRequired = false)]
        public int PaintingExp
        {
            get { return _PaintingExp; }
            set { _PaintingExp = value; PaintingExpHasVal = true; }
        }
        private bool PaintingLevelHasVal = false;
        public int _PaintingLevel;
        /// <summary>
        /// Same pattern as PaintingExp; for example new SMDZhanJiaPainting { PaintingLevel = 0 }
        /// reports PaintingLevelSpecified true while PaintingExpSpecified and
        /// PaintingPayIdSpecified stay false.
        /// </summary>
        [ProtoMember(2, IsRequired = false)]
        public int PaintingLevel
        {
            get { return _PaintingLevel; }
            set { _PaintingLevel = value; PaintingLevelHasVal = true; }
        }
        private bool PaintingPayIdHasVal = false;
        public int _PaintingPayId;
        [ProtoMember(3, IsRequired = false)]
        public int PaintingPayId
        {
            get { return _PaintingPayId; }
            set { _PaintingPayId = value; PaintingPayIdHasVal = true; }
        }
        /// <summary>
        /// Repeated field 4, initialised to an empty list so callers can Add without a null check;
        /// an empty list adds nothing to the encoded message.
        /// </summary>
        [ProtoMember(4, TypeName = "Shark.SMDPaintingRewData")]
        public List<SMDPaintingRewData> PaintingRewDataList = new List<SMDPaintingRewData>();
        /// <summary>
        /// RewardLevelList and PayRewardLevelList are independent repeated int fields 5 and 6. The
        /// code ties neither their lengths nor their contents to each other or to
        /// PaintingRewDataList.
        /// </summary>
        [ProtoMember(5, TypeName = "Shark.int")]
        public List<int> RewardLevelList = new List<int>();
        [ProtoMember(6, TypeName = "Shark.int")]
        public List<int> PayRewardLevelList = new List<int>();
        private bool WeeklyHasVal = false;
        public int _Weekly;
        /// <summary>
        /// Tag 7 comes after the three list tags; protobuf tags, not declaration order, identify
        /// each member on the wire, so the number must stay fixed when members are moved.
        /// </summary>
        [ProtoMember(7, IsRequired = false)]
        public int Weekly
        {
            get { return _Weekly; }
            set { _Weekly = value; WeeklyHasVal = true; }
        }
    }
}
namespace Shark
{
    /// <summary>
    /// Element type of SMDZhanJiaPainting.PaintingRewDataList, with three optional ints tagged 1 to
    /// 3 whose presence flags are tracked independently.
    /// </summary>
    [Message(2086)]
    [ProtoContract]
    public class SMDPaintingRewData
    {

        public bool TabIdSpecified => TabIdHasVal;

        /// <summary>
        /// The lower-case member name carries into numSpecified. The pairing is matched by exact
        /// name, so renaming num without renaming this property would separate the two.
        /// </summary>
        public bool numSpecified => numHasVal;

        public bool RewStatusSpecified => RewStatusHasVal;

        private bool TabIdHasVal = false;
        public int _TabId;
        [ProtoMember(1, IsRequired = false)]
        public int TabId
        {
            get { return _TabId; }
            set { _TabId = value; TabIdHasVal = true; }
        }
        private bool numHasVal = false;
        public int _num;
        [ProtoMember(2, IsRequired = false)]
        public int num
        {
            get { return _num; }
            set { _num = value; numHasVal = true; }
        }
        /// <summary>
        /// RewStatus follows the same rule: its flag rises only through the setter, and a default 0
        /// left untouched is distinguishable from an assigned 0 only through RewStatusSpecified.
        /// </summary>
        private bool RewStatusHasVal = false;
        public int _RewStatus;
        [ProtoMember(3, IsRequired = false)]
        public int RewStatus
        {
            get { return _RewStatus; }
            set { _RewStatus = value; RewStatusHasVal = true; }
        }
    }
}
namespace Shark
{
    /// <summary>
    /// Holds a season id, an activation flag and three lists. MakeLevelData and PracticeLevelData
    /// share the SMDLevelData element type but are separate fields 4 and 5, so an entry added to
    /// one never appears in the other.
    /// </summary>
    [Message(2087)]
    [ProtoContract]
    public class SMDSeasonData
    {

        public bool SeasonIdSpecified => SeasonIdHasVal;

        public bool IsActivationSpecified => IsActivationHasVal;

        private bool SeasonIdHasVal = false;
        public int _SeasonId;
        [ProtoMember(1, IsRequired = false)]
        public int SeasonId
        {
            get { return _SeasonId; }
            set { _SeasonId = value; SeasonIdHasVal = true; }
        }
        private bool IsActivationHasVal = false;
        /// <summary>
        /// _IsActivation defaults to false and IsActivationSpecified also starts false, so an
        /// untouched flag and an explicitly assigned false differ only in whether field 2 is marked
        /// as specified.
        /// </summary>
        public bool _IsActivation;
        [ProtoMember(2, IsRequired = false)]
        public bool IsActivation
        {
            get { return _IsActivation; }
            set { _IsActivation = value; IsActivationHasVal = true; }
        }
        /// <summary>
        /// EquipList is repeated field 3 of SMDShenWangEquip entries; it starts empty and has no
        /// presence flag, since list membership itself shows whether data exists.
        /// </summary>
        [ProtoMember(3, TypeName = "Shark.SMDShenWangEquip")]
        public List<SMDShenWangEquip> EquipList = new List<SMDShenWangEquip>();
        [ProtoMember(4, TypeName = "Shark.SMDLevelData")]
        public List<SMDLevelData> MakeLevelData = new List<SMDLevelData>();
        [ProtoMember(5, TypeName = "Shark.SMDLevelData")]
        public List<SMDLevelData> PracticeLevelData = new List<SMDLevelData>();
    }
}
namespace Shark
{
    /// <summary>
    /// Element of SMDSeasonData.EquipList: Guid is 64-bit while TabId, Component and Num are 32-bit
    /// ints, each with its own presence flag.
    /// </summary>
    [Message(2088)]
    [ProtoContract]
    public class SMDShenWangEquip
    {

        public bool TabIdSpecified => TabIdHasVal;

        public bool GuidSpecified => GuidHasVal;

        public bool ComponentSpecified => ComponentHasVal;

        public bool NumSpecified => NumHasVal;

        private bool TabIdHasVal = false;
        public int _TabId;
        [ProtoMember(1, IsRequired = false)]
        public int TabId
        {
            get { return _TabId; }
            set { _TabId = value; TabIdHasVal = true; }
        }
        private bool GuidHasVal = false;
        /// <summary>
        /// Stored as long, so identifiers beyond int range fit; the other Guid members in this
        /// namespace are also long.
        /// </summary>
        public long _Guid;
        [ProtoMember(2, IsRequired = false)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        private bool ComponentHasVal = false;
        public int _Component;
        [ProtoMember(3, IsRequired = false)]
        public int Component
        {
            get { return _Component; }
            set { _Component = value; ComponentHasVal = true; }
        }
        private bool NumHasVal = false;
        public int _Num;
        [ProtoMember(4, IsRequired = false)]
        public int Num
        {
            get { return _Num; }
            set { _Num = value; NumHasVal = true; }
        }
    }
}
namespace Shark
{
    /// <summary>
    /// Shared element type of SMDSeasonData.MakeLevelData and PracticeLevelData. EquipPosition,
    /// MakeLevel and MakeExp are optional, and the code checks neither range nor uniqueness of
    /// EquipPosition within a list.
    /// </summary>
    [Message(2089)]
    [ProtoContract]
    public class SMDLevelData
    {

        public bool EquipPositionSpecified => EquipPositionHasVal;

        public bool MakeLevelSpecified => MakeLevelHasVal;

        /// <summary>
        /// For example new SMDLevelData { MakeLevel = 3 } has MakeLevelSpecified true while
        /// EquipPositionSpecified and MakeExpSpecified stay false, so only tag 2 is marked.
        /// </summary>
        public bool MakeExpSpecified => MakeExpHasVal;

        private bool EquipPositionHasVal = false;
        public int _EquipPosition;
        [ProtoMember(1, IsRequired = false)]
        public int EquipPosition
        {
            get { return _EquipPosition; }
            set { _EquipPosition = value; EquipPositionHasVal = true; }
        }
        private bool MakeLevelHasVal = false;
        public int _MakeLevel;
        [ProtoMember(2, IsRequired = false)]
        public int MakeLevel
        {
            get { return _MakeLevel; }
            set { _MakeLevel = value; MakeLevelHasVal = true; }
        }
        private bool MakeExpHasVal = false;
        public int _MakeExp;
        [ProtoMember(3, IsRequired = false)]
        public int MakeExp
        {
            get { return _MakeExp; }
            set { _MakeExp = value; MakeExpHasVal = true; }
        }
    }
}
namespace Shark
{
    /// <summary>
    /// Top of the war-pet tree: it owns the WarPetData list, the BagList of equipment and one
    /// nested SMDWarPetArrayData, alongside optional scalar ids, times and counters, for tags 1 to
    /// 11 in all.
    /// </summary>
    [Message(2090)]
    [ProtoContract]
    public class SMDWarPetBaseData
    {

        public bool CurrIntegralSpecified => CurrIntegralHasVal;

        public bool CurrGuidSpecified => CurrGuidHasVal;

        public bool CurrGoToWarIdSpecified => CurrGoToWarIdHasVal;

        public bool WarPetTabIdSpecified => WarPetTabIdHasVal;

        public bool SkillCdEndTimeSpecified => SkillCdEndTimeHasVal;

        public bool EquipGuidSpecified => EquipGuidHasVal;

        public bool warPetEquipExpSpecified => warPetEquipExpHasVal;

        /// <summary>
        /// Unlike the other Specified properties here, this one also requires a non-null object.
        /// Assigning null through the setter raises WarPetArrayDataHasVal but still leaves the
        /// member unspecified, so field 10 is treated as absent rather than as a null message.
        /// </summary>
        public bool WarPetArrayDataSpecified => WarPetArrayData != null && WarPetArrayDataHasVal;

        public bool MaxGuildSpecified => MaxGuildHasVal;

        private bool CurrIntegralHasVal = false;
        public long _CurrIntegral;
        [ProtoMember(1, IsRequired = false)]
        public long CurrIntegral
        {
            get { return _CurrIntegral; }
            set { _CurrIntegral = value; CurrIntegralHasVal = true; }
        }
        private bool CurrGuidHasVal = false;
        public long _CurrGuid;
        [ProtoMember(2, IsRequired = false)]
        public long CurrGuid
        {
            get { return _CurrGuid; }
            set { _CurrGuid = value; CurrGuidHasVal = true; }
        }
        /// <summary>
        /// Repeated field 3 sits between scalar tags 2 and 4; each SMDWarPetData entry carries its
        /// own skill, talent and equipped lists.
        /// </summary>
        [ProtoMember(3, TypeName = "Shark.SMDWarPetData")]
        public List<SMDWarPetData> WarPetData = new List<SMDWarPetData>();
        private bool CurrGoToWarIdHasVal = false;
        public long _CurrGoToWarId;
        [ProtoMember(4, IsRequired = false)]
        public long CurrGoToWarId
        {
            get { return _CurrGoToWarId; }
            set { _CurrGoToWarId = value; CurrGoToWarIdHasVal = true; }
        }
        private bool WarPetTabIdHasVal = false;
        public int _WarPetTabId;
        [ProtoMember(5, IsRequired = false)]
        public int WarPetTabId
        {
            get { return _WarPetTabId; }
            set { _WarPetTabId = value; WarPetTabIdHasVal = true; }
        }
        private bool SkillCdEndTimeHasVal = false;
        public long _SkillCdEndTime;
        /// <summary>
        /// SkillCdEndTime is held as a long; the code attaches no unit or epoch to it and compares
        /// it with nothing.
        /// </summary>
        [ProtoMember(6, IsRequired = false)]
        public long SkillCdEndTime
        {
            get { return _SkillCdEndTime; }
            set { _SkillCdEndTime = value; SkillCdEndTimeHasVal = true; }
        }
        private bool EquipGuidHasVal = false;
        public long _EquipGuid;
        [ProtoMember(7, IsRequired = false)]
        public long EquipGuid
        {
            get { return _EquipGuid; }
            set { _EquipGuid = value; EquipGuidHasVal = true; }
        }
        /// <summary>
        /// BagList shares its element type with SMDWarPetData.EquipedList, but the two are separate
        /// lists, so moving an item means removing it from one and adding it to the other.
        /// </summary>
        [ProtoMember(8, TypeName = "Shark.SMDWarPetEquipData")]
        public List<SMDWarPetEquipData> BagList = new List<SMDWarPetEquipData>();
        private bool warPetEquipExpHasVal = false;
        public int _warPetEquipExp;
        [ProtoMember(9, IsRequired = false)]
        public int warPetEquipExp
        {
            get { return _warPetEquipExp; }
            set { _warPetEquipExp = value; warPetEquipExpHasVal = true; }
        }
        private bool WarPetArrayDataHasVal = false;
        /// <summary>
        /// Starts null, so WarPetArrayData on a new instance returns null and callers must check
        /// before reading its members.
        /// </summary>
        public SMDWarPetArrayData _WarPetArrayData;
        [ProtoMember(10, IsRequired = false)]
        public SMDWarPetArrayData WarPetArrayData
        {
            get { return _WarPetArrayData; }
            set { _WarPetArrayData = value; WarPetArrayDataHasVal = true; }
        }
        private bool MaxGuildHasVal = false;
        public int _MaxGuild;
        /// <summary>
        /// MaxGuild is the highest tag, 11; a new member needs a number no existing member uses.
        /// </summary>
        [ProtoMember(11, IsRequired = false)]
        public int MaxGuild
        {
            get { return _MaxGuild; }
            set { _MaxGuild = value; MaxGuildHasVal = true; }
        }
    }
}
namespace Shark
{
    /// <summary>
    /// Element of SMDWarPetBaseData.WarPetData: Guid, TabId and Level as optional scalars, three
    /// nested lists tagged 4 to 6, and two star values tagged 7 and 8.
    /// </summary>
    [Message(2091)]
    [ProtoContract]
    public class SMDWarPetData
    {

        public bool GuidSpecified => GuidHasVal;

        public bool TabIdSpecified => TabIdHasVal;

        public bool LevelSpecified => LevelHasVal;

        public bool warPetStarExpSpecified => warPetStarExpHasVal;

        public bool warPetStarLevelSpecified => warPetStarLevelHasVal;

        private bool GuidHasVal = false;
        public long _Guid;
        [ProtoMember(1, IsRequired = false)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        private bool TabIdHasVal = false;
        public int _TabId;
        [ProtoMember(2, IsRequired = false)]
        public int TabId
        {
            get { return _TabId; }
            set { _TabId = value; TabIdHasVal = true; }
        }
        private bool LevelHasVal = false;
        public int _Level;
        [ProtoMember(3, IsRequired = false)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        /// <summary>
        /// WarPetSkillData, WarPetTalentData and EquipedList each start empty and are independent
        /// of one another and of the star fields that follow.
        /// </summary>
        [ProtoMember(4, TypeName = "Shark.SMDWarPetSkillData")]
        public List<SMDWarPetSkillData> WarPetSkillData = new List<SMDWarPetSkillData>();
        [ProtoMember(5, TypeName = "Shark.SMDWarPetTalentData")]
        public List<SMDWarPetTalentData> WarPetTalentData = new List<SMDWarPetTalentData>();
        [ProtoMember(6, TypeName = "Shark.SMDWarPetEquipData")]
        public List<SMDWarPetEquipData> EquipedList = new List<SMDWarPetEquipData>();
        private bool warPetStarExpHasVal = false;
        public int _warPetStarExp;
        [ProtoMember(7, IsRequired = false)]
        public int warPetStarExp
        {
            get { return _warPetStarExp; }
            set { _warPetStarExp = value; warPetStarExpHasVal = true; }
        }
        private bool warPetStarLevelHasVal = false;
        public int _warPetStarLevel;
        [ProtoMember(8, IsRequired = false)]
        public int warPetStarLevel
        {
            get { return _warPetStarLevel; }
            set { _warPetStarLevel = value; warPetStarLevelHasVal = true; }
        }
    }
}
namespace Shark
{
    /// <summary>
    /// Shared by SMDWarPetBaseData.BagList and SMDWarPetData.EquipedList: six optional scalars,
    /// with Guid as the only long.
    /// </summary>
    [Message(2092)]
    [ProtoContract]
    public class SMDWarPetEquipData
    {

        public bool TabIdSpecified => TabIdHasVal;

        public bool GuidSpecified => GuidHasVal;

        public bool ComponentSpecified => ComponentHasVal;

        public bool StarLevelSpecified => StarLevelHasVal;

        public bool StrengthenLevelSpecified => StrengthenLevelHasVal;

        public bool SkilledExpSpecified => SkilledExpHasVal;

        private bool TabIdHasVal = false;
        public int _TabId;
        [ProtoMember(1, IsRequired = false)]
        public int TabId
        {
            get { return _TabId; }
            set { _TabId = value; TabIdHasVal = true; }
        }
        private bool GuidHasVal = false;
        public long _Guid;
        [ProtoMember(2, IsRequired = false)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        private bool ComponentHasVal = false;
        public int _Component;
        [ProtoMember(3, IsRequired = false)]
        public int Component
        {
            get { return _Component; }
            set { _Component = value; ComponentHasVal = true; }
        }
        private bool StarLevelHasVal = false;
        public int _StarLevel;
        [ProtoMember(4, IsRequired = false)]
        public int StarLevel
        {
            get { return _StarLevel; }
            set { _StarLevel = value; StarLevelHasVal = true; }
        }
        private bool StrengthenLevelHasVal = false;
        public int _StrengthenLevel;
        [ProtoMember(5, IsRequired = false)]
        public int StrengthenLevel
        {
            get { return _StrengthenLevel; }
            set { _StrengthenLevel = value; StrengthenLevelHasVal = true; }
        }
        private bool SkilledExpHasVal = false;
        /// <summary>
        /// SkilledExp, like every scalar here, is marked as specified only after its setter runs,
        /// so copying _SkilledExp between instances does not carry the flag across.
        /// </summary>
        public int _SkilledExp;
        [ProtoMember(6, IsRequired = false)]
        public int SkilledExp
        {
            get { return _SkilledExp; }
            set { _SkilledExp = value; SkilledExpHasVal = true; }
        }
    }
}
namespace Shark
{
    /// <summary>
    /// Element of SMDWarPetData.WarPetSkillData, with four optional ints tagged 1 to 4 and
    /// independent presence flags.
    /// </summary>
    [Message(2093)]
    [ProtoContract]
    public class SMDWarPetSkillData
    {

        public bool SkillTabIdSpecified => SkillTabIdHasVal;

        public bool ComponentSpecified => ComponentHasVal;

        public bool LevelSpecified => LevelHasVal;

        public bool TalentAddLevelSpecified => TalentAddLevelHasVal;

        private bool SkillTabIdHasVal = false;
        public int _SkillTabId;
        [ProtoMember(1, IsRequired = false)]
        public int SkillTabId
        {
            get { return _SkillTabId; }
            set { _SkillTabId = value; SkillTabIdHasVal = true; }
        }
        private bool ComponentHasVal = false;
        public int _Component;
        [ProtoMember(2, IsRequired = false)]
        public int Component
        {
            get { return _Component; }
            set { _Component = value; ComponentHasVal = true; }
        }
        private bool LevelHasVal = false;
        public int _Level;
        [ProtoMember(3, IsRequired = false)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        private bool TalentAddLevelHasVal = false;
        public int _TalentAddLevel;
        /// <summary>
        /// TalentAddLevel is held apart from Level; the code never adds or combines the two values.
        /// </summary>
        [ProtoMember(4, IsRequired = false)]
        public int TalentAddLevel
        {
            get { return _TalentAddLevel; }
            set { _TalentAddLevel = value; TalentAddLevelHasVal = true; }
        }
    }
}
namespace Shark
{
    /// <summary>
    /// Element of SMDWarPetData.WarPetTalentData; its members use tags 1 and 3, and no member of
    /// this class is bound to tag 2.
    /// </summary>
    [Message(2094)]
    [ProtoContract]
    public class SMDWarPetTalentData
    {

        public bool TalentTabIdSpecified => TalentTabIdHasVal;

        public bool IsFixedSpecified => IsFixedHasVal;

        private bool TalentTabIdHasVal = false;
        public int _TalentTabId;
        [ProtoMember(1, IsRequired = false)]
        public int TalentTabId
        {
            get { return _TalentTabId; }
            set { _TalentTabId = value; TalentTabIdHasVal = true; }
        }
        private bool IsFixedHasVal = false;
        public bool _IsFixed;
        /// <summary>
        /// The wire format identifies IsFixed by tag 3, not by name, so the number must stay fixed
        /// even if the member is renamed or moved.
        /// </summary>
        [ProtoMember(3, IsRequired = false)]
        public bool IsFixed
        {
            get { return _IsFixed; }
            set { _IsFixed = value; IsFixedHasVal = true; }
        }
    }
}
namespace Shark
{
    /// <summary>
    /// Nested once inside SMDWarPetBaseData: a repeated long list and three ints that, unlike every
    /// member of the classes above it, are marked IsRequired = true.
    /// </summary>
    [Message(2095)]
    [ProtoContract]
    public class SMDWarPetArrayData
    {

        public bool warPetArrayExpSpecified => warPetArrayExpHasVal;

        public bool warPetArrayLevelSpecified => warPetArrayLevelHasVal;

        public bool warPetArrayAddRateSpecified => warPetArrayAddRateHasVal;

        /// <summary>
        /// Holds 64-bit values and, like every list in this file, starts empty rather than null.
        /// </summary>
        [ProtoMember(1, TypeName = "Shark.long")]
        public List<long> warPetArrayList = new List<long>();
        private bool warPetArrayExpHasVal = false;
        public int _warPetArrayExp;
        /// <summary>
        /// Although marked IsRequired = true, this member still has a HasVal flag, so
        /// warPetArrayExpSpecified reports false on a new instance until the setter runs.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int warPetArrayExp
        {
            get { return _warPetArrayExp; }
            set { _warPetArrayExp = value; warPetArrayExpHasVal = true; }
        }
        private bool warPetArrayLevelHasVal = false;
        public int _warPetArrayLevel;
        [ProtoMember(3, IsRequired = true)]
        public int warPetArrayLevel
        {
            get { return _warPetArrayLevel; }
            set { _warPetArrayLevel = value; warPetArrayLevelHasVal = true; }
        }
        private bool warPetArrayAddRateHasVal = false;
        public int _warPetArrayAddRate;
        [ProtoMember(4, IsRequired = true)]
        public int warPetArrayAddRate
        {
            get { return _warPetArrayAddRate; }
            set { _warPetArrayAddRate = value; warPetArrayAddRateHasVal = true; }
        }
    }
}
namespace Shark
{
    /// <summary>
    /// Wrapper whose only content is the CombatPetUnits list; having no scalar members, it has no
    /// Specified properties.
    /// </summary>
    [Message(2096)]
    [ProtoContract]
    public class SMDCombatPetSceneData
    {
        [ProtoMember(1, TypeName = "Shark.CombatPetUnit")]
        public List<CombatPetUnit> CombatPetUnits = new List<CombatPetUnit>();

    }
}
namespace Shark
{
    /// <summary>
    /// Three independent repeated int lists plus one required bool. The code does not link entry
    /// positions across PassListId, StarList and ChapterTreasure.
    /// </summary>
    [Message(2097)]
    [ProtoContract]
    public class CombatPetUnit
    {
        [ProtoMember(1, TypeName = "Shark.int")]
        public List<int> PassListId = new List<int>();
        [ProtoMember(2, TypeName = "Shark.int")]
        public List<int> StarList = new List<int>();
        [ProtoMember(3, TypeName = "Shark.int")]
        public List<int> ChapterTreasure = new List<int>();
        /// <summary>
        /// Declared after the lists rather than grouped at the top as in the earlier classes;
        /// placement has no effect on how the member is tagged.
        /// </summary>
        public bool IsPassRewardSpecified => IsPassRewardHasVal;

        private bool IsPassRewardHasVal = false;
        public bool _IsPassReward;
        /// <summary>
        /// A false value assigned here and the untouched default differ only through
        /// IsPassRewardSpecified.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public bool IsPassReward
        {
            get { return _IsPassReward; }
            set { _IsPassReward = value; IsPassRewardHasVal = true; }
        }
    }
}
namespace Shark
{
    /// <summary>
    /// Holds a list of WanGuMissionUnitData entries as field 1 and four required scalars tagged 2
    /// to 5, of which ActStartTime is the only 64-bit one.
    /// </summary>
    [Message(2098)]
    [ProtoContract]
    public class SMDWanGuQiBaoMissionData
    {
        [ProtoMember(1, TypeName = "Shark.WanGuMissionUnitData")]
        public List<WanGuMissionUnitData> MissionData = new List<WanGuMissionUnitData>();
        public bool ActStartIdSpecified => ActStartIdHasVal;

        public bool BaoXiangIdSpecified => BaoXiangIdHasVal;

        public bool BaoXiangNumSpecified => BaoXiangNumHasVal;

        public bool ActStartTimeSpecified => ActStartTimeHasVal;

        private bool ActStartIdHasVal = false;
        public int _ActStartId;
        [ProtoMember(2, IsRequired = true)]
        public int ActStartId
        {
            get { return _ActStartId; }
            set { _ActStartId = value; ActStartIdHasVal = true; }
        }
        private bool BaoXiangIdHasVal = false;
        public int _BaoXiangId;
        [ProtoMember(3, IsRequired = true)]
        public int BaoXiangId
        {
            get { return _BaoXiangId; }
            set { _BaoXiangId = value; BaoXiangIdHasVal = true; }
        }
        private bool BaoXiangNumHasVal = false;
        public int _BaoXiangNum;
        [ProtoMember(4, IsRequired = true)]
        public int BaoXiangNum
        {
            get { return _BaoXiangNum; }
            set { _BaoXiangNum = value; BaoXiangNumHasVal = true; }
        }
        private bool ActStartTimeHasVal = false;
        public long _ActStartTime;
        /// <summary>
        /// The code attaches no unit or epoch to ActStartTime and does not relate it to ActStartId.
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public long ActStartTime
        {
            get { return _ActStartTime; }
            set { _ActStartTime = value; ActStartTimeHasVal = true; }
        }
    }
}
namespace Shark
{
    /// <summary>
    /// Element of SMDWanGuQiBaoMissionData.MissionData: all three ints are IsRequired = true, and
    /// nothing here checks that Id values are unique within the list.
    /// </summary>
    [Message(2099)]
    [ProtoContract]
    public class WanGuMissionUnitData
    {

        public bool IdSpecified => IdHasVal;

        public bool ProgressSpecified => ProgressHasVal;

        public bool StatusSpecified => StatusHasVal;

        private bool IdHasVal = false;
        public int _Id;
        [ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        private bool ProgressHasVal = false;
        public int _Progress;
        [ProtoMember(2, IsRequired = true)]
        public int Progress
        {
            get { return _Progress; }
            set { _Progress = value; ProgressHasVal = true; }
        }
        private bool StatusHasVal = false;
        public int _Status;
        /// <summary>
        /// As elsewhere, Status is a plain int with no range check, and its flag rises on any
        /// assignment, including 0.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int Status
        {
            get { return _Status; }
            set { _Status = value; StatusHasVal = true; }
        }
    }
}
namespace Shark
{
    /// <summary>
    /// Two required ints, a repeated WanGuPropLevelData list as field 3, then a required bool and a
    /// required int; by tag, the list sits between the scalars.
    /// </summary>
    [Message(2100)]
    [ProtoContract]
    public class SMDWanGuQiBaoPropData
    {

        public bool CurExpSpecified => CurExpHasVal;

        public bool CurLevelSpecified => CurLevelHasVal;

        public bool OpenHightRewardSpecified => OpenHightRewardHasVal;

        public bool ActStartWorldLvlSpecified => ActStartWorldLvlHasVal;

        private bool CurExpHasVal = false;
        public int _CurExp;
        [ProtoMember(1, IsRequired = true)]
        public int CurExp
        {
            get { return _CurExp; }
            set { _CurExp = value; CurExpHasVal = true; }
        }
        private bool CurLevelHasVal = false;
        public int _CurLevel;
        [ProtoMember(2, IsRequired = true)]
        public int CurLevel
        {
            get { return _CurLevel; }
            set { _CurLevel = value; CurLevelHasVal = true; }
        }
        [ProtoMember(3, TypeName = "Shark.WanGuPropLevelData")]
        public List<WanGuPropLevelData> PropLevelData = new List<WanGuPropLevelData>();
        private bool OpenHightRewardHasVal = false;
        /// <summary>
        /// Like IsActivation and IsPassReward, an assigned false here can be told apart from the
        /// untouched default only through OpenHightRewardSpecified.
        /// </summary>
        public bool _OpenHightReward;
        [ProtoMember(4, IsRequired = true)]
        public bool OpenHightReward
        {
            get { return _OpenHightReward; }
            set { _OpenHightReward = value; OpenHightRewardHasVal = true; }
        }
        private bool ActStartWorldLvlHasVal = false;
        public int _ActStartWorldLvl;
        /// <summary>
        /// ActStartWorldLvl holds the highest tag, 5, in this class; a new member must take a
        /// number no existing member uses.
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public int ActStartWorldLvl
        {
            get { return _ActStartWorldLvl; }
            set { _ActStartWorldLvl = value; ActStartWorldLvlHasVal = true; }
        }
    }
}
