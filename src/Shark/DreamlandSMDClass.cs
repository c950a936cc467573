/*
 * Defines protobuf-net message contracts for several game payloads: dream-land tabs with locked
 * equipment, timer values, greeting cards, draw and wish notices, avatar progress, offline rewards
 * and guild records. Every scalar member follows one pattern: a public backing field, a property
 * carrying the ProtoMember tag whose setter also raises a private HasVal flag, and a read-only
 * Specified property that reports that flag using the Specified naming convention protobuf-net
 * recognises. Repeated members are plain List fields created empty with each object, so they never
 * start out null. Nested contracts form trees, for example SMDDreamland holding SMDDreamlandBase
 * entries that each hold SMDDreamlandLockEquip entries. Values must be assigned through the
 * properties, not the underscore fields, for the flags to track them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    /// <summary>
    /// Root of the dream-land tree, with only two repeated members and no scalar flags, so a new
    /// instance holds two empty lists. The MessageAttribute ids in this file run from 1850 to 1863,
    /// one per class.
    /// </summary>
    [global:: MessageAttribute( 1850 )]
    [global::ProtoBuf.ProtoContract()]
    public  class SMDDreamland
    {
        /// <summary>
        /// Tag 1 holds the per-tab entries. When a stream is merged into an existing instance,
        /// protobuf-net appends to this list rather than replacing it, so reuse of an instance can
        /// keep older entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDDreamlandBase")]
        public System.Collections.Generic.List<SMDDreamlandBase> Base = new System.Collections.Generic.List<SMDDreamlandBase>();
        /// <summary>
        /// Tag 2 holds SMDDreamlandFetter entries, each carrying nothing but a TabId.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDDreamlandFetter")]
        public System.Collections.Generic.List<SMDDreamlandFetter> Fetter = new System.Collections.Generic.List<SMDDreamlandFetter>();
    }

    /// <summary>
    /// One dream-land tab: four int values under tags 1 to 4 plus its own list of locked equipment
    /// under tag 5.
    /// </summary>
    [global:: MessageAttribute( 1851 )]
    [global::ProtoBuf.ProtoContract()]
    public  class SMDDreamlandBase
    {
        /// <summary>
        /// Public so it can be written directly, but doing so skips the setter and leaves
        /// TabIdHasVal false, so TabIdSpecified keeps reporting the member as unset.
        /// </summary>
        public int _TabId;
        /// <summary>
        /// The setter raises the flag for any value, zero included: after TabId = 0 the member
        /// reports as specified, while a fresh instance whose _TabId is also 0 reports false. The
        /// flag, not the number, tells set from never set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int TabId
        {
            get { return _TabId; }
            set { _TabId = value; TabIdHasVal = true; }
        }
        /// <summary>
        /// Returns only the flag; the value read into val has no bearing on the result.
        /// </summary>
        public bool TabIdSpecified
        {
            get { var val = TabId; return TabIdHasVal; }
        }
        /// <summary>
        /// Starts false and only the TabId setter changes it; nothing in this class lowers it
        /// again, so once set it stays set for the object's lifetime.
        /// </summary>
        private bool TabIdHasVal = false;

        /// <summary>
        /// Tag 2, same backing-field, setter-flag and Specified arrangement as TabId.
        /// </summary>
        public int _Level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified
        {
            get { var val = Level; return LevelHasVal; }
        }
        private bool LevelHasVal = false;

        /// <summary>
        /// Tag 3, follows the same flag rule; a direct write to _SkillLevel is invisible to
        /// SkillLevelSpecified.
        /// </summary>
        public int _SkillLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int SkillLevel
        {
            get { return _SkillLevel; }
            set { _SkillLevel = value; SkillLevelHasVal = true; }
        }
        public bool SkillLevelSpecified
        {
            get { var val = SkillLevel; return SkillLevelHasVal; }
        }
        private bool SkillLevelHasVal = false;

        /// <summary>
        /// Tag 4, an int with no range check here, so negative counts are stored and flagged like
        /// any other value.
        /// </summary>
        public int _UnLockCount;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int UnLockCount
        {
            get { return _UnLockCount; }
            set { _UnLockCount = value; UnLockCountHasVal = true; }
        }
        public bool UnLockCountSpecified
        {
            get { var val = UnLockCount; return UnLockCountHasVal; }
        }
        private bool UnLockCountHasVal = false;

        /// <summary>
        /// Tag 5, the locked equipment that belongs to this one tab; each SMDDreamlandBase owns its
        /// own list instance.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, TypeName = "Shark.SMDDreamlandLockEquip")]
        public System.Collections.Generic.List<SMDDreamlandLockEquip> LockEquip = new System.Collections.Generic.List<SMDDreamlandLockEquip>();
    }

    /// <summary>
    /// Holds a single required int under tag 1, with the same flag pattern as the other contracts.
    /// </summary>
    [global:: MessageAttribute( 1852 )]
    [global::ProtoBuf.ProtoContract()]
    public  class SMDDreamlandFetter
    {
        public int _TabId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int TabId
        {
            get { return _TabId; }
            set { _TabId = value; TabIdHasVal = true; }
        }
        public bool TabIdSpecified
        {
            get { var val = TabId; return TabIdHasVal; }
        }
        private bool TabIdHasVal = false;

    }

    /// <summary>
    /// One locked equipment entry inside a tab: an int id, an int level and a bool under tags 1 to
    /// 3.
    /// </summary>
    [global:: MessageAttribute( 1853 )]
    [global::ProtoBuf.ProtoContract()]
    public  class SMDDreamlandLockEquip
    {
        public int _TabId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int TabId
        {
            get { return _TabId; }
            set { _TabId = value; TabIdHasVal = true; }
        }
        public bool TabIdSpecified
        {
            get { var val = TabId; return TabIdHasVal; }
        }
        private bool TabIdHasVal = false;

        /// <summary>
        /// Tag 2, set through the property so LevelSpecified tracks it.
        /// </summary>
        public int _Level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified
        {
            get { var val = Level; return LevelHasVal; }
        }
        private bool LevelHasVal = false;

        /// <summary>
        /// A bool member still carries its own flag: IsEquip = false raises IsEquipHasVal, so the
        /// member reports as specified with value false, unlike a never-assigned entry that reports
        /// false as unset.
        /// </summary>
        public bool _IsEquip;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public bool IsEquip
        {
            get { return _IsEquip; }
            set { _IsEquip = value; IsEquipHasVal = true; }
        }
        public bool IsEquipSpecified
        {
            get { var val = IsEquip; return IsEquipHasVal; }
        }
        private bool IsEquipHasVal = false;

    }

    /// <summary>
    /// Four long values under tags 1 to 4, all marked IsRequired = false, unlike most members
    /// elsewhere in this file. The names pair up, each base name having a counterpart ending in
    /// New.
    /// </summary>
    [global:: MessageAttribute( 1854)]
    [global::ProtoBuf.ProtoContract()]
    public  class SMDLongTimeTickStruct
    {
        /// <summary>
        /// 64-bit backing field; only the property setter raises NewTreasureFreeTimeHasVal.
        /// </summary>
        public long _NewTreasureFreeTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public long NewTreasureFreeTime
        {
            get { return _NewTreasureFreeTime; }
            set { _NewTreasureFreeTime = value; NewTreasureFreeTimeHasVal = true; }
        }
        public bool NewTreasureFreeTimeSpecified
        {
            get { var val = NewTreasureFreeTime; return NewTreasureFreeTimeHasVal; }
        }
        private bool NewTreasureFreeTimeHasVal = false;

        /// <summary>
        /// Tag 2, same pattern, independent flag from tag 1.
        /// </summary>
        public long _NewTreasureHuaShenFreeTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public long NewTreasureHuaShenFreeTime
        {
            get { return _NewTreasureHuaShenFreeTime; }
            set { _NewTreasureHuaShenFreeTime = value; NewTreasureHuaShenFreeTimeHasVal = true; }
        }
        public bool NewTreasureHuaShenFreeTimeSpecified
        {
            get { var val = NewTreasureHuaShenFreeTime; return NewTreasureHuaShenFreeTimeHasVal; }
        }
        private bool NewTreasureHuaShenFreeTimeHasVal = false;

        /// <summary>
        /// Tag 3, tracked separately from NewTreasureFreeTime, so setting one never marks the other
        /// as specified.
        /// </summary>
        public long _NewTreasureFreeTimeNew;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public long NewTreasureFreeTimeNew
        {
            get { return _NewTreasureFreeTimeNew; }
            set { _NewTreasureFreeTimeNew = value; NewTreasureFreeTimeNewHasVal = true; }
        }
        public bool NewTreasureFreeTimeNewSpecified
        {
            get { var val = NewTreasureFreeTimeNew; return NewTreasureFreeTimeNewHasVal; }
        }
        private bool NewTreasureFreeTimeNewHasVal = false;

        /// <summary>
        /// Tag 4, the last member; its flag is likewise independent of the other three.
        /// </summary>
        public long _NewTreasureHuaShenFreeTimeNew;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public long NewTreasureHuaShenFreeTimeNew
        {
            get { return _NewTreasureHuaShenFreeTimeNew; }
            set { _NewTreasureHuaShenFreeTimeNew = value; NewTreasureHuaShenFreeTimeNewHasVal = true; }
        }
        public bool NewTreasureHuaShenFreeTimeNewSpecified
        {
            get { var val = NewTreasureHuaShenFreeTimeNew; return NewTreasureHuaShenFreeTimeNewHasVal; }
        }
        private bool NewTreasureHuaShenFreeTimeNewHasVal = false;

    }

    /// <summary>
    /// A greeting card with thirteen tagged members. Tags 6, 8, 9, 12 and 13 are marked IsRequired
    /// = false; the other eight are marked required.
    /// </summary>
    [global:: MessageAttribute( 1855 )]
    [global::ProtoBuf.ProtoContract()]
    public  class SMDGreetingCard
    {
        /// <summary>
        /// Tag 1, a 64-bit value with the usual setter-raised flag.
        /// </summary>
        public long _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified
        {
            get { var val = Guid; return GuidHasVal; }
        }
        private bool GuidHasVal = false;

        /// <summary>
        /// Tag 2, an int kept as a raw number; this class gives it no named values.
        /// </summary>
        public int _Type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { var val = Type; return TypeHasVal; }
        }
        private bool TypeHasVal = false;

        /// <summary>
        /// String members add a null test to the flag check, as shown in ContentSpecified.
        /// </summary>
        public string _Content;
        /// <summary>
        /// Assigning null through the setter still raises ContentHasVal, so ContentHasVal alone
        /// does not mean a usable value is present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public string Content
        {
            get { return _Content; }
            set { _Content = value; ContentHasVal = true; }
        }
        /// <summary>
        /// True only when a value was assigned and it is not null: Content = null gives false, any
        /// non-null string gives true.
        /// </summary>
        public bool ContentSpecified
        {
            // Casting to object makes the null test a plain reference comparison rather than a
            // call to any string equality operator.
            get { return (object)Content != null && ContentHasVal; }
        }
        private bool ContentHasVal = false;

        public long _Time;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public long Time
        {
            get { return _Time; }
            set { _Time = value; TimeHasVal = true; }
        }
        public bool TimeSpecified
        {
            get { var val = Time; return TimeHasVal; }
        }
        private bool TimeHasVal = false;

        /// <summary>
        /// Tag 5, a bool whose false value still counts as specified once assigned.
        /// </summary>
        public bool _IsOpened;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public bool IsOpened
        {
            get { return _IsOpened; }
            set { _IsOpened = value; IsOpenedHasVal = true; }
        }
        public bool IsOpenedSpecified
        {
            get { var val = IsOpened; return IsOpenedHasVal; }
        }
        private bool IsOpenedHasVal = false;

        /// <summary>
        /// Tag 6, optional, unlike the required ReceiverGuid under tag 10.
        /// </summary>
        public long _SenderGuid;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public long SenderGuid
        {
            get { return _SenderGuid; }
            set { _SenderGuid = value; SenderGuidHasVal = true; }
        }
        public bool SenderGuidSpecified
        {
            get { var val = SenderGuid; return SenderGuidHasVal; }
        }
        private bool SenderGuidHasVal = false;

        /// <summary>
        /// Tag 7, required and string-typed, so it follows the same null-aware Specified rule as
        /// Content.
        /// </summary>
        public string _SenderName;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public string SenderName
        {
            get { return _SenderName; }
            set { _SenderName = value; SenderNameHasVal = true; }
        }
        /// <summary>
        /// False when SenderName was set to null, even though its flag is raised.
        /// </summary>
        public bool SenderNameSpecified
        {
            get { return (object)SenderName != null && SenderNameHasVal; }
        }
        private bool SenderNameHasVal = false;

        /// <summary>
        /// Tags 8 and 9 are optional ints describing the sender; each has its own flag.
        /// </summary>
        public int _SenderMemPai;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false)]
        public int SenderMemPai
        {
            get { return _SenderMemPai; }
            set { _SenderMemPai = value; SenderMemPaiHasVal = true; }
        }
        public bool SenderMemPaiSpecified
        {
            get { var val = SenderMemPai; return SenderMemPaiHasVal; }
        }
        private bool SenderMemPaiHasVal = false;

        public int _SenderSex;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
        public int SenderSex
        {
            get { return _SenderSex; }
            set { _SenderSex = value; SenderSexHasVal = true; }
        }
        public bool SenderSexSpecified
        {
            get { var val = SenderSex; return SenderSexHasVal; }
        }
        private bool SenderSexHasVal = false;

        /// <summary>
        /// Tag 10, required, mirroring the sender fields on the receiver side.
        /// </summary>
        public long _ReceiverGuid;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public long ReceiverGuid
        {
            get { return _ReceiverGuid; }
            set { _ReceiverGuid = value; ReceiverGuidHasVal = true; }
        }
        public bool ReceiverGuidSpecified
        {
            get { var val = ReceiverGuid; return ReceiverGuidHasVal; }
        }
        private bool ReceiverGuidHasVal = false;

        /// <summary>
        /// Tag 11, required string; ReceiverNameSpecified is false while the value is null.
        /// </summary>
        public string _ReceiverName;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
        public string ReceiverName
        {
            get { return _ReceiverName; }
            set { _ReceiverName = value; ReceiverNameHasVal = true; }
        }
        public bool ReceiverNameSpecified
        {
            get { return (object)ReceiverName != null && ReceiverNameHasVal; }
        }
        private bool ReceiverNameHasVal = false;

        /// <summary>
        /// Tags 12 and 13 close the card with two optional ints, again each with a separate flag.
        /// </summary>
        public int _ReceiverMenPai;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
        public int ReceiverMenPai
        {
            get { return _ReceiverMenPai; }
            set { _ReceiverMenPai = value; ReceiverMenPaiHasVal = true; }
        }
        public bool ReceiverMenPaiSpecified
        {
            get { var val = ReceiverMenPai; return ReceiverMenPaiHasVal; }
        }
        private bool ReceiverMenPaiHasVal = false;

        public int _ReceiverSex;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false)]
        public int ReceiverSex
        {
            get { return _ReceiverSex; }
            set { _ReceiverSex = value; ReceiverSexHasVal = true; }
        }
        public bool ReceiverSexSpecified
        {
            get { var val = ReceiverSex; return ReceiverSexHasVal; }
        }
        private bool ReceiverSexHasVal = false;
    }

    /// <summary>
    /// Five required members under tags 1 to 5; StarWishNotice declares the same names, types and
    /// tags but is a separate type, so a change here does not carry over to it.
    /// </summary>
    [global:: MessageAttribute( 1856 )]
    [global::ProtoBuf.ProtoContract()]
    public  class MondayLuckDrawNotice
    {
        /// <summary>
        /// Tag 1, the only string member here, so it is the only one whose Specified check also
        /// tests for null.
        /// </summary>
        public string _UserName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; UserNameHasVal = true; }
        }
        public bool UserNameSpecified
        {
            get { return (object)UserName != null && UserNameHasVal; }
        }
        private bool UserNameHasVal = false;

        /// <summary>
        /// Tag 2, a 64-bit value with a plain flag check.
        /// </summary>
        public long _UserGuid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long UserGuid
        {
            get { return _UserGuid; }
            set { _UserGuid = value; UserGuidHasVal = true; }
        }
        public bool UserGuidSpecified
        {
            get { var val = UserGuid; return UserGuidHasVal; }
        }
        private bool UserGuidHasVal = false;

        /// <summary>
        /// Tag 3, an int kept as a raw number without named values in this class.
        /// </summary>
        public int _RewardType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int RewardType
        {
            get { return _RewardType; }
            set { _RewardType = value; RewardTypeHasVal = true; }
        }
        public bool RewardTypeSpecified
        {
            get { var val = RewardType; return RewardTypeHasVal; }
        }
        private bool RewardTypeHasVal = false;

        public int _ItemId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; ItemIdHasVal = true; }
        }
        public bool ItemIdSpecified
        {
            get { var val = ItemId; return ItemIdHasVal; }
        }
        private bool ItemIdHasVal = false;

        /// <summary>
        /// Tag 5, an int with no range check, so zero or negative amounts are stored and flagged as
        /// given.
        /// </summary>
        public int _ItemCount;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int ItemCount
        {
            get { return _ItemCount; }
            set { _ItemCount = value; ItemCountHasVal = true; }
        }
        public bool ItemCountSpecified
        {
            get { var val = ItemCount; return ItemCountHasVal; }
        }
        private bool ItemCountHasVal = false;
    }

    /// <summary>
    /// Same five-member layout as MondayLuckDrawNotice, with its own MessageAttribute id.
    /// </summary>
    [global:: MessageAttribute( 1857 )]
    [global::ProtoBuf.ProtoContract()]
    public  class StarWishNotice
    {
        public string _UserName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; UserNameHasVal = true; }
        }
        public bool UserNameSpecified
        {
            // False when UserName holds null, even after the setter has raised UserNameHasVal.
            get { return (object)UserName != null && UserNameHasVal; }
        }
        private bool UserNameHasVal = false;

        public long _UserGuid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long UserGuid
        {
            get { return _UserGuid; }
            set { _UserGuid = value; UserGuidHasVal = true; }
        }
        public bool UserGuidSpecified
        {
            get { var val = UserGuid; return UserGuidHasVal; }
        }
        private bool UserGuidHasVal = false;

        public int _RewardType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int RewardType
        {
            get { return _RewardType; }
            set { _RewardType = value; RewardTypeHasVal = true; }
        }
        public bool RewardTypeSpecified
        {
            get { var val = RewardType; return RewardTypeHasVal; }
        }
        private bool RewardTypeHasVal = false;

        public int _ItemId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; ItemIdHasVal = true; }
        }
        public bool ItemIdSpecified
        {
            get { var val = ItemId; return ItemIdHasVal; }
        }
        private bool ItemIdHasVal = false;

        /// <summary>
        /// Tag 5, the last member; like the others it counts as specified only after a property
        /// assignment.
        /// </summary>
        public int _ItemCount;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int ItemCount
        {
            get { return _ItemCount; }
            set { _ItemCount = value; ItemCountHasVal = true; }
        }
        public bool ItemCountSpecified
        {
            get { var val = ItemCount; return ItemCountHasVal; }
        }
        private bool ItemCountHasVal = false;
    }

    /// <summary>
    /// Three required int members under tags 1 to 3, each with the setter-raised flag.
    /// </summary>
    [global:: MessageAttribute( 1858 )]
    [global::ProtoBuf.ProtoContract()]
    public  class SMDActivityAvatarData
    {
        public int _Level;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified
        {
            get { var val = Level; return LevelHasVal; }
        }
        private bool LevelHasVal = false;

        /// <summary>
        /// Tag 2, an int with no bounds applied here.
        /// </summary>
        public int _CurExp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int CurExp
        {
            get { return _CurExp; }
            set { _CurExp = value; CurExpHasVal = true; }
        }
        public bool CurExpSpecified
        {
            get { var val = CurExp; return CurExpHasVal; }
        }
        private bool CurExpHasVal = false;

        /// <summary>
        /// Tag 3, tracked by its own flag independently of Level and CurExp.
        /// </summary>
        public int _CurActiveAvatarID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int CurActiveAvatarID
        {
            get { return _CurActiveAvatarID; }
            set { _CurActiveAvatarID = value; CurActiveAvatarIDHasVal = true; }
        }
        public bool CurActiveAvatarIDSpecified
        {
            get { var val = CurActiveAvatarID; return CurActiveAvatarIDHasVal; }
        }
        private bool CurActiveAvatarIDHasVal = false;

    }

    /// <summary>
    /// Uses tags 1 to 4 and 6 to 10; tag 5 is not used in this class. Tags identify members on the
    /// wire, so renumbering a member changes which field peers read it as.
    /// </summary>
    [global:: MessageAttribute( 1859 )]
    [global::ProtoBuf.ProtoContract()]
    public  class SMDOfflineReward
    {
        /// <summary>
        /// Tag 1, lower-case property name; the flag and Specified names follow it exactly.
        /// </summary>
        public int _offMin;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int offMin
        {
            get { return _offMin; }
            set { _offMin = value; offMinHasVal = true; }
        }
        public bool offMinSpecified
        {
            get { var val = offMin; return offMinHasVal; }
        }
        private bool offMinHasVal = false;

        /// <summary>
        /// Tags 2 and 3 carry two separate level values, each flagged on its own, so one can be
        /// specified without the other.
        /// </summary>
        public int _OldLvl;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int OldLvl
        {
            get { return _OldLvl; }
            set { _OldLvl = value; OldLvlHasVal = true; }
        }
        public bool OldLvlSpecified
        {
            get { var val = OldLvl; return OldLvlHasVal; }
        }
        private bool OldLvlHasVal = false;

        public int _NewLvl;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int NewLvl
        {
            get { return _NewLvl; }
            set { _NewLvl = value; NewLvlHasVal = true; }
        }
        public bool NewLvlSpecified
        {
            get { var val = NewLvl; return NewLvlHasVal; }
        }
        private bool NewLvlHasVal = false;

        /// <summary>
        /// Tag 4, a 64-bit value, unlike the int levels before it.
        /// </summary>
        public long _Exp;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public long Exp
        {
            get { return _Exp; }
            set { _Exp = value; ExpHasVal = true; }
        }
        public bool ExpSpecified
        {
            get { var val = Exp; return ExpHasVal; }
        }
        private bool ExpHasVal = false;

        /// <summary>
        /// Tag 6, repeated SMDOfflineItem entries; no flag exists for lists, and an empty list is
        /// simply the starting state.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, TypeName = "Shark.SMDOfflineItem")]
        public System.Collections.Generic.List<SMDOfflineItem> RewardItem = new System.Collections.Generic.List<SMDOfflineItem>();
        /// <summary>
        /// Tag 7, required int with the usual flag.
        /// </summary>
        public int _SellEquipCount;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int SellEquipCount
        {
            get { return _SellEquipCount; }
            set { _SellEquipCount = value; SellEquipCountHasVal = true; }
        }
        public bool SellEquipCountSpecified
        {
            get { var val = SellEquipCount; return SellEquipCountHasVal; }
        }
        private bool SellEquipCountHasVal = false;

        /// <summary>
        /// Tag 8, required int, tracked the same way.
        /// </summary>
        public int _DevcourCount;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int DevcourCount
        {
            get { return _DevcourCount; }
            set { _DevcourCount = value; DevcourCountHasVal = true; }
        }
        public bool DevcourCountSpecified
        {
            get { var val = DevcourCount; return DevcourCountHasVal; }
        }
        private bool DevcourCountHasVal = false;

        /// <summary>
        /// Tag 9, a repeated 64-bit value; element order is kept as in the list, and duplicates are
        /// allowed by List.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, TypeName = "Shark.long")]
        public System.Collections.Generic.List<long> StarDataList = new System.Collections.Generic.List<long>();
        /// <summary>
        /// Tag 10, the only member in this class marked IsRequired = false.
        /// </summary>
        public long _YuanShenExp;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
        public long YuanShenExp
        {
            get { return _YuanShenExp; }
            set { _YuanShenExp = value; YuanShenExpHasVal = true; }
        }
        public bool YuanShenExpSpecified
        {
            get { var val = YuanShenExp; return YuanShenExpHasVal; }
        }
        private bool YuanShenExpHasVal = false;
    }

    /// <summary>
    /// One reward line inside SMDOfflineReward.RewardItem: two required ints under tags 1 and 2.
    /// </summary>
    [global:: MessageAttribute( 1860 )]
    [global::ProtoBuf.ProtoContract()]
    public  class SMDOfflineItem
    {
        public int _RewardId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int RewardId
        {
            get { return _RewardId; }
            set { _RewardId = value; RewardIdHasVal = true; }
        }
        public bool RewardIdSpecified
        {
            get { var val = RewardId; return RewardIdHasVal; }
        }
        private bool RewardIdHasVal = false;

        /// <summary>
        /// Tag 2, the amount paired with RewardId; each of the two has its own flag.
        /// </summary>
        public int _RewardNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int RewardNum
        {
            get { return _RewardNum; }
            set { _RewardNum = value; RewardNumHasVal = true; }
        }
        public bool RewardNumSpecified
        {
            get { var val = RewardNum; return RewardNumHasVal; }
        }
        private bool RewardNumHasVal = false;
    }

    /// <summary>
    /// Mixes two scalar serials, two repeated lists and one nested message under tags 1 to 5.
    /// </summary>
    [global:: MessageAttribute( 1861 )]
    [global::ProtoBuf.ProtoContract()]
    public  class SMDGuilds
    {
        /// <summary>
        /// Tag 1, required int with the usual setter-raised flag.
        /// </summary>
        public int _GuildSerial;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int GuildSerial
        {
            get { return _GuildSerial; }
            set { _GuildSerial = value; GuildSerialHasVal = true; }
        }
        public bool GuildSerialSpecified
        {
            get { var val = GuildSerial; return GuildSerialHasVal; }
        }
        private bool GuildSerialHasVal = false;

        /// <summary>
        /// Tag 2, a repeated list of SMDGuildData; like other lists it starts empty and has no
        /// flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDGuildData")]
        public System.Collections.Generic.List<SMDGuildData> GuildList = new System.Collections.Generic.List<SMDGuildData>();
        /// <summary>
        /// Nested message member; its Specified check needs both a non-null value and the raised
        /// flag.
        /// </summary>
        public SMDGuildBattle _GuildBattle;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public SMDGuildBattle GuildBattle
        {
            get { return _GuildBattle; }
            set { _GuildBattle = value; GuildBattleHasVal = true; }
        }
        /// <summary>
        /// After GuildBattle = null the flag is raised yet this returns false, so a null nested
        /// message still reports as unset.
        /// </summary>
        public bool GuildBattleSpecified
        {
            get { return GuildBattle != null && GuildBattleHasVal; }
        }
        private bool GuildBattleHasVal = false;

        /// <summary>
        /// Tag 4, one GuildOfflineTemItems entry per item group.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, TypeName = "Shark.GuildOfflineTemItems")]
        public System.Collections.Generic.List<GuildOfflineTemItems> OfflineTemItems = new System.Collections.Generic.List<GuildOfflineTemItems>();
        /// <summary>
        /// Tag 5, a second serial with the same flag rule as GuildSerial.
        /// </summary>
        public int _GuildLuckyPacketSerial;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int GuildLuckyPacketSerial
        {
            get { return _GuildLuckyPacketSerial; }
            set { _GuildLuckyPacketSerial = value; GuildLuckyPacketSerialHasVal = true; }
        }
        public bool GuildLuckyPacketSerialSpecified
        {
            get { var val = GuildLuckyPacketSerial; return GuildLuckyPacketSerialHasVal; }
        }
        private bool GuildLuckyPacketSerialHasVal = false;
    }

    /// <summary>
    /// Seven required members under tags 1 to 7, including a nested SMDGuildAlert at tag 5.
    /// </summary>
    [global:: MessageAttribute( 1862 )]
    [global::ProtoBuf.ProtoContract()]
    public  class GuildOfflineRecord
    {
        /// <summary>
        /// Tag 1, a 64-bit value, set through the property so GuildIdSpecified follows it.
        /// </summary>
        public long _GuildId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long GuildId
        {
            get { return _GuildId; }
            set { _GuildId = value; GuildIdHasVal = true; }
        }
        public bool GuildIdSpecified
        {
            get { var val = GuildId; return GuildIdHasVal; }
        }
        private bool GuildIdHasVal = false;

        /// <summary>
        /// Tag 2, a required string; GuildNameSpecified is false while the value is null.
        /// </summary>
        public string _GuildName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string GuildName
        {
            get { return _GuildName; }
            set { _GuildName = value; GuildNameHasVal = true; }
        }
        public bool GuildNameSpecified
        {
            get { return (object)GuildName != null && GuildNameHasVal; }
        }
        private bool GuildNameHasVal = false;

        /// <summary>
        /// Tags 3 and 4 are plain required ints, each with its own flag.
        /// </summary>
        public int _GuildPosition;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int GuildPosition
        {
            get { return _GuildPosition; }
            set { _GuildPosition = value; GuildPositionHasVal = true; }
        }
        public bool GuildPositionSpecified
        {
            get { var val = GuildPosition; return GuildPositionHasVal; }
        }
        private bool GuildPositionHasVal = false;

        public int _GuildSceneInstId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int GuildSceneInstId
        {
            get { return _GuildSceneInstId; }
            set { _GuildSceneInstId = value; GuildSceneInstIdHasVal = true; }
        }
        public bool GuildSceneInstIdSpecified
        {
            get { var val = GuildSceneInstId; return GuildSceneInstIdHasVal; }
        }
        private bool GuildSceneInstIdHasVal = false;

        /// <summary>
        /// Tag 5, a nested message; like GuildBattle it reports as unset when null even if
        /// assigned.
        /// </summary>
        public SMDGuildAlert _GuildAlert;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public SMDGuildAlert GuildAlert
        {
            get { return _GuildAlert; }
            set { _GuildAlert = value; GuildAlertHasVal = true; }
        }
        public bool GuildAlertSpecified
        {
            get { return GuildAlert != null && GuildAlertHasVal; }
        }
        private bool GuildAlertHasVal = false;

        /// <summary>
        /// Tags 6 and 7 hold two int levels, flagged independently.
        /// </summary>
        public int _GuildLevel;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int GuildLevel
        {
            get { return _GuildLevel; }
            set { _GuildLevel = value; GuildLevelHasVal = true; }
        }
        public bool GuildLevelSpecified
        {
            get { var val = GuildLevel; return GuildLevelHasVal; }
        }
        private bool GuildLevelHasVal = false;

        public int _GuildFormationLevel;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int GuildFormationLevel
        {
            get { return _GuildFormationLevel; }
            set { _GuildFormationLevel = value; GuildFormationLevelHasVal = true; }
        }
        public bool GuildFormationLevelSpecified
        {
            get { var val = GuildFormationLevel; return GuildFormationLevelHasVal; }
        }
        private bool GuildFormationLevelHasVal = false;
    }

    /// <summary>
    /// Pairs a 64-bit id under tag 1 with a repeated int list under tag 2.
    /// </summary>
    [global:: MessageAttribute( 1863)]
    [global::ProtoBuf.ProtoContract()]
    public  class GuildOfflineTemItems
    {
        public long _PlayerId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long PlayerId
        {
            get { return _PlayerId; }
            set { _PlayerId = value; PlayerIdHasVal = true; }
        }
        public bool PlayerIdSpecified
        {
            get { var val = PlayerId; return PlayerIdHasVal; }
        }
        private bool PlayerIdHasVal = false;

        /// <summary>
        /// Repeated ints in list order; duplicates stay as given, and a new instance starts with an
        /// empty list rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
        public System.Collections.Generic.List<int> ItemId = new System.Collections.Generic.List<int>();
    }
}
