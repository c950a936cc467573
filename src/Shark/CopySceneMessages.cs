/*
 * Defines twenty-two protobuf-net message contracts, each tagged with a distinct MessageAttribute
 * id running from 690 to 711. Every scalar member follows one pattern: a public underscore field
 * holds the value, a property of the same name wraps it and sets a private HasVal flag on each
 * write, and a public Specified property reports that flag. protobuf-net reads and writes through
 * the annotated properties, so deserializing a value also sets its flag. Two classes add repeated
 * int lists. The classes share no state and need no call order beyond filling members before
 * serialization.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Shark
{
	/// <summary>
	/// Seven members with wire tags 1 to 7. Only CsEndTime is required; the other scalars are
	/// optional, and CopySceneParam is a repeated list.
	/// </summary>
	[global::MessageAttribute (690)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_SynCsData_Ask {
		/// <summary>
		/// Writing _CsEndTime directly skips the setter, so CsEndTimeSpecified stays false. For
		/// example, _CsEndTime = 500 holds 500 with the flag unset, while CsEndTime = 500 sets both
		/// the value and the flag.
		/// </summary>
		public long _CsEndTime;
		/// <summary>
		/// The number 1 is the wire key for this member. Both ends must use the same tag, so
		/// changing it breaks reading of messages built the old way.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public long CsEndTime
		{
			get { return _CsEndTime; }
			// The flag is set on every write, including a write of the default. CsEndTime = 0
			// still makes CsEndTimeSpecified true, so "specified" means "assigned", not
			// "non-zero".
			set { _CsEndTime = value; CsEndTimeHasVal = true; }
		}
		/// <summary>
		/// The discard calls the getter, which only returns the backing field, so the result
		/// depends on the flag alone. protobuf-net pairs a Specified member to its property by
		/// name, so renaming one without the other breaks the pairing.
		/// </summary>
		public bool CsEndTimeSpecified { get { _ = CsEndTime; return CsEndTimeHasVal; } }
		/// <summary>
		/// Starts false on each new instance, and no code here sets it back to false once a write
		/// has set it.
		/// </summary>
		private bool CsEndTimeHasVal = false;
		public bool _IsLeaveCs;
		/// <summary>
		/// With IsRequired = false, this member is treated as optional, unlike the required
		/// CsEndTime at tag 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsLeaveCs
		{
			get { return _IsLeaveCs; }
			set { _IsLeaveCs = value; IsLeaveCsHasVal = true; }
		}
		public bool IsLeaveCsSpecified { get { _ = IsLeaveCs; return IsLeaveCsHasVal; } }
		private bool IsLeaveCsHasVal = false;
		/// <summary>
		/// A repeated field with no Specified flag, so its presence is just its Count. It starts as
		/// an empty list, so callers can add without a null check unless the field is reassigned;
		/// an empty list puts no entries on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, TypeName="Shark.int")]
		public List<int> CopySceneParam = new List<int>();
		public bool _IsOnlySynTime;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsOnlySynTime
		{
			get { return _IsOnlySynTime; }
			set { _IsOnlySynTime = value; IsOnlySynTimeHasVal = true; }
		}
		public bool IsOnlySynTimeSpecified { get { _ = IsOnlySynTime; return IsOnlySynTimeHasVal; } }
		private bool IsOnlySynTimeHasVal = false;
		/// <summary>
		/// Same pattern as the other members: a direct write to _CopySceneStage leaves
		/// CopySceneStageSpecified false.
		/// </summary>
		public int _CopySceneStage;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int CopySceneStage
		{
			get { return _CopySceneStage; }
			set { _CopySceneStage = value; CopySceneStageHasVal = true; }
		}
		/// <summary>
		/// Reads through this. unlike its siblings, but it behaves the same: the discard has no
		/// effect and the flag decides the result.
		/// </summary>
		public bool CopySceneStageSpecified { get { _ = this.CopySceneStage; return CopySceneStageHasVal; } }
		private bool CopySceneStageHasVal = false;
		public bool _IsOpenCountDown;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsOpenCountDown
		{
			get { return _IsOpenCountDown; }
			set { _IsOpenCountDown = value; IsOpenCountDownHasVal = true; }
		}
		public bool IsOpenCountDownSpecified { get { _ = IsOpenCountDown; return IsOpenCountDownHasVal; } }
		private bool IsOpenCountDownHasVal = false;
		/// <summary>
		/// TotalDamage is a long with the Default format, which protobuf-net writes as a plain
		/// varint for integers.
		/// </summary>
		public long _TotalDamage;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public long TotalDamage
		{
			get { return _TotalDamage; }
			set { _TotalDamage = value; TotalDamageHasVal = true; }
		}
		public bool TotalDamageSpecified { get { _ = TotalDamage; return TotalDamageHasVal; } }
		private bool TotalDamageHasVal = false;
	}
	
	/// <summary>
	/// Four required int members with tags 1 to 4. Required members are written even when they hold
	/// the default value.
	/// </summary>
	[global::MessageAttribute (691)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_LevelUpGodEnginery_Ret {
		public int _Ret;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Ret
		{
			get { return _Ret; }
			set { _Ret = value; RetHasVal = true; }
		}
		public bool RetSpecified { get { _ = Ret; return RetHasVal; } }
		private bool RetHasVal = false;
		/// <summary>
		/// Index and the Index in CG_LevelUpGodEnginery_Ask share a name, but nothing here links
		/// the two values; any matching happens where the messages are handled.
		/// </summary>
		public int _Index;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Index
		{
			get { return _Index; }
			set { _Index = value; IndexHasVal = true; }
		}
		public bool IndexSpecified { get { _ = Index; return IndexHasVal; } }
		private bool IndexHasVal = false;
		/// <summary>
		/// Exp is an int here but a long in GC_ArtifactCopySceneEnd and GC_SyncExpCSData. Copying
		/// between them needs a range check to avoid truncation.
		/// </summary>
		public int _Exp;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Exp
		{
			get { return _Exp; }
			set { _Exp = value; ExpHasVal = true; }
		}
		public bool ExpSpecified { get { _ = Exp; return ExpHasVal; } }
		private bool ExpHasVal = false;
		public int _Lvl;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Lvl
		{
			get { return _Lvl; }
			set { _Lvl = value; LvlHasVal = true; }
		}
		public bool LvlSpecified { get { _ = Lvl; return LvlHasVal; } }
		private bool LvlHasVal = false;
	}
	
	/// <summary>
	/// Two required int members. A sender that never assigns Quality still writes 0 for it, and the
	/// receiver cannot tell that apart from an assigned 0 by the value alone.
	/// </summary>
	[global::MessageAttribute (692)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_LevelUpGodEnginery_Ask {
		public int _Index;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Index
		{
			get { return _Index; }
			set { _Index = value; IndexHasVal = true; }
		}
		public bool IndexSpecified { get { _ = Index; return IndexHasVal; } }
		private bool IndexHasVal = false;
		public int _Quality;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Quality
		{
			get { return _Quality; }
			set { _Quality = value; QualityHasVal = true; }
		}
		public bool QualitySpecified { get { _ = Quality; return QualityHasVal; } }
		private bool QualityHasVal = false;
	}
	
	/// <summary>
	/// A single required member at tag 1.
	/// </summary>
	[global::MessageAttribute (693)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_RequestArtifactCopyScene {
		public int _ArtifactId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int ArtifactId
		{
			get { return _ArtifactId; }
			set { _ArtifactId = value; ArtifactIdHasVal = true; }
		}
		public bool ArtifactIdSpecified { get { _ = ArtifactId; return ArtifactIdHasVal; } }
		private bool ArtifactIdHasVal = false;
	}
	
	/// <summary>
	/// A single required member, numbered 2 rather than 1.
	/// </summary>
	[global::MessageAttribute (694)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_StartArtifactCopyScene {
		public int _ArtifactId;
		/// <summary>
		/// The tag is 2, while CG_RequestArtifactCopyScene carries ArtifactId at tag 1. Each
		/// class's own number is what must match between sender and receiver.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int ArtifactId
		{
			get { return _ArtifactId; }
			set { _ArtifactId = value; ArtifactIdHasVal = true; }
		}
		public bool ArtifactIdSpecified { get { _ = ArtifactId; return ArtifactIdHasVal; } }
		private bool ArtifactIdHasVal = false;
	}
	
	/// <summary>
	/// Every scalar member here is optional. A receiver should check the Specified flags before
	/// treating a 0 or false as sent.
	/// </summary>
	[global::MessageAttribute (695)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_ArtifactCopySceneEnd {
		/// <summary>
		/// Win is false both when it is sent as false and when it is absent; only WinSpecified
		/// tells the two cases apart.
		/// </summary>
		public bool _Win;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Win
		{
			get { return _Win; }
			set { _Win = value; WinHasVal = true; }
		}
		public bool WinSpecified { get { _ = Win; return WinHasVal; } }
		private bool WinHasVal = false;
		public int _ArtifactId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int ArtifactId
		{
			get { return _ArtifactId; }
			set { _ArtifactId = value; ArtifactIdHasVal = true; }
		}
		public bool ArtifactIdSpecified { get { _ = ArtifactId; return ArtifactIdHasVal; } }
		private bool ArtifactIdHasVal = false;
		/// <summary>
		/// Duration is an int with the Default format, so a negative value still takes ten bytes on
		/// the wire, the same as a negative long.
		/// </summary>
		public int _Duration;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Duration
		{
			get { return _Duration; }
			set { _Duration = value; DurationHasVal = true; }
		}
		public bool DurationSpecified { get { _ = Duration; return DurationHasVal; } }
		private bool DurationHasVal = false;
		public long _Exp;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public long Exp
		{
			get { return _Exp; }
			set { _Exp = value; ExpHasVal = true; }
		}
		public bool ExpSpecified { get { _ = Exp; return ExpHasVal; } }
		private bool ExpHasVal = false;
		/// <summary>
		/// ItemId and ItemCount are separate repeated members, and nothing here keeps their lengths
		/// equal or pairs their entries. A reader pairing by index must check both counts: ItemId
		/// [7, 9] with ItemCount [3] leaves index 1 with no count.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, TypeName="Shark.int")]
		public List<int> ItemId = new List<int>();
		[global::ProtoBuf.ProtoMember(6, TypeName="Shark.int")]
		public List<int> ItemCount = new List<int>();
	}

	/// <summary>
	/// Fifteen members with tags 1 to 15. Tags 1 through 10 are required and 11 through 15 are
	/// optional, so older readers can skip the optional tail.
	/// </summary>
	[global::MessageAttribute(696)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_SyncExpCSData
	{
		public int _Stage;
		[ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Stage
		{
			get { return this._Stage; }
			set { this._Stage = value; this.StageHasVal = true; }
		}
		public bool StageSpecified { get { _ = this.Stage; return this.StageHasVal; } }
		private bool StageHasVal = false;
		public int _MonsterKillNum;
		[ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int MonsterKillNum
		{
			get { return this._MonsterKillNum; }
			set { this._MonsterKillNum = value; this.MonsterKillNumHasVal = true; }
		}
		public bool MonsterKillNumSpecified { get { _ = this.MonsterKillNum; return this.MonsterKillNumHasVal; } }
		private bool MonsterKillNumHasVal = false;
		/// <summary>
		/// Exp is declared with TwosComplement, which for a long is the same plain varint that
		/// Default gives. Small positives stay short (300 takes two bytes), but any negative takes
		/// ten bytes, unlike ZigZag encoding.
		/// </summary>
		public long _Exp;
		[ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long Exp
		{
			get { return this._Exp; }
			set { this._Exp = value; this.ExpHasVal = true; }
		}
		public bool ExpSpecified { get { _ = this.Exp; return this.ExpHasVal; } }
		private bool ExpHasVal = false;
		public int _Buff;
		[ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Buff
		{
			get { return this._Buff; }
			set { this._Buff = value; this.BuffHasVal = true; }
		}
		public bool BuffSpecified { get { _ = this.Buff; return this.BuffHasVal; } }
		private bool BuffHasVal = false;
		public int _ExpPotion;
		[ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int ExpPotion
		{
			get { return this._ExpPotion; }
			set { this._ExpPotion = value; this.ExpPotionHasVal = true; }
		}
		public bool ExpPotionSpecified { get { _ = this.ExpPotion; return this.ExpPotionHasVal; } }
		private bool ExpPotionHasVal = false;
		public int _ExpTeam;
		[ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int ExpTeam
		{
			get { return this._ExpTeam; }
			set { this._ExpTeam = value; this.ExpTeamHasVal = true; }
		}
		public bool ExpTeamSpecified { get { _ = this.ExpTeam; return this.ExpTeamHasVal; } }
		private bool ExpTeamHasVal = false;
		public int _StageTime;
		[ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int StageTime
		{
			get { return this._StageTime; }
			set { this._StageTime = value; this.StageTimeHasVal = true; }
		}
		public bool StageTimeSpecified { get { _ = this.StageTime; return this.StageTimeHasVal; } }
		private bool StageTimeHasVal = false;
		/// <summary>
		/// StartTime uses Default rather than TwosComplement. For a long both encode the same
		/// varint, so the two spellings are interchangeable on the wire.
		/// </summary>
		public long _StartTime;
		[ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public long StartTime
		{
			get { return this._StartTime; }
			set { this._StartTime = value; this.StartTimeHasVal = true; }
		}
		public bool StartTimeSpecified { get { _ = this.StartTime; return this.StartTimeHasVal; } }
		private bool StartTimeHasVal = false;
		/// <summary>
		/// A required bool is written even when false, so a receiver always gets an explicit value
		/// for Start.
		/// </summary>
		public bool _Start;
		[ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Start
		{
			get { return this._Start; }
			set { this._Start = value; this.StartHasVal = true; }
		}
		public bool StartSpecified { get { _ = this.Start; return this.StartHasVal; } }
		private bool StartHasVal = false;
		/// <summary>
		/// Also a long varint, so if ExpLost is ever negative it costs ten bytes on the wire.
		/// </summary>
		public long _ExpLost;
		[ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long ExpLost
		{
			get { return this._ExpLost; }
			set { this._ExpLost = value; this.ExpLostHasVal = true; }
		}
		public bool ExpLostSpecified { get { _ = this.ExpLost; return this.ExpLostHasVal; } }
		private bool ExpLostHasVal = false;
		/// <summary>
		/// StageOneStr, StagetwoTop and StagetwoBottom are optional ints. Their Specified flags
		/// stay false unless assigned through the properties or read from the wire.
		/// </summary>
		public int _StageOneStr;
		[ProtoBuf.ProtoMember(11, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int StageOneStr
		{
			get { return this._StageOneStr; }
			set { this._StageOneStr = value; this.StageOneStrHasVal = true; }
		}
		public bool StageOneStrSpecified { get { _ = this.StageOneStr; return this.StageOneStrHasVal; } }
		private bool StageOneStrHasVal = false;
		public int _StagetwoTop;
		[ProtoBuf.ProtoMember(12, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int StagetwoTop
		{
			get { return this._StagetwoTop; }
			set { this._StagetwoTop = value; this.StagetwoTopHasVal = true; }
		}
		public bool StagetwoTopSpecified { get { _ = this.StagetwoTop; return this.StagetwoTopHasVal; } }
		private bool StagetwoTopHasVal = false;
		public int _StagetwoBottom;
		[ProtoBuf.ProtoMember(13, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int StagetwoBottom
		{
			get { return this._StagetwoBottom; }
			set { this._StagetwoBottom = value; this.StagetwoBottomHasVal = true; }
		}
		public bool StagetwoBottomSpecified { get { _ = this.StagetwoBottom; return this.StagetwoBottomHasVal; } }
		private bool StagetwoBottomHasVal = false;
		/// <summary>
		/// YuanShenExp and YuanShenExpPotion are optional longs at tags 14 and 15. Readers must
		/// check their Specified flags before using them.
		/// </summary>
		public long _YuanShenExp;
		[ProtoBuf.ProtoMember(14, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long YuanShenExp
		{
			get { return this._YuanShenExp; }
			set { this._YuanShenExp = value; this.YuanShenExpHasVal = true; }
		}
		public bool YuanShenExpSpecified { get { _ = this.YuanShenExp; return this.YuanShenExpHasVal; } }
		private bool YuanShenExpHasVal = false;
		public long _YuanShenExpPotion;
		[ProtoBuf.ProtoMember(15, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long YuanShenExpPotion
		{
			get { return this._YuanShenExpPotion; }
			set { this._YuanShenExpPotion = value; this.YuanShenExpPotionHasVal = true; }
		}
		public bool YuanShenExpPotionSpecified { get { _ = this.YuanShenExpPotion; return this.YuanShenExpPotionHasVal; } }
		private bool YuanShenExpPotionHasVal = false;
	}
	
	/// <summary>
	/// A single required Type member at tag 1.
	/// </summary>
	[global::MessageAttribute(697)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_ExpEncourage_Ask
	{
		public int _Type;
		[ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Type
		{
			get { return this._Type; }
			set { this._Type = value; this.TypeHasVal = true; }
		}
		public bool TypeSpecified { get { _ = this.Type; return this.TypeHasVal; } }
		private bool TypeHasVal = false;
	}
	
	/// <summary>
	/// Result and Type are required. Type has the same name as the Type in CG_ExpEncourage_Ask, but
	/// nothing in these classes ties the two together.
	/// </summary>
	[global::MessageAttribute(698)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_ExpEncourage_Ret
	{
		public int _Result;
		[ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Result
		{
			get { return this._Result; }
			set { this._Result = value; this.ResultHasVal = true; }
		}
		public bool ResultSpecified { get { _ = this.Result; return this.ResultHasVal; } }
		private bool ResultHasVal = false;
		public int _Type;
		[ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Type
		{
			get { return this._Type; }
			set { this._Type = value; this.TypeHasVal = true; }
		}
		public bool TypeSpecified { get { _ = this.Type; return this.TypeHasVal; } }
		private bool TypeHasVal = false;
	}
	
	/// <summary>
	/// ItemGuid is a long with TwosComplement, so a negative value takes ten bytes. Type is a
	/// required int at tag 2.
	/// </summary>
	[global::MessageAttribute(699)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_ExpPotion_Ask
	{
		public long _ItemGuid;
		[ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long ItemGuid
		{
			get { return this._ItemGuid; }
			set { this._ItemGuid = value; this.ItemGuidHasVal = true; }
		}
		public bool ItemGuidSpecified { get { _ = this.ItemGuid; return this.ItemGuidHasVal; } }
		private bool ItemGuidHasVal = false;
		public int _Type;
		[ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Type
		{
			get { return this._Type; }
			set { this._Type = value; this.TypeHasVal = true; }
		}
		public bool TypeSpecified { get { _ = this.Type; return this.TypeHasVal; } }
		private bool TypeHasVal = false;
	}

	/// <summary>
	/// ExpPotion is an int while YuanShenExpPotion is a long. All three members are required, so
	/// each is written even at 0.
	/// </summary>
	[global::MessageAttribute(700)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_ExpPotion_Ret
	{
		public int _Result;
		[ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Result
		{
			get { return this._Result; }
			set { this._Result = value; this.ResultHasVal = true; }
		}
		public bool ResultSpecified { get { _ = this.Result; return this.ResultHasVal; } }
		private bool ResultHasVal = false;
		public int _ExpPotion;
		[ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int ExpPotion
		{
			get { return this._ExpPotion; }
			set { this._ExpPotion = value; this.ExpPotionHasVal = true; }
		}
		public bool ExpPotionSpecified { get { _ = this.ExpPotion; return this.ExpPotionHasVal; } }
		private bool ExpPotionHasVal = false;
		public long _YuanShenExpPotion;
		[ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long YuanShenExpPotion
		{
			get { return this._YuanShenExpPotion; }
			set { this._YuanShenExpPotion = value; this.YuanShenExpPotionHasVal = true; }
		}
		public bool YuanShenExpPotionSpecified { get { _ = this.YuanShenExpPotion; return this.YuanShenExpPotionHasVal; } }
		private bool YuanShenExpPotionHasVal = false;
	}
	
	/// <summary>
	/// Same shape as CG_ExpPotion_Ask: a required long ItemGuid at tag 1 and a required int Type at
	/// tag 2.
	/// </summary>
	[global::MessageAttribute(701)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_ExpShouHu_Ask
	{
		public long _ItemGuid;
		[ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long ItemGuid
		{
			get { return this._ItemGuid; }
			set { this._ItemGuid = value; this.ItemGuidHasVal = true; }
		}
		public bool ItemGuidSpecified { get { _ = this.ItemGuid; return this.ItemGuidHasVal; } }
		private bool ItemGuidHasVal = false;
		public int _Type;
		[ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Type
		{
			get { return this._Type; }
			set { this._Type = value; this.TypeHasVal = true; }
		}
		public bool TypeSpecified { get { _ = this.Type; return this.TypeHasVal; } }
		private bool TypeHasVal = false;
	}

	/// <summary>
	/// Same shape as GC_ExpEncourage_Ret: a required Result at tag 1 and Type at tag 2.
	/// </summary>
	[global::MessageAttribute(702)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_ExpShouHu_Ret
	{
		public int _Result;
		[ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Result
		{
			get { return this._Result; }
			set { this._Result = value; this.ResultHasVal = true; }
		}
		public bool ResultSpecified { get { _ = this.Result; return this.ResultHasVal; } }
		private bool ResultHasVal = false;
		public int _Type;
		[ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Type
		{
			get { return this._Type; }
			set { this._Type = value; this.TypeHasVal = true; }
		}
		public bool TypeSpecified { get { _ = this.Type; return this.TypeHasVal; } }
		private bool TypeHasVal = false;
	}

	/// <summary>
	/// Type and Op are required, while CurRecord, BestRecord and YuanShenExp are optional longs.
	/// </summary>
	[global::MessageAttribute(703)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_ExpCSUI
	{
		public int _Type;
		[ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Type
		{
			get { return this._Type; }
			set { this._Type = value; this.TypeHasVal = true; }
		}
		/// <summary>
		/// Returns the flag without a discard read. It gives the same result as the discard form
		/// used in other classes.
		/// </summary>
		public bool TypeSpecified { get { return TypeHasVal; } }
		private bool TypeHasVal = false;
		public bool _Op;
		[ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Op
		{
			get { return this._Op; }
			set { this._Op = value; this.OpHasVal = true; }
		}
		public bool OpSpecified { get { return OpHasVal; } }
		private bool OpHasVal = false;
		/// <summary>
		/// CurRecord and BestRecord are optional, so a receiver should check CurRecordSpecified and
		/// BestRecordSpecified before comparing them.
		/// </summary>
		public long _CurRecord;
		[ProtoBuf.ProtoMember(3, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long CurRecord
		{
			get { return this._CurRecord;}
			set { this._CurRecord = value; this.CurRecordHasVal = true; }
		}
		public bool CurRecordSpecified { get { return CurRecordHasVal; } }
		private bool CurRecordHasVal = false;
		public long _BestRecord;
		[ProtoBuf.ProtoMember(4, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long BestRecord
		{
			get { return this._BestRecord; }
			set { this._BestRecord = value; this.BestRecordHasVal = true; }
		}
		public bool BestRecordSpecified { get { return BestRecordHasVal; } }
		private bool BestRecordHasVal = false;
		public long _YuanShenExp;
		[ProtoBuf.ProtoMember(5, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long YuanShenExp
		{
			get { return this._YuanShenExp; }
			set { this._YuanShenExp = value; this.YuanShenExpHasVal = true; }
		}
		public bool YuanShenExpSpecified { get { _ = this.YuanShenExp; return this.YuanShenExpHasVal; } }
		private bool YuanShenExpHasVal = false;
	}

	/// <summary>
	/// Seven required members. All six ints use Default and Exp uses TwosComplement, so every
	/// member is a plain varint on the wire.
	/// </summary>
	[global::MessageAttribute(704)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_SyncBrawlCSData
	{
		public int _PlayerKillScore;
		[ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int PlayerKillScore
		{
			get { return this._PlayerKillScore; }
			set { this._PlayerKillScore = value; this.PlayerKillScoreHasVal = true; }
		}
		public bool PlayerKillScoreSpecified { get { _ = this.PlayerKillScore; return this.PlayerKillScoreHasVal; } }
		private bool PlayerKillScoreHasVal = false;
		/// <summary>
		/// The Specified property and the HasVal flag are spelled with the same MosnterKillScore
		/// stem as the property. A rename must change all three, or protobuf-net will no longer
		/// find the Specified partner.
		/// </summary>
		public int _MosnterKillScore;
		[ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int MosnterKillScore
		{
			get { return this._MosnterKillScore; }
			set { this._MosnterKillScore = value; this.MosnterKillScoreHasVal = true; }
		}
		public bool MosnterKillScoreSpecified { get { _ = this.MosnterKillScore; return this.MosnterKillScoreHasVal; } }
		private bool MosnterKillScoreHasVal = false;
		public int _CurStage;
		[ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int CurStage
		{
			get { return this._CurStage; }
			set { this._CurStage = value; this.CurStageHasVal = true; }
		}
		public bool CurStageSpecified { get { _ = this.CurStage; return this.CurStageHasVal; } }
		private bool CurStageHasVal = false;
		public int _TotalStage;
		[ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int TotalStage
		{
			get { return this._TotalStage; }
			set { this._TotalStage = value; this.TotalStageHasVal = true; }
		}
		public bool TotalStageSpecified { get { _ = this.TotalStage; return this.TotalStageHasVal; } }
		private bool TotalStageHasVal = false;
		/// <summary>
		/// CurScore and TotalScore are independent ints; no code here keeps CurScore at or below
		/// TotalScore.
		/// </summary>
		public int _CurScore;
		[ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int CurScore
		{
			get { return this._CurScore; }
			set { this._CurScore = value; this.CurScoreHasVal = true; }
		}
		public bool CurScoreSpecified { get { _ = this.CurScore; return this.CurScoreHasVal; } }
		private bool CurScoreHasVal = false;
		public int _TotalScore;
		[ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int TotalScore
		{
			get { return this._TotalScore; }
			set { this._TotalScore = value; this.TotalScoreHasVal = true; }
		}
		public bool TotalScoreSpecified { get { _ = this.TotalScore; return this.TotalScoreHasVal; } }
		private bool TotalScoreHasVal = false;
		public long _Exp;
		[ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long Exp
		{
			get { return this._Exp; }
			set { this._Exp = value; this.ExpHasVal = true; }
		}
		public bool ExpSpecified { get { _ = this.Exp; return this.ExpHasVal; } }
		private bool ExpHasVal = false;
	}

	/// <summary>
	/// Op is required and LeaveTime is an optional long, so LeaveTime is only meaningful when
	/// LeaveTimeSpecified is true.
	/// </summary>
	[global::MessageAttribute(705)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_BrawlCSUI
	{
		public bool _Op;
		[ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Op
		{
			get { return this._Op; }
			set { this._Op = value; this.OpHasVal = true; }
		}
		public bool OpSpecified { get { return OpHasVal; } }
		private bool OpHasVal = false;
		public long _LeaveTime;
		[ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long LeaveTime
		{
			get { return this._LeaveTime; }
			set { this._LeaveTime = value; this.LeaveTimeHasVal = true; }
		}
		public bool LeaveTimeSpecified { get { return LeaveTimeHasVal; } }
		private bool LeaveTimeHasVal = false;
	}

	/// <summary>
	/// A single required int Param1. Like GC_BrawlCSUI, its Specified property returns the flag
	/// without a discard read.
	/// </summary>
	[global::MessageAttribute(706)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_EnterBrawlCS
	{
		public int _Param1;
		[ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Param1
		{
			get { return this._Param1; }
			set { this._Param1 = value; this.Param1HasVal = true; }
		}
		public bool Param1Specified { get { return Param1HasVal; } }
		private bool Param1HasVal = false;
	}

	/// <summary>
	/// A single required Result at tag 1, so a reply always carries a value even when it is 0.
	/// </summary>
	[global::MessageAttribute(707)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_EnterBrawlCS_Ret
	{
		public int _Result;
		[ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Result
		{
			get { return this._Result; }
			set { this._Result = value; this.ResultHasVal = true; }
		}
		public bool ResultSpecified { get { _ = this.Result; return this.ResultHasVal; } }
		private bool ResultHasVal = false;
	}

	/// <summary>
	/// Same shape as CG_EnterBrawlCS: one required int Param1 at tag 1.
	/// </summary>
	[global::MessageAttribute(708)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_GetBrawlReward
	{
		public int _Param1;
		[ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Param1
		{
			get { return this._Param1; }
			set { this._Param1 = value; this.Param1HasVal = true; }
		}
		public bool Param1Specified { get { return Param1HasVal; } }
		private bool Param1HasVal = false;
	}

	/// <summary>
	/// Same shape as GC_EnterBrawlCS_Ret: one required Result at tag 1.
	/// </summary>
	[global::MessageAttribute(709)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_GetBrawlReward_Ret
	{
		public int _Result;
		[ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Result
		{
			get { return this._Result; }
			set { this._Result = value; this.ResultHasVal = true; }
		}
		public bool ResultSpecified { get { _ = this.Result; return this.ResultHasVal; } }
		private bool ResultHasVal = false;
	}

	/// <summary>
	/// Type is a required int and GuaJiSet is a required bool, so both go on the wire even as 0 and
	/// false.
	/// </summary>
	[global::MessageAttribute(710)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_GuaJiSet_Ask
	{
		public int _Type;
		[ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Type
		{
			get { return this._Type; }
			set { this._Type = value; this.TypeHasVal = true; }
		}
		public bool TypeSpecified { get { _ = this.Type; return this.TypeHasVal; } }
		private bool TypeHasVal = false;
		public bool _GuaJiSet;
		[ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool GuaJiSet
		{
			get { return this._GuaJiSet; }
			set { this._GuaJiSet = value; this.GuaJiSetHasVal = true; }
		}
		public bool GuaJiSetSpecified { get { _ = this.GuaJiSet; return this.GuaJiSetHasVal; } }
		private bool GuaJiSetHasVal = false;
	}

	/// <summary>
	/// The reply carries GuajiSetValue as an int, while the request sends GuaJiSet as a bool.
	/// Nothing here defines how one maps to the other.
	/// </summary>
	[global::MessageAttribute(711)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_GuaJiSet_Ret
	{
		public int _Type;
		[ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Type
		{
			get { return this._Type; }
			set { this._Type = value; this.TypeHasVal = true; }
		}
		public bool TypeSpecified { get { _ = this.Type; return this.TypeHasVal; } }
		private bool TypeHasVal = false;
		/// <summary>
		/// Like every member here, a write to _GuajiSetValue that bypasses the property leaves
		/// GuajiSetValueSpecified false.
		/// </summary>
		public int _GuajiSetValue;
		[ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int GuajiSetValue
		{
			get { return this._GuajiSetValue; }
			set { this._GuajiSetValue = value; this.GuajiSetValueHasVal = true; }
		}
		public bool GuajiSetValueSpecified { get { _ = this.GuajiSetValue; return this.GuajiSetValueHasVal; } }
		private bool GuajiSetValueHasVal = false;
	}
}
