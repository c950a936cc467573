/*
 * Declares protobuf-net message contracts for one numbered block of messages, each tagged with a
 * MessageAttribute number running consecutively from 1199 to 1241. Names ending _Ask and _Ret
 * often sit at adjacent tags, and six classes declare no members at all. Every scalar member
 * follows one scheme: a public property whose setter stores into a public backing field and raises
 * a private HasVal flag, paired with a read-only Specified property that protobuf-net consults by
 * name to decide whether to write that member. A member counts as present only once its setter has
 * run, whether user code or the deserializer calls it. Repeated members are plain List fields
 * created empty along with the object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Shark
{
/// <summary>
/// Holds one repeated member of nested SMDFirstRechargeData messages. Because the list is created
/// with the object, a reader gets an empty list, never null, when no entries arrive.
/// </summary>
[MessageAttribute(1199)]
	[global::ProtoBuf.ProtoContract()]
public class GC_FirstRechargeData{
	[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDFirstRechargeData")]
  public List<global::Shark.SMDFirstRechargeData> FirstRechargeList = new List<global::Shark.SMDFirstRechargeData>();
}
[MessageAttribute(1200)]
	[global::ProtoBuf.ProtoContract()]
public class CG_RewardSurvey{
	/// <summary>
	/// Marked IsRequired = false, as is Type at tag 4, unlike most members in this file; whether
	/// TabId goes on the wire is decided by TabIdSpecified.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
  public int TabId
    {
      get { return _TabId; }
      // Any assignment raises TabIdHasVal, including 0. So TabId = 0 is written, while a TabId
      // that was never assigned is not. Nothing lowers the flag again. The deserializer also goes
      // through this setter, so a value read from the wire marks the member present.
      set { _TabId = value; TabIdHasVal = true; }
    }

    public bool TabIdSpecified
    {
      // For an int, the comparison with null always holds, so this returns TabIdHasVal alone. When
      // it is false, protobuf-net skips tag 1.
      get { return this.TabId != null && TabIdHasVal; }
    }

    private bool TabIdHasVal = false;
    /// <summary>
    /// Public backing field with no ProtoMember attribute. Writing it directly changes the value
    /// but leaves TabIdHasVal false, so that value stays off the wire.
    /// </summary>
    public int _TabId;
    /// <summary>
    /// AnswerId and InputStr are separate repeated fields; nothing in this class ties their lengths
    /// or their orders to each other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
  public List<int> AnswerId = new List<int>();
	[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.string")]
  public List<string> InputStr = new List<string>();
	[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
  public int Type
    {
      get { return _Type; }
      set { _Type = value; TypeHasVal = true; }
    }

    public bool TypeSpecified
    {
      get { return this.Type != null && TypeHasVal; }
    }

    private bool TypeHasVal = false;
    public int _Type;
}
/// <summary>
/// Every member of this reply is IsRequired = false, so any subset may arrive. An absent int still
/// reads as 0, so only the Specified properties tell a sent 0 from a missing value.
/// </summary>
[MessageAttribute(1201)]
	[global::ProtoBuf.ProtoContract()]
public class GC_RewardSurvey{
	[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
  public int Type
    {
      get { return _Type; }
      set { _Type = value; TypeHasVal = true; }
    }

    public bool TypeSpecified
    {
      get { return this.Type != null && TypeHasVal; }
    }

    private bool TypeHasVal = false;
    public int _Type;
	[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
  public int CcurAnswerId
    {
      get { return _CcurAnswerId; }
      set { _CcurAnswerId = value; CcurAnswerIdHasVal = true; }
    }

    public bool CcurAnswerIdSpecified
    {
      get { return this.CcurAnswerId != null && CcurAnswerIdHasVal; }
    }

    private bool CcurAnswerIdHasVal = false;
    public int _CcurAnswerId;
	/// <summary>
	/// RewardStatu follows the same scheme; its integer codes are not interpreted anywhere in this
	/// class.
	/// </summary>
	[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
  public int RewardStatu
    {
      get { return _RewardStatu; }
      set { _RewardStatu = value; RewardStatuHasVal = true; }
    }

    public bool RewardStatuSpecified
    {
      get { return this.RewardStatu != null && RewardStatuHasVal; }
    }

    private bool RewardStatuHasVal = false;
    public int _RewardStatu;
	[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
  public int AnswerNum
    {
      get { return _AnswerNum; }
      set { _AnswerNum = value; AnswerNumHasVal = true; }
    }

    public bool AnswerNumSpecified
    {
      get { return this.AnswerNum != null && AnswerNumHasVal; }
    }

    private bool AnswerNumHasVal = false;
    public int _AnswerNum;
}
/// <summary>
/// Both members are IsRequired = true and use wire tags 1 and 3; no member uses tag 2.
/// </summary>
[MessageAttribute(1202)]
	[global::ProtoBuf.ProtoContract()]
public class GC_LingGangSystemOpen{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int LingGangLevel
    {
      get { return _LingGangLevel; }
      set { _LingGangLevel = value; LingGangLevelHasVal = true; }
    }

    public bool LingGangLevelSpecified
    {
      get { return this.LingGangLevel != null && LingGangLevelHasVal; }
    }

    private bool LingGangLevelHasVal = false;
    public int _LingGangLevel;
	/// <summary>
	/// Peers match members by tag number, not by declaration order, so this member must stay at tag
	/// 3 even though it is the second one declared.
	/// </summary>
	[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
  public int LingGangStepLevel
    {
      get { return _LingGangStepLevel; }
      set { _LingGangStepLevel = value; LingGangStepLevelHasVal = true; }
    }

    public bool LingGangStepLevelSpecified
    {
      get { return this.LingGangStepLevel != null && LingGangStepLevelHasVal; }
    }

    private bool LingGangStepLevelHasVal = false;
    public int _LingGangStepLevel;
}
[MessageAttribute(1203)]
	[global::ProtoBuf.ProtoContract()]
public class GC_AddLingGangExp{
	/// <summary>
	/// Exp is a long, while step experience in GC_LingGangDecompose_Ret and
	/// GC_LingGangStepLevelUp_Ret is an int; a value above int range fits here but not in those
	/// messages.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public long Exp
    {
      get { return _Exp; }
      set { _Exp = value; ExpHasVal = true; }
    }

    public bool ExpSpecified
    {
      // As with the int members, the null test always holds for a long, so ExpSpecified equals
      // ExpHasVal.
      get { return this.Exp != null && ExpHasVal; }
    }

    private bool ExpHasVal = false;
    public long _Exp;
}
[MessageAttribute(1204)]
	[global::ProtoBuf.ProtoContract()]
public class CG_LingGangLevelUp_Ask{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int Itemid
    {
      get { return _Itemid; }
      set { _Itemid = value; ItemidHasVal = true; }
    }

    public bool ItemidSpecified
    {
      get { return this.Itemid != null && ItemidHasVal; }
    }

    private bool ItemidHasVal = false;
    public int _Itemid;
}
/// <summary>
/// Carries the level as an int and the experience as a long, matching the width of Exp in
/// GC_AddLingGangExp.
/// </summary>
[MessageAttribute(1205)]
	[global::ProtoBuf.ProtoContract()]
public class GC_LingGangLevelUp_Ret{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int LingGangLevel
    {
      get { return _LingGangLevel; }
      set { _LingGangLevel = value; LingGangLevelHasVal = true; }
    }

    public bool LingGangLevelSpecified
    {
      get { return this.LingGangLevel != null && LingGangLevelHasVal; }
    }

    private bool LingGangLevelHasVal = false;
    public int _LingGangLevel;
	[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
  public long LingGangExp
    {
      get { return _LingGangExp; }
      set { _LingGangExp = value; LingGangExpHasVal = true; }
    }

    public bool LingGangExpSpecified
    {
      get { return this.LingGangExp != null && LingGangExpHasVal; }
    }

    private bool LingGangExpHasVal = false;
    public long _LingGangExp;
}
[MessageAttribute(1206)]
	[global::ProtoBuf.ProtoContract()]
public class CG_LingGangDecompose_Ask{
	/// <summary>
	/// A repeated field of 64-bit values. An empty list writes nothing, so a request with no
	/// entries serializes to an empty body.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.long")]
  public List<long> List = new List<long>();
}
[MessageAttribute(1207)]
	[global::ProtoBuf.ProtoContract()]
public class GC_LingGangDecompose_Ret{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int LingGangStepExp
    {
      get { return _LingGangStepExp; }
      set { _LingGangStepExp = value; LingGangStepExpHasVal = true; }
    }

    public bool LingGangStepExpSpecified
    {
      get { return this.LingGangStepExp != null && LingGangStepExpHasVal; }
    }

    private bool LingGangStepExpHasVal = false;
    public int _LingGangStepExp;
}
/// <summary>
/// Declares no members, so its serialized body is empty; it carries nothing beyond its
/// MessageAttribute number.
/// </summary>
[MessageAttribute(1208)]
	[global::ProtoBuf.ProtoContract()]
public class CG_LingGangStepLevelUp_Ask{
}
[MessageAttribute(1209)]
	[global::ProtoBuf.ProtoContract()]
public class GC_LingGangStepLevelUp_Ret{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int LingGangStepLevel
    {
      get { return _LingGangStepLevel; }
      set { _LingGangStepLevel = value; LingGangStepLevelHasVal = true; }
    }

    public bool LingGangStepLevelSpecified
    {
      get { return this.LingGangStepLevel != null && LingGangStepLevelHasVal; }
    }

    private bool LingGangStepLevelHasVal = false;
    public int _LingGangStepLevel;
	/// <summary>
	/// The step experience here is an int, matching GC_LingGangDecompose_Ret rather than the long
	/// Exp of GC_AddLingGangExp.
	/// </summary>
	[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
  public int LingGangStepExp
    {
      get { return _LingGangStepExp; }
      set { _LingGangStepExp = value; LingGangStepExpHasVal = true; }
    }

    public bool LingGangStepExpSpecified
    {
      get { return this.LingGangStepExp != null && LingGangStepExpHasVal; }
    }

    private bool LingGangStepExpHasVal = false;
    public int _LingGangStepExp;
}
[MessageAttribute(1210)]
	[global::ProtoBuf.ProtoContract()]
public class CG_LingGangSkillLevelUp_Ask{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int Id
    {
      get { return _Id; }
      set { _Id = value; IdHasVal = true; }
    }

    public bool IdSpecified
    {
      get { return this.Id != null && IdHasVal; }
    }

    private bool IdHasVal = false;
    public int _Id;
}
/// <summary>
/// The first member is a nested message, so its presence check differs from the int members.
/// </summary>
[MessageAttribute(1211)]
	[global::ProtoBuf.ProtoContract()]
public class GC_LingGangSkillLevelUp_Ret{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public global::Shark.SMDLingGangSkillData SkillData
    {
      get { return _SkillData; }
      set { _SkillData = value; SkillDataHasVal = true; }
    }

    public bool SkillDataSpecified
    {
      // For a reference member, both halves of the test matter. For example, SkillData = null
      // gives HasVal true but Specified false, so nothing is written; assigning an instance gives
      // both true.
      get { return this.SkillData != null && SkillDataHasVal; }
    }
    
    private bool SkillDataHasVal = false;
    /// <summary>
    /// Starts null, so a newly built reply has no skill data until the property is assigned.
    /// </summary>
    public global::Shark.SMDLingGangSkillData _SkillData = null;
	[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
  public int Point
    {
      get { return _Point; }
      set { _Point = value; PointHasVal = true; }
    }

    public bool PointSpecified
    {
      get { return this.Point != null && PointHasVal; }
    }

    private bool PointHasVal = false;
    public int _Point;
}
[MessageAttribute(1212)]
	[global::ProtoBuf.ProtoContract()]
public class GC_AddLingGangSkillPoint{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int Point
    {
      get { return _Point; }
      set { _Point = value; PointHasVal = true; }
    }

    public bool PointSpecified
    {
      get { return this.Point != null && PointHasVal; }
    }

    private bool PointHasVal = false;
    public int _Point;
}
/// <summary>
/// Declares no members; its serialized body is empty.
/// </summary>
[MessageAttribute(1213)]
	[global::ProtoBuf.ProtoContract()]
public class CG_ReSetLingGangSkill_Ask{
}
[MessageAttribute(1214)]
	[global::ProtoBuf.ProtoContract()]
public class GC_ReSetLingGangSkill_Ret{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int UnusePoint
    {
      get { return _UnusePoint; }
      set { _UnusePoint = value; UnusePointHasVal = true; }
    }

    public bool UnusePointSpecified
    {
      get { return this.UnusePoint != null && UnusePointHasVal; }
    }

    private bool UnusePointHasVal = false;
    public int _UnusePoint;
}
[MessageAttribute(1215)]
	[global::ProtoBuf.ProtoContract()]
public class CG_LingYuanGouInfo_Ask{
}
[MessageAttribute(1216)]
	[global::ProtoBuf.ProtoContract()]
public class GC_LingYuanGouInfo_Ret{
	/// <summary>
	/// The member is named data in lower case; like the other lists, it starts empty.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDLingYuanGou")]
  public List<global::Shark.SMDLingYuanGou> data = new List<global::Shark.SMDLingYuanGou>();
}
[MessageAttribute(1217)]
	[global::ProtoBuf.ProtoContract()]
public class CG_LingYuanGouBuy_Ask{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int id
    {
      get { return _id; }
      set { _id = value; idHasVal = true; }
    }

    public bool idSpecified
    {
      // The name idSpecified is built from the member name exactly, lower-case id included.
      // Renaming one of the pair without the other breaks the link that protobuf-net relies on.
      get { return this.id != null && idHasVal; }
    }

    private bool idHasVal = false;
    public int _id;
}
[MessageAttribute(1218)]
	[global::ProtoBuf.ProtoContract()]
public class GC_LingYuanGouBuy_Ret{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int id
    {
      get { return _id; }
      set { _id = value; idHasVal = true; }
    }

    public bool idSpecified
    {
      get { return this.id != null && idHasVal; }
    }

    private bool idHasVal = false;
    public int _id;
	/// <summary>
	/// time is a long; no unit or epoch is defined in this class.
	/// </summary>
	[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
  public long time
    {
      get { return _time; }
      set { _time = value; timeHasVal = true; }
    }

    public bool timeSpecified
    {
      get { return this.time != null && timeHasVal; }
    }

    private bool timeHasVal = false;
    public long _time;
}
[MessageAttribute(1219)]
	[global::ProtoBuf.ProtoContract()]
public class CG_LingYuanGouGetReward_Ask{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int id
    {
      get { return _id; }
      set { _id = value; idHasVal = true; }
    }

    public bool idSpecified
    {
      get { return this.id != null && idHasVal; }
    }

    private bool idHasVal = false;
    public int _id;
}
[MessageAttribute(1220)]
	[global::ProtoBuf.ProtoContract()]
public class GC_LingYuanGouGetReward_Ret{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int id
    {
      get { return _id; }
      set { _id = value; idHasVal = true; }
    }

    public bool idSpecified
    {
      get { return this.id != null && idHasVal; }
    }

    private bool idHasVal = false;
    public int _id;
	/// <summary>
	/// result is a plain int; no meaning for its values is defined in this class.
	/// </summary>
	[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
  public int result
    {
      get { return _result; }
      set { _result = value; resultHasVal = true; }
    }

    public bool resultSpecified
    {
      get { return this.result != null && resultHasVal; }
    }

    private bool resultHasVal = false;
    public int _result;
}
[MessageAttribute(1221)]
	[global::ProtoBuf.ProtoContract()]
public class GC_RefreshAllBuff{
	/// <summary>
	/// Reuses the GC_Buff_Add message as the element type of a repeated field, so each entry
	/// serializes with that class's own contract.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.GC_Buff_Add")]
  public List<global::Shark.GC_Buff_Add> BuffList = new List<global::Shark.GC_Buff_Add>();
}
[MessageAttribute(1222)]
	[global::ProtoBuf.ProtoContract()]
public class CG_MondayLuckDrawReceive_Ask{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int index
    {
      get { return _index; }
      set { _index = value; indexHasVal = true; }
    }

    public bool indexSpecified
    {
      get { return this.index != null && indexHasVal; }
    }

    private bool indexHasVal = false;
    public int _index;
}
/// <summary>
/// Declares no members; its serialized body is empty.
/// </summary>
[MessageAttribute(1223)]
	[global::ProtoBuf.ProtoContract()]
public class GC_MondayLuckDrawReceive_Ret{
}
[MessageAttribute(1224)]
	[global::ProtoBuf.ProtoContract()]
public class CG_MondayLuckDrawSetReward_Ask{
	/// <summary>
	/// This request and GC_MondayLuckDrawSetReward_Ret declare the same three int members at tags 1
	/// to 3, so values can be copied member by member. Each object still tracks presence through
	/// its own flags.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int specialItemId
    {
      get { return _specialItemId; }
      set { _specialItemId = value; specialItemIdHasVal = true; }
    }

    public bool specialItemIdSpecified
    {
      get { return this.specialItemId != null && specialItemIdHasVal; }
    }

    private bool specialItemIdHasVal = false;
    public int _specialItemId;
	[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
  public int firstItemId1
    {
      get { return _firstItemId1; }
      set { _firstItemId1 = value; firstItemId1HasVal = true; }
    }

    public bool firstItemId1Specified
    {
      get { return this.firstItemId1 != null && firstItemId1HasVal; }
    }

    private bool firstItemId1HasVal = false;
    public int _firstItemId1;
	[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
  public int firstItemId2
    {
      get { return _firstItemId2; }
      set { _firstItemId2 = value; firstItemId2HasVal = true; }
    }

    public bool firstItemId2Specified
    {
      get { return this.firstItemId2 != null && firstItemId2HasVal; }
    }

    private bool firstItemId2HasVal = false;
    public int _firstItemId2;
}
[MessageAttribute(1225)]
	[global::ProtoBuf.ProtoContract()]
public class GC_MondayLuckDrawSetReward_Ret{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int specialItemId
    {
      get { return _specialItemId; }
      set { _specialItemId = value; specialItemIdHasVal = true; }
    }

    public bool specialItemIdSpecified
    {
      get { return this.specialItemId != null && specialItemIdHasVal; }
    }

    private bool specialItemIdHasVal = false;
    public int _specialItemId;
	[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
  public int firstItemId1
    {
      get { return _firstItemId1; }
      set { _firstItemId1 = value; firstItemId1HasVal = true; }
    }

    public bool firstItemId1Specified
    {
      get { return this.firstItemId1 != null && firstItemId1HasVal; }
    }

    private bool firstItemId1HasVal = false;
    public int _firstItemId1;
	[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
  public int firstItemId2
    {
      get { return _firstItemId2; }
      set { _firstItemId2 = value; firstItemId2HasVal = true; }
    }

    public bool firstItemId2Specified
    {
      get { return this.firstItemId2 != null && firstItemId2HasVal; }
    }

    private bool firstItemId2HasVal = false;
    public int _firstItemId2;
}
[MessageAttribute(1226)]
	[global::ProtoBuf.ProtoContract()]
public class CG_MondayLuckDrawRoll_Ask{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int Type
    {
      get { return _Type; }
      set { _Type = value; TypeHasVal = true; }
    }

    public bool TypeSpecified
    {
      get { return this.Type != null && TypeHasVal; }
    }

    private bool TypeHasVal = false;
    public int _Type;
}
[MessageAttribute(1227)]
	[global::ProtoBuf.ProtoContract()]
public class GC_MondayLuckDrawRoll_Ret{
	/// <summary>
	/// Seat is the only optional member in this reply. When SeatSpecified is false, Seat still
	/// reads as 0.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
  public int Seat
    {
      get { return _Seat; }
      set { _Seat = value; SeatHasVal = true; }
    }

    public bool SeatSpecified
    {
      get { return this.Seat != null && SeatHasVal; }
    }

    private bool SeatHasVal = false;
    public int _Seat;
	[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
  public int RetType
    {
      get { return _RetType; }
      set { _RetType = value; RetTypeHasVal = true; }
    }

    public bool RetTypeSpecified
    {
      get { return this.RetType != null && RetTypeHasVal; }
    }

    private bool RetTypeHasVal = false;
    public int _RetType;
	/// <summary>
	/// ItemIDList and ItemCountList are independent repeated fields. Nothing here keeps them the
	/// same length, so any pairing by index depends on the code that fills them.
	/// </summary>
	[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.int")]
  public List<int> ItemIDList = new List<int>();
	[global::ProtoBuf.ProtoMember(4, TypeName = "Shark.int")]
  public List<int> ItemCountList = new List<int>();
}
[MessageAttribute(1228)]
	[global::ProtoBuf.ProtoContract()]
public class CG_MondayLuckDrawNotice_Ask{
}
/// <summary>
/// The global and personal notice replies share the element type MondayLuckDrawNotice; they differ
/// only in member name and MessageAttribute number.
/// </summary>
[MessageAttribute(1229)]
	[global::ProtoBuf.ProtoContract()]
public class GC_MondayLuckDrawNotice_Ret{
	[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.MondayLuckDrawNotice")]
  public List<global::Shark.MondayLuckDrawNotice> GlobalList = new List<global::Shark.MondayLuckDrawNotice>();
}
[MessageAttribute(1230)]
	[global::ProtoBuf.ProtoContract()]
public class CG_PersonMondayLuckDrawNotice_Ask{
}
[MessageAttribute(1231)]
	[global::ProtoBuf.ProtoContract()]
public class GC_PersonMondayLuckDrawNotice_Ret{
	[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.MondayLuckDrawNotice")]
  public List<global::Shark.MondayLuckDrawNotice> PersonList = new List<global::Shark.MondayLuckDrawNotice>();
}
[MessageAttribute(1232)]
	[global::ProtoBuf.ProtoContract()]
public class CG_MondayLuckDrawGetItem_Ask{
	/// <summary>
	/// The same two int lists sit at tags 3 and 4 in GC_MondayLuckDrawRoll_Ret but at tags 1 and 2
	/// here, so the two messages do not share a wire layout even though their lists match.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int")]
  public List<int> ItemIDList = new List<int>();
	[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
  public List<int> ItemCountList = new List<int>();
}
[MessageAttribute(1233)]
	[global::ProtoBuf.ProtoContract()]
public class CG_LogOpenUI_Ask{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int SceneId
    {
      get { return _SceneId; }
      set { _SceneId = value; SceneIdHasVal = true; }
    }

    public bool SceneIdSpecified
    {
      get { return this.SceneId != null && SceneIdHasVal; }
    }

    private bool SceneIdHasVal = false;
    public int _SceneId;
	/// <summary>
	/// A string member is also tested for null, so a null UIName counts as absent even after the
	/// setter has raised UINameHasVal.
	/// </summary>
	[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
  public string UIName
    {
      get { return _UIName; }
      set { _UIName = value; UINameHasVal = true; }
    }

    public bool UINameSpecified
    {
      get { return this.UIName != null && UINameHasVal; }
    }

    private bool UINameHasVal = false;
    public string _UIName;
}
[MessageAttribute(1234)]
	[global::ProtoBuf.ProtoContract()]
public class CG_LogClick_Ask{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public string FullPath
    {
      get { return _FullPath; }
      set { _FullPath = value; FullPathHasVal = true; }
    }

    public bool FullPathSpecified
    {
      get { return this.FullPath != null && FullPathHasVal; }
    }

    private bool FullPathHasVal = false;
    public string _FullPath;
	/// <summary>
	/// ScreenPos is carried as a string; this class defines no format for its contents.
	/// </summary>
	[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
  public string ScreenPos
    {
      get { return _ScreenPos; }
      set { _ScreenPos = value; ScreenPosHasVal = true; }
    }

    public bool ScreenPosSpecified
    {
      get { return this.ScreenPos != null && ScreenPosHasVal; }
    }

    private bool ScreenPosHasVal = false;
    public string _ScreenPos;
}
[MessageAttribute(1235)]
	[global::ProtoBuf.ProtoContract()]
public class CG_UnLockHunJiangUnit_Ask{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int Id
    {
      get { return _Id; }
      set { _Id = value; IdHasVal = true; }
    }

    public bool IdSpecified
    {
      get { return this.Id != null && IdHasVal; }
    }

    private bool IdHasVal = false;
    public int _Id;
}
/// <summary>
/// Wraps a single nested SMDStarSoulDataUnit, which starts null. As with SkillData, it is written
/// only when the property has been assigned a non-null instance.
/// </summary>
[MessageAttribute(1236)]
	[global::ProtoBuf.ProtoContract()]
public class GC_UnLockHunJiangUnit_Ret{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public global::Shark.SMDStarSoulDataUnit StarSoulDataUnit
    {
      get { return _StarSoulDataUnit; }
      set { _StarSoulDataUnit = value; StarSoulDataUnitHasVal = true; }
    }

    public bool StarSoulDataUnitSpecified
    {
      get { return this.StarSoulDataUnit != null && StarSoulDataUnitHasVal; }
    }
    
    private bool StarSoulDataUnitHasVal = false;
    public global::Shark.SMDStarSoulDataUnit _StarSoulDataUnit = null;
}
[MessageAttribute(1237)]
	[global::ProtoBuf.ProtoContract()]
public class CG_HunJiangLevelUp_Ask{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int Id
    {
      get { return _Id; }
      set { _Id = value; IdHasVal = true; }
    }

    public bool IdSpecified
    {
      get { return this.Id != null && IdHasVal; }
    }

    private bool IdHasVal = false;
    public int _Id;
}
/// <summary>
/// Returns the Id together with its Level, both as required ints.
/// </summary>
[MessageAttribute(1238)]
	[global::ProtoBuf.ProtoContract()]
public class GC_HunJiangLevelUp_Ret{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int Id
    {
      get { return _Id; }
      set { _Id = value; IdHasVal = true; }
    }

    public bool IdSpecified
    {
      get { return this.Id != null && IdHasVal; }
    }

    private bool IdHasVal = false;
    public int _Id;
	[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
  public int Level
    {
      get { return _Level; }
      set { _Level = value; LevelHasVal = true; }
    }

    public bool LevelSpecified
    {
      get { return this.Level != null && LevelHasVal; }
    }

    private bool LevelHasVal = false;
    public int _Level;
}
[MessageAttribute(1239)]
	[global::ProtoBuf.ProtoContract()]
public class CG_HunJiangShangZhen_Ask{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int Index
    {
      get { return _Index; }
      set { _Index = value; IndexHasVal = true; }
    }

    public bool IndexSpecified
    {
      get { return this.Index != null && IndexHasVal; }
    }

    private bool IndexHasVal = false;
    public int _Index;
	[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
  public int Id
    {
      get { return _Id; }
      set { _Id = value; IdHasVal = true; }
    }

    public bool IdSpecified
    {
      get { return this.Id != null && IdHasVal; }
    }

    private bool IdHasVal = false;
    public int _Id;
}
/// <summary>
/// Index and Id are required, but ChangeIndex and ChangeId at tags 3 and 4 are optional and tracked
/// separately. A reader must check each Specified property, since either can be present without the
/// other.
/// </summary>
[MessageAttribute(1240)]
	[global::ProtoBuf.ProtoContract()]
public class GC_HunJiangShangZhen_Ret{
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int Index
    {
      get { return _Index; }
      set { _Index = value; IndexHasVal = true; }
    }

    public bool IndexSpecified
    {
      get { return this.Index != null && IndexHasVal; }
    }

    private bool IndexHasVal = false;
    public int _Index;
	[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
  public int Id
    {
      get { return _Id; }
      set { _Id = value; IdHasVal = true; }
    }

    public bool IdSpecified
    {
      get { return this.Id != null && IdHasVal; }
    }

    private bool IdHasVal = false;
    public int _Id;
	[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
  public int ChangeIndex
    {
      get { return _ChangeIndex; }
      set { _ChangeIndex = value; ChangeIndexHasVal = true; }
    }

    public bool ChangeIndexSpecified
    {
      get { return this.ChangeIndex != null && ChangeIndexHasVal; }
    }

    private bool ChangeIndexHasVal = false;
    public int _ChangeIndex;
	[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
  public int ChangeId
    {
      get { return _ChangeId; }
      set { _ChangeId = value; ChangeIdHasVal = true; }
    }

    public bool ChangeIdSpecified
    {
      get { return this.ChangeId != null && ChangeIdHasVal; }
    }

    private bool ChangeIdHasVal = false;
    public int _ChangeId;
}
[MessageAttribute(1241)]
	[global::ProtoBuf.ProtoContract()]
public class CG_UnLockHunJiangShangZhen_Ask{
	/// <summary>
	/// The single Index member of the last message in the block, tag 1241, follows the same int
	/// scheme: assigning it raises IndexHasVal and so marks it for writing.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
  public int Index
    {
      get { return _Index; }
      set { _Index = value; IndexHasVal = true; }
    }

    public bool IndexSpecified
    {
      get { return this.Index != null && IndexHasVal; }
    }

    private bool IndexHasVal = false;
    public int _Index;
}
}
