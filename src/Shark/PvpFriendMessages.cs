/*
 * Defines protobuf-net message contracts, each class tagged with a distinct number from 317 to 344
 * in MessageAttribute and holding plain data with no behaviour beyond presence tracking. Every
 * non-list member follows one pattern: a public backing field, a property whose setter also raises
 * a private presence flag, and a read-only Specified property that reports that flag. For strings
 * and object types, Specified also requires a non-null value. Repeated members are public lists
 * created empty with the instance and have no presence flag. Nothing in these classes clears a
 * presence flag once raised, and writing a backing field directly leaves the flag untouched.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;


namespace Shark
{
    [global::MessageAttribute(317)]
    [global::ProtoBuf.ProtoContract()]
    public partial class GC_LeaveForMailNpc_Ret
    {
        /// <summary>
        /// protobuf-net uses this public parameterless constructor to create the instance before
        /// filling members from the wire. Every member starts at its type default, and every
        /// presence flag starts false.
        /// </summary>
        public GC_LeaveForMailNpc_Ret() {}
        
        /// <summary>
        /// Public backing field. Assigning _Result directly changes what Result returns but leaves
        /// ResultHasVal false, so ResultSpecified still reports false. Go through the property
        /// whenever presence matters.
        /// </summary>
        public int _Result = default(int);
        public int _NpcId = default(int);
        /// <summary>
        /// Field 1 is written as a plain varint. A negative Result such as -1 takes ten bytes on
        /// the wire, because TwosComplement does not zigzag-encode. The tag number must match the
        /// one any peer reading this message expects.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            // The flag is raised on every assignment, even of the default value. For example,
            // Result = 0 leaves the value unchanged yet makes ResultSpecified true.
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified
        {
            // Returns only whether the setter has run. No member resets the flag, so once it is
            // true it stays true for the life of the instance.
            get { var xxx = Result; return ResultHasVal; }
        }
        /// <summary>
        /// Starts false and is raised only by the Result setter. The ProtoMember attribute sits on
        /// the property, so a value read from the wire passes through that setter and raises the
        /// flag as well.
        /// </summary>
        private bool ResultHasVal = false;
        /// <summary>
        /// Field 2 has the same encoding and presence rules as Result. The two flags are
        /// independent, so NpcId can be set while Result is not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"NpcId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int NpcId
        {
            get { return _NpcId; }
            set { _NpcId = value; NpcIdHasVal = true; }
        }
        public bool NpcIdSpecified
        {
            get { var xxx = NpcId; return NpcIdHasVal; }
        }
        private bool NpcIdHasVal = false;
    }


    [global::MessageAttribute(318)]
    [global::ProtoBuf.ProtoContract()]
    public partial class GC_PvpEnd
    {
        public GC_PvpEnd() {}
        
        /// <summary>
        /// Backing store for end. A direct write here skips endHasVal, just as with every other
        /// underscored field.
        /// </summary>
        public bool _end = default(bool);
        /// <summary>
        /// A bool under DataFormat.Default goes on the wire as a varint of 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool end
        {
            get { return _end; }
            set { _end = value; endHasVal = true; }
        }
        public bool endSpecified
        {
            // True after any assignment to end, including end = false. This lets a reader tell an
            // explicit false apart from a value that was never set.
            get { var xxx = end; return endHasVal; }
        }
        private bool endHasVal = false;
    }


    [global::MessageAttribute(319)]
    [global::ProtoBuf.ProtoContract()]
    public partial class CG_PvpEnroll
    {
        public CG_PvpEnroll() {}
        
        /// <summary>
        /// Starts null, since that is the default for a class type. The getter hands back this
        /// reference as is.
        /// </summary>
        public SMDPvpMatchData _PvpMatchData = default(SMDPvpMatchData);
        /// <summary>
        /// Field 1 holds a nested SMDPvpMatchData, which protobuf-net writes as a length-prefixed
        /// sub-message under DataFormat.Default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PvpMatchData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SMDPvpMatchData PvpMatchData
    {
        get { return _PvpMatchData; }
        set { _PvpMatchData = value; PvpMatchDataHasVal = true; }
    }
    public bool PvpMatchDataSpecified
    {
        // Requires both a non-null value and the flag. PvpMatchData = null raises the flag, yet
        // this still returns false; the value-type Specified properties check the flag alone.
        get { return PvpMatchData != null && PvpMatchDataHasVal; }
    }
    private bool PvpMatchDataHasVal = false;
}


[global::MessageAttribute(320)]
[global::ProtoBuf.ProtoContract()]
public partial class GC_PvpEnroll_Ret
{
    public GC_PvpEnroll_Ret() {}
    
    public int _Result = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result
    {
        get { return _Result; }
        set { _Result = value; ResultHasVal = true; }
    }
    public bool ResultSpecified
    {
        get { var xxx = Result; return ResultHasVal; }
    }
    private bool ResultHasVal = false;
    /// <summary>
    /// Field 2 is repeated and not marked required. It carries no presence flag, so an empty list
    /// and an absent field cannot be told apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"Reasons")]
    public List<SMDPvpFailureReason> Reasons = new List<SMDPvpFailureReason>();
    public int _PvpType = default(int);
    /// <summary>
    /// Tags, not declaration order, identify fields on the wire. Renumbering this 3 would break
    /// reading by any peer still using the old number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"PvpType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PvpType
    {
        get { return _PvpType; }
        set { _PvpType = value; PvpTypeHasVal = true; }
    }
    public bool PvpTypeSpecified
    {
        get { var xxx = PvpType; return PvpTypeHasVal; }
    }
    private bool PvpTypeHasVal = false;
}
    

[global::MessageAttribute(321)]
[global::ProtoBuf.ProtoContract()]
public partial class CG_PvpMatch
{
    public CG_PvpMatch() {}
    
    /// <summary>
    /// Another SMDPvpMatchData slot with the same null-plus-flag presence rule as in CG_PvpEnroll.
    /// The setter stores the reference, so later changes to that object are visible through this
    /// message.
    /// </summary>
    public SMDPvpMatchData _PvpMatchData = default(SMDPvpMatchData);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PvpMatchData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SMDPvpMatchData PvpMatchData
    {
        get { return _PvpMatchData; }
        set { _PvpMatchData = value; PvpMatchDataHasVal = true; }
    }
    public bool PvpMatchDataSpecified
    {
        get { return PvpMatchData != null && PvpMatchDataHasVal; }
    }
    private bool PvpMatchDataHasVal = false;
    public int _PvpType = default(int);
    /// <summary>
    /// PvpType is tag 2 here but tag 3 in GC_PvpEnroll_Ret. Tags are per class, so values move
    /// between the two classes by property name, never by tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PvpType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PvpType
    {
        get { return _PvpType; }
        set { _PvpType = value; PvpTypeHasVal = true; }
    }
    public bool PvpTypeSpecified
    {
        get { var xxx = PvpType; return PvpTypeHasVal; }
    }
    private bool PvpTypeHasVal = false;
}
    

[global::MessageAttribute(322)]
[global::ProtoBuf.ProtoContract()]
public partial class GC_PvpMatch_Ret
{
    public GC_PvpMatch_Ret() {}
    
    /// <summary>
    /// Result is tag 1 in this reply, as in every other class here except GC_GetPvpReward, where it
    /// is tag 3.
    /// </summary>
    public int _Result = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result
    {
        get { return _Result; }
        set { _Result = value; ResultHasVal = true; }
    }
    public bool ResultSpecified
    {
        get { var xxx = Result; return ResultHasVal; }
    }
    private bool ResultHasVal = false;
    /// <summary>
    /// The reply carries two SMDPvpMatchData members with separate flags, so
    /// SelfPvpMatchDataSpecified and OpponentPvpMatchDataSpecified must be checked one by one.
    /// </summary>
    public SMDPvpMatchData _SelfPvpMatchData = default(SMDPvpMatchData);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"SelfPvpMatchData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SMDPvpMatchData SelfPvpMatchData
    {
        get { return _SelfPvpMatchData; }
        set { _SelfPvpMatchData = value; SelfPvpMatchDataHasVal = true; }
    }
    public bool SelfPvpMatchDataSpecified
    {
        get { return SelfPvpMatchData != null && SelfPvpMatchDataHasVal; }
    }
    private bool SelfPvpMatchDataHasVal = false;
    /// <summary>
    /// SelfModelId (tag 3) and SelfName (tag 4) are independent lists. Nothing in the class keeps
    /// their lengths equal, so code that pairs them by index must check both counts.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"SelfModelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> SelfModelId = new List<int>();
    /// <summary>
    /// Strings under DataFormat.Default are written as length-prefixed UTF-8, one field-4 entry per
    /// element.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"SelfName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> SelfName = new List<string>();
    public SMDPvpMatchData _OpponentPvpMatchData = default(SMDPvpMatchData);
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"OpponentPvpMatchData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SMDPvpMatchData OpponentPvpMatchData
    {
        get { return _OpponentPvpMatchData; }
        set { _OpponentPvpMatchData = value; OpponentPvpMatchDataHasVal = true; }
    }
    public bool OpponentPvpMatchDataSpecified
    {
        get { return OpponentPvpMatchData != null && OpponentPvpMatchDataHasVal; }
    }
    private bool OpponentPvpMatchDataHasVal = false;
    /// <summary>
    /// Without IsPacked, each int is written as its own tagged varint. For example, three ids
    /// produce three separate field-6 entries rather than one packed block.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"OpponentModelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> OpponentModelId = new List<int>();
    /// <summary>
    /// OpponentName mirrors SelfName at tag 7, with the same lack of any length check against
    /// OpponentModelId.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"OpponentName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> OpponentName = new List<string>();
}


[global::MessageAttribute(323)]
[global::ProtoBuf.ProtoContract()]
public partial class CG_PvpMatchCancel
{
    public CG_PvpMatchCancel() {}
    
    /// <summary>
    /// Same shape as the PvpMatchData member of CG_PvpEnroll and CG_PvpMatch. Only the
    /// MessageAttribute number (319, 321 or 323) separates these requests at the message level.
    /// </summary>
    public SMDPvpMatchData _PvpMatchData = default(SMDPvpMatchData);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PvpMatchData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SMDPvpMatchData PvpMatchData
    {
        get { return _PvpMatchData; }
        set { _PvpMatchData = value; PvpMatchDataHasVal = true; }
    }
    public bool PvpMatchDataSpecified
    {
        get { return PvpMatchData != null && PvpMatchDataHasVal; }
    }
    private bool PvpMatchDataHasVal = false;
}
    

[global::MessageAttribute(324)]
[global::ProtoBuf.ProtoContract()]
public partial class GC_PvpMatchCancel_Ret
{
    public GC_PvpMatchCancel_Ret() {}
    
    /// <summary>
    /// GC_PvpMatchCancel_Ret and GC_Sync_PvpMatchState each hold exactly one int Result at tag 1,
    /// so their bytes can be identical. The MessageAttribute number is what tells them apart.
    /// </summary>
    public int _Result = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result
    {
        get { return _Result; }
        set { _Result = value; ResultHasVal = true; }
    }
    public bool ResultSpecified
    {
        get { var xxx = Result; return ResultHasVal; }
    }
    private bool ResultHasVal = false;
}
    

[global::MessageAttribute(325)]
[global::ProtoBuf.ProtoContract()]
public partial class GC_Sync_PvpMatchState
{
    public GC_Sync_PvpMatchState() {}
    
    public int _Result = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result
    {
        get { return _Result; }
        set { _Result = value; ResultHasVal = true; }
    }
    public bool ResultSpecified
    {
        get { var xxx = Result; return ResultHasVal; }
    }
    private bool ResultHasVal = false;
}


[global::MessageAttribute(326)]
[global::ProtoBuf.ProtoContract()]
public partial class CG_GetPvpRankData
{
    public CG_GetPvpRankData() {}
    
    /// <summary>
    /// A long under TwosComplement is an int64 varint. A PlayerId from 0 to 127 fits in one byte,
    /// while any negative value takes ten.
    /// </summary>
    public long _PlayerId = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long PlayerId
    {
        get { return _PlayerId; }
        set { _PlayerId = value; PlayerIdHasVal = true; }
    }
    public bool PlayerIdSpecified
    {
        get { var xxx = PlayerId; return PlayerIdHasVal; }
    }
    private bool PlayerIdHasVal = false;
}
    

[global::MessageAttribute(327)]
[global::ProtoBuf.ProtoContract()]
public partial class GC_GetPvpRankData_Ret
{
    public GC_GetPvpRankData_Ret() {}
    
    public int _Result = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result
    {
        get { return _Result; }
        set { _Result = value; ResultHasVal = true; }
    }
    public bool ResultSpecified
    {
        get { var xxx = Result; return ResultHasVal; }
    }
    private bool ResultHasVal = false;
    /// <summary>
    /// Starts null. PvpRankDataSpecified stays false until a non-null SMDPvpRankData is assigned
    /// through the property.
    /// </summary>
    public SMDPvpRankData _PvpRankData = default(SMDPvpRankData);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PvpRankData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SMDPvpRankData PvpRankData
    {
        get { return _PvpRankData; }
        set { _PvpRankData = value; PvpRankDataHasVal = true; }
    }
    public bool PvpRankDataSpecified
    {
        get { return PvpRankData != null && PvpRankDataHasVal; }
    }
    private bool PvpRankDataHasVal = false;
    /// <summary>
    /// PvpTopPlayers and PvpWinningStreak (tags 3 and 4) are separate repeated sub-messages. Each
    /// element is written as its own length-prefixed entry.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"PvpTopPlayers")]
    public List<SMDPvpTopPlayer> PvpTopPlayers = new List<SMDPvpTopPlayer>();
    [global::ProtoBuf.ProtoMember(4, Name=@"PvpWinningStreak")]
    public List<SMDPvpWinningStreak> PvpWinningStreak = new List<SMDPvpWinningStreak>();
    /// <summary>
    /// Time is a plain 32-bit int; the class applies no unit or range to it.
    /// </summary>
    public int _Time = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Time
    {
        get { return _Time; }
        set { _Time = value; TimeHasVal = true; }
    }
    public bool TimeSpecified
    {
        get { var xxx = Time; return TimeHasVal; }
    }
    private bool TimeHasVal = false;
    public int _PvpType = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"PvpType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PvpType
    {
        get { return _PvpType; }
        set { _PvpType = value; PvpTypeHasVal = true; }
    }
    public bool PvpTypeSpecified
    {
        get { var xxx = PvpType; return PvpTypeHasVal; }
    }
    private bool PvpTypeHasVal = false;
    /// <summary>
    /// IsPvpMatch is a required bool at tag 7. Reading it as false says nothing about presence
    /// unless IsPvpMatchSpecified is also checked.
    /// </summary>
    public bool _IsPvpMatch = default(bool);
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"IsPvpMatch", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsPvpMatch
    {
        get { return _IsPvpMatch; }
        set { _IsPvpMatch = value; IsPvpMatchHasVal = true; }
    }
    public bool IsPvpMatchSpecified
    {
        get { var xxx = IsPvpMatch; return IsPvpMatchHasVal; }
    }
    private bool IsPvpMatchHasVal = false;
    /// <summary>
    /// FirstWinGift (tag 8) and FiveBattleGift (tag 9) are plain ints with independent flags. A
    /// reply may set one without the other.
    /// </summary>
    public int _FirstWinGift = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"FirstWinGift", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FirstWinGift
    {
        get { return _FirstWinGift; }
        set { _FirstWinGift = value; FirstWinGiftHasVal = true; }
    }
    public bool FirstWinGiftSpecified
    {
        get { var xxx = FirstWinGift; return FirstWinGiftHasVal; }
    }
    private bool FirstWinGiftHasVal = false;
    public int _FiveBattleGift = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"FiveBattleGift", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FiveBattleGift
    {
        get { return _FiveBattleGift; }
        set { _FiveBattleGift = value; FiveBattleGiftHasVal = true; }
    }
    public bool FiveBattleGiftSpecified
    {
        get { var xxx = FiveBattleGift; return FiveBattleGiftHasVal; }
    }
    private bool FiveBattleGiftHasVal = false;
}
    

[global::MessageAttribute(328)]
[global::ProtoBuf.ProtoContract()]
public partial class GC_PvpBattleResult
{
    public GC_PvpBattleResult() {}
    
    /// <summary>
    /// Win is tag 1. A fresh instance reads false with WinSpecified false; after Win = false,
    /// WinSpecified is true.
    /// </summary>
    public bool _Win = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Win", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool Win
    {
        get { return _Win; }
        set { _Win = value; WinHasVal = true; }
    }
    public bool WinSpecified
    {
        get { var xxx = Win; return WinHasVal; }
    }
    private bool WinHasVal = false;
    /// <summary>
    /// WinningStreak is a signed int with no lower bound enforced here. A negative value is written
    /// as a ten-byte varint.
    /// </summary>
    public int _WinningStreak = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"WinningStreak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int WinningStreak
    {
        get { return _WinningStreak; }
        set { _WinningStreak = value; WinningStreakHasVal = true; }
    }
    public bool WinningStreakSpecified
    {
        get { var xxx = WinningStreak; return WinningStreakHasVal; }
    }
    private bool WinningStreakHasVal = false;
    /// <summary>
    /// Exp and ExtraExp are 64-bit, while Score and ExtraScore are 32-bit. Casting an Exp to int
    /// overflows for values above 2,147,483,647.
    /// </summary>
    public long _Exp = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Exp
    {
        get { return _Exp; }
        set { _Exp = value; ExpHasVal = true; }
    }
    public bool ExpSpecified
    {
        get { var xxx = Exp; return ExpHasVal; }
    }
    private bool ExpHasVal = false;
    public long _ExtraExp = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ExtraExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ExtraExp
    {
        get { return _ExtraExp; }
        set { _ExtraExp = value; ExtraExpHasVal = true; }
    }
    public bool ExtraExpSpecified
    {
        get { var xxx = ExtraExp; return ExtraExpHasVal; }
    }
    private bool ExtraExpHasVal = false;
    public int _Score = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Score
    {
        get { return _Score; }
        set { _Score = value; ScoreHasVal = true; }
    }
    public bool ScoreSpecified
    {
        get { var xxx = Score; return ScoreHasVal; }
    }
    private bool ScoreHasVal = false;
    public int _ExtraScore = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ExtraScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ExtraScore
    {
        get { return _ExtraScore; }
        set { _ExtraScore = value; ExtraScoreHasVal = true; }
    }
    public bool ExtraScoreSpecified
    {
        get { var xxx = ExtraScore; return ExtraScoreHasVal; }
    }
    private bool ExtraScoreHasVal = false;
    /// <summary>
    /// RewardItemId (tag 7) and RewardItemCount (tag 8) are separate lists. The class does not keep
    /// them the same length, so pairing them by index needs a bounds check on both.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"RewardItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> RewardItemId = new List<int>();
    [global::ProtoBuf.ProtoMember(8, Name=@"RewardItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> RewardItemCount = new List<int>();
}
    
[global::MessageAttribute(329)]
[global::ProtoBuf.ProtoContract()]
public partial class CG_GetPvpReward
{
    public CG_GetPvpReward() {}
    
    /// <summary>
    /// ClickRewardType is the only member, a required int at tag 1. Any int, including 0 and
    /// negatives, is accepted here.
    /// </summary>
    public int _ClickRewardType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ClickRewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClickRewardType
    {
        get { return _ClickRewardType; }
        set { _ClickRewardType = value; ClickRewardTypeHasVal = true; }
    }
    public bool ClickRewardTypeSpecified
    {
        get { var xxx = ClickRewardType; return ClickRewardTypeHasVal; }
    }
    private bool ClickRewardTypeHasVal = false;
}
    

[global::MessageAttribute(330)]
[global::ProtoBuf.ProtoContract()]
public partial class GC_GetPvpReward
{
    public GC_GetPvpReward() {}
    
    /// <summary>
    /// FirstWinReward takes tag 1 and FiveBattleReward tag 2.
    /// </summary>
    public int _FirstWinReward = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FirstWinReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FirstWinReward
    {
        get { return _FirstWinReward; }
        set { _FirstWinReward = value; FirstWinRewardHasVal = true; }
    }
    public bool FirstWinRewardSpecified
    {
        get { var xxx = FirstWinReward; return FirstWinRewardHasVal; }
    }
    private bool FirstWinRewardHasVal = false;
    public int _FiveBattleReward = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FiveBattleReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FiveBattleReward
    {
        get { return _FiveBattleReward; }
        set { _FiveBattleReward = value; FiveBattleRewardHasVal = true; }
    }
    public bool FiveBattleRewardSpecified
    {
        get { var xxx = FiveBattleReward; return FiveBattleRewardHasVal; }
    }
    private bool FiveBattleRewardHasVal = false;
    /// <summary>
    /// Result sits at tag 3 here, unlike the tag-1 Result elsewhere. Code that reads tags by
    /// position must not assume Result comes first.
    /// </summary>
    public int _Result = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result
    {
        get { return _Result; }
        set { _Result = value; ResultHasVal = true; }
    }
    public bool ResultSpecified
    {
        get { var xxx = Result; return ResultHasVal; }
    }
    private bool ResultHasVal = false;
}
    

[global::MessageAttribute(331)]
[global::ProtoBuf.ProtoContract()]
public partial class GC_PvpChatMessage
{
    public GC_PvpChatMessage() {}
    
    /// <summary>
    /// channelId is an int at tag 1, with no range applied by the class.
    /// </summary>
    public int _channelId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"channelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int channelId
    {
        get { return _channelId; }
        set { _channelId = value; channelIdHasVal = true; }
    }
    public bool channelIdSpecified
    {
        get { var xxx = channelId; return channelIdHasVal; }
    }
    private bool channelIdHasVal = false;
    /// <summary>
    /// msg starts null. Until a non-null string is assigned through the property, msgSpecified is
    /// false.
    /// </summary>
    public string _msg = default(string);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string msg
    {
        get { return _msg; }
        set { _msg = value; msgHasVal = true; }
    }
    public bool msgSpecified
    {
        // False both when msg was never set and when it was set to null. Any non-null assignment
        // makes it true.
        get { return msg != null && msgHasVal; }
    }
    private bool msgHasVal = false;
}
    
[global::MessageAttribute(332)]
[global::ProtoBuf.ProtoContract()]
public partial class CG_LifeSkillLearn_Ask
{
    public CG_LifeSkillLearn_Ask() {}
    
    /// <summary>
    /// CG_LifeSkillLearn_Ask and CG_LifeSkillMake_Ask have identical members: skillType at tag 1
    /// and skillId at tag 2. Their bytes for the same values match, and only the MessageAttribute
    /// number (332 or 334) separates them.
    /// </summary>
    public int _skillType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skillType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillType
    {
        get { return _skillType; }
        set { _skillType = value; skillTypeHasVal = true; }
    }
    public bool skillTypeSpecified
    {
        get { var xxx = skillType; return skillTypeHasVal; }
    }
    private bool skillTypeHasVal = false;
    public int _skillId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillId
    {
        get { return _skillId; }
        set { _skillId = value; skillIdHasVal = true; }
    }
    public bool skillIdSpecified
    {
        get { var xxx = skillId; return skillIdHasVal; }
    }
    private bool skillIdHasVal = false;
}
    
[global::MessageAttribute(333)]
[global::ProtoBuf.ProtoContract()]
public partial class GC_LifeSkillLearn_Ret
{
    public GC_LifeSkillLearn_Ret() {}
    
    public int _skillType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skillType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillType
    {
        get { return _skillType; }
        set { _skillType = value; skillTypeHasVal = true; }
    }
    public bool skillTypeSpecified
    {
        get { var xxx = skillType; return skillTypeHasVal; }
    }
    private bool skillTypeHasVal = false;
    public int _skillId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillId
    {
        get { return _skillId; }
        set { _skillId = value; skillIdHasVal = true; }
    }
    public bool skillIdSpecified
    {
        get { var xxx = skillId; return skillIdHasVal; }
    }
    private bool skillIdHasVal = false;
    /// <summary>
    /// GC_LifeSkillLearn_Ret repeats skillType and skillId at the same tags as the request and adds
    /// curGuildContribute at tag 3. The request's two values can therefore be copied across
    /// property by property.
    /// </summary>
    public int _curGuildContribute = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"curGuildContribute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int curGuildContribute
    {
        get { return _curGuildContribute; }
        set { _curGuildContribute = value; curGuildContributeHasVal = true; }
    }
    public bool curGuildContributeSpecified
    {
        get { var xxx = curGuildContribute; return curGuildContributeHasVal; }
    }
    private bool curGuildContributeHasVal = false;
}
    
[global::MessageAttribute(334)]
[global::ProtoBuf.ProtoContract()]
public partial class CG_LifeSkillMake_Ask
{
    public CG_LifeSkillMake_Ask() {}
    
    public int _skillType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skillType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillType
    {
        get { return _skillType; }
        set { _skillType = value; skillTypeHasVal = true; }
    }
    public bool skillTypeSpecified
    {
        get { var xxx = skillType; return skillTypeHasVal; }
    }
    private bool skillTypeHasVal = false;
    public int _skillId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillId
    {
        get { return _skillId; }
        set { _skillId = value; skillIdHasVal = true; }
    }
    public bool skillIdSpecified
    {
        get { var xxx = skillId; return skillIdHasVal; }
    }
    private bool skillIdHasVal = false;
}
    
[global::MessageAttribute(335)]
[global::ProtoBuf.ProtoContract()]
public partial class GC_LifeSkillMake_Ret
{
    public GC_LifeSkillMake_Ret() {}
    
    /// <summary>
    /// vitality is the sole member of GC_LifeSkillMake_Ret, a required int at tag 1.
    /// </summary>
    public int _vitality = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"vitality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vitality
    {
        get { return _vitality; }
        set { _vitality = value; vitalityHasVal = true; }
    }
    public bool vitalitySpecified
    {
        get { var xxx = vitality; return vitalityHasVal; }
    }
    private bool vitalityHasVal = false;
}
    
[global::MessageAttribute(336)]
[global::ProtoBuf.ProtoContract()]
public partial class CG_AddFriend
{
    public CG_AddFriend() {}
    
    /// <summary>
    /// Guid is a 64-bit integer property named Guid, not a System.Guid. It goes on the wire as an
    /// int64 varint at tag 1.
    /// </summary>
    public long _Guid = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Guid
    {
        get { return _Guid; }
        set { _Guid = value; GuidHasVal = true; }
    }
    public bool GuidSpecified
    {
        get { var xxx = Guid; return GuidHasVal; }
    }
    private bool GuidHasVal = false;
    public int _FriendType = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FriendType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FriendType
    {
        get { return _FriendType; }
        set { _FriendType = value; FriendTypeHasVal = true; }
    }
    public bool FriendTypeSpecified
    {
        get { var xxx = FriendType; return FriendTypeHasVal; }
    }
    private bool FriendTypeHasVal = false;
    public int _Level = default(int);
    /// <summary>
    /// Level, VipLvl, PlayerName and ChatContent (tags 3 to 6) are marked IsRequired = false,
    /// unlike Guid and FriendType. Their Specified properties are what show whether a sender filled
    /// them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
        get { return _Level; }
        set { _Level = value; LevelHasVal = true; }
    }
    public bool LevelSpecified
    {
        get { var xxx = Level; return LevelHasVal; }
    }
    private bool LevelHasVal = false;
    public int _VipLvl = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"VipLvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int VipLvl
    {
        get { return _VipLvl; }
        set { _VipLvl = value; VipLvlHasVal = true; }
    }
    public bool VipLvlSpecified
    {
        get { var xxx = VipLvl; return VipLvlHasVal; }
    }
    private bool VipLvlHasVal = false;
    public string _PlayerName = default(string);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"PlayerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string PlayerName
    {
        get { return _PlayerName; }
        set { _PlayerName = value; PlayerNameHasVal = true; }
    }
    public bool PlayerNameSpecified
    {
        // PlayerName counts as present only when both assigned through the property and non-null.
        get { return PlayerName != null && PlayerNameHasVal; }
    }
    private bool PlayerNameHasVal = false;
    public string _ChatContent = default(string);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ChatContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ChatContent
    {
        get { return _ChatContent; }
        set { _ChatContent = value; ChatContentHasVal = true; }
    }
    public bool ChatContentSpecified
    {
        get { return ChatContent != null && ChatContentHasVal; }
    }
    private bool ChatContentHasVal = false;
}
    
[global::MessageAttribute(337)]
[global::ProtoBuf.ProtoContract()]
public partial class GC_AddFriend
{
    public GC_AddFriend() {}
    
    /// <summary>
    /// Holds one SMDFriendUnit sub-message. GC_UpdateFriendUnit has the same single member at the
    /// same tag, so only the MessageAttribute number tells the two apart.
    /// </summary>
    public SMDFriendUnit _FriendUnit = default(SMDFriendUnit);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FriendUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SMDFriendUnit FriendUnit
    {
        get { return _FriendUnit; }
        set { _FriendUnit = value; FriendUnitHasVal = true; }
    }
    public bool FriendUnitSpecified
    {
        get { return FriendUnit != null && FriendUnitHasVal; }
    }
    private bool FriendUnitHasVal = false;
}
    
[global::MessageAttribute(338)]
[global::ProtoBuf.ProtoContract()]
public partial class CG_DelFriend
{
    public CG_DelFriend() {}
    
    /// <summary>
    /// CG_DelFriend reuses CG_AddFriend's first two members, Guid at tag 1 and FriendType at tag 2,
    /// without the optional fields.
    /// </summary>
    public long _Guid = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Guid
    {
        get { return _Guid; }
        set { _Guid = value; GuidHasVal = true; }
    }
    public bool GuidSpecified
    {
        get { var xxx = Guid; return GuidHasVal; }
    }
    private bool GuidHasVal = false;
    public int _FriendType = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FriendType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FriendType
    {
        get { return _FriendType; }
        set { _FriendType = value; FriendTypeHasVal = true; }
    }
    public bool FriendTypeSpecified
    {
        get { var xxx = FriendType; return FriendTypeHasVal; }
    }
    private bool FriendTypeHasVal = false;
}
    
[global::MessageAttribute(339)]
[global::ProtoBuf.ProtoContract()]
public partial class GC_DelFriend
{
    public GC_DelFriend() {}
    
    public long _Guid = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Guid
    {
        get { return _Guid; }
        set { _Guid = value; GuidHasVal = true; }
    }
    public bool GuidSpecified
    {
        get { var xxx = Guid; return GuidHasVal; }
    }
    private bool GuidHasVal = false;
    /// <summary>
    /// The second member is named Type here, not FriendType as in CG_DelFriend. Copying between the
    /// two classes must map the names by hand.
    /// </summary>
    public int _Type = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Type
    {
        get { return _Type; }
        set { _Type = value; TypeHasVal = true; }
    }
    public bool TypeSpecified
    {
        get { var xxx = Type; return TypeHasVal; }
    }
    private bool TypeHasVal = false;
    public string _Name = default(string);
    /// <summary>
    /// Name is optional (tag 3). NameSpecified is false whenever Name is null, even after an
    /// explicit assignment.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
        get { return _Name; }
        set { _Name = value; NameHasVal = true; }
    }
    public bool NameSpecified
    {
        get { return Name != null && NameHasVal; }
    }
    private bool NameHasVal = false;
}
    
[global::MessageAttribute(340)]
[global::ProtoBuf.ProtoContract()]
public partial class CG_SyncFriends
{
    /// <summary>
    /// CG_SyncFriends has no members, so an instance serializes to zero bytes.
    /// </summary>
    public CG_SyncFriends() {}
    
}
    
[global::MessageAttribute(341)]
[global::ProtoBuf.ProtoContract()]
public partial class GC_SyncFriends
{
    public GC_SyncFriends() {}
    
    /// <summary>
    /// Friends holds an SMDFriend, a different type from the SMDFriendUnit carried by GC_AddFriend
    /// and GC_UpdateFriendUnit. It starts null, with FriendsSpecified false.
    /// </summary>
    public SMDFriend _Friends = default(SMDFriend);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SMDFriend Friends
    {
        get { return _Friends; }
        set { _Friends = value; FriendsHasVal = true; }
    }
    public bool FriendsSpecified
    {
        get { return Friends != null && FriendsHasVal; }
    }
    private bool FriendsHasVal = false;
    /// <summary>
    /// Guid at tag 2 is a single long with its own flag. It is independent of whether Friends is
    /// set.
    /// </summary>
    public long _Guid = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Guid
    {
        get { return _Guid; }
        set { _Guid = value; GuidHasVal = true; }
    }
    public bool GuidSpecified
    {
        get { var xxx = Guid; return GuidHasVal; }
    }
    private bool GuidHasVal = false;
}
    
[global::MessageAttribute(342)]
[global::ProtoBuf.ProtoContract()]
public partial class GC_UpdateFriendUnit
{
    public GC_UpdateFriendUnit() {}
    
    public SMDFriendUnit _FriendUnit = default(SMDFriendUnit);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FriendUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SMDFriendUnit FriendUnit
    {
        get { return _FriendUnit; }
        set { _FriendUnit = value; FriendUnitHasVal = true; }
    }
    public bool FriendUnitSpecified
    {
        get { return FriendUnit != null && FriendUnitHasVal; }
    }
    private bool FriendUnitHasVal = false;
}
    
[global::MessageAttribute(343)]
[global::ProtoBuf.ProtoContract()]
public partial class CG_UpdateFriendList
{
    public CG_UpdateFriendList() {}
    
    /// <summary>
    /// Guid here is a repeated list of longs, unlike the single long Guid in CG_AddFriend and
    /// CG_DelFriend. Without IsPacked, each id is written as its own field-1 varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<long> Guid = new List<long>();
    /// <summary>
    /// The lowercase type is a required int at tag 2. It is tracked separately from the list, so it
    /// can be set while the Guid list is empty.
    /// </summary>
    public int _type = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
        get { return _type; }
        set { _type = value; typeHasVal = true; }
    }
    public bool typeSpecified
    {
        get { var xxx = type; return typeHasVal; }
    }
    private bool typeHasVal = false;
}
    
[global::MessageAttribute(344)]
[global::ProtoBuf.ProtoContract()]
public partial class GC_UpdateFriendList
{
    public GC_UpdateFriendList() {}
    
    /// <summary>
    /// FriendUnits is created empty. An empty list writes nothing for tag 1, and a reader sees the
    /// same as if the field were never sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"FriendUnits")]
    public List<SMDFriendUnit> FriendUnits = new List<SMDFriendUnit>();
    public int _type = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
        get { return _type; }
        set { _type = value; typeHasVal = true; }
    }
    public bool typeSpecified
    {
        get { var xxx = type; return typeHasVal; }
    }
    private bool typeHasVal = false;
}

}
