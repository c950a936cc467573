/*
 * Defines protobuf-net message contracts in the Shark namespace, one class per message, each also
 * tagged with a Message attribute carrying a ushort number from 2024 to 2042. Every scalar member
 * follows the same pattern: a public backing field, a property whose setter stores the value and
 * sets a private has-value flag, and a matching Specified property that returns that flag, which
 * protobuf-net recognises by name. Repeated members are public List fields created empty at
 * construction. Several messages nest others through lists: SMDZhuanTelvarelData holds
 * SMDZhuanTelvarelUnitData, SMDTeZhiData holds SMDTeZhiItem and SMDTeZhiStrengthenData, and
 * SMDKneadFaceFinalData holds SMDKneadFaceMeshVector and SMDKneadFaceMeshBoneWeight. The wire
 * layout is fixed by the ProtoMember tag numbers, not by the order in which members are declared.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Shark;
using System.ComponentModel;

namespace Shark
{
  /// <summary>
  /// Carries an int level plus two 64-bit amounts, all three under required tags 1 to 3. Exp and
  /// StoreExp are long here, while SMDXingHunData.Exp is int, so a value copied from this message
  /// into that one can exceed int range.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [global::Message((ushort)2024)]
  public class SMDLevelSealData
  {
    /// <summary>
    /// The empty constructor leaves every value at zero and every has-value flag false;
    /// protobuf-net by default creates instances through a parameterless constructor when
    /// deserializing.
    /// </summary>
    public SMDLevelSealData() {}
    
    /// <summary>
    /// _Level is public, so assigning it directly skips the property setter and leaves
    /// LevelSpecified false; assign through Level whenever the value must count as present.
    /// </summary>
    public int _Level;
    /// <summary>
    /// Tag 1 with TwosComplement is a plain varint. Level = 300 encodes as the two bytes 0xAC 0x02,
    /// and any negative int takes ten bytes because it is sign-extended to 64 bits first.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _Level; }
      // The setter marks the value present even when it is zero, so Level = 0 still makes
      // LevelSpecified true. Nothing in this class ever sets the flag back to false.
      set { _Level = value; LevelHasVal = true;}
    }
    /// <summary>
    /// protobuf-net treats a public bool property named after a member plus Specified as that
    /// member's presence check, so this getter ties LevelHasVal to serialization.
    /// </summary>
    public bool LevelSpecified
    {
      get { int __pb_value = Level; return LevelHasVal; }
    }
    /// <summary>
    /// Starts false, so a new instance reports Level as unset until the setter runs, either from
    /// caller code or from deserialization through the attributed property.
    /// </summary>
    private bool LevelHasVal = false;
    /// <summary>
    /// Same bypass rule as _Level: writing _Exp directly leaves ExpSpecified false.
    /// </summary>
    public long _Exp;
    /// <summary>
    /// Tag 2 holds a long as a varint. Values 0 to 127 take one byte, and each further 7 bits of
    /// magnitude adds one byte, up to ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Exp
    {
      get { return _Exp; }
      set { _Exp = value; ExpHasVal = true;}
    }
    public bool ExpSpecified
    {
      get { long __pb_value = Exp; return ExpHasVal; }
    }
    private bool ExpHasVal = false;
    public long _StoreExp;
    /// <summary>
    /// StoreExp is identified on the wire by tag 3, not by its position in the class. Renumbering
    /// the tag would stop this class from reading data written with the old number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"StoreExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long StoreExp
    {
      get { return _StoreExp; }
      set { _StoreExp = value; StoreExpHasVal = true;}
    }
    public bool StoreExpSpecified
    {
      get { long __pb_value = StoreExp; return StoreExpHasVal; }
    }
    private bool StoreExpHasVal = false;
  }
  
  /// <summary>
  /// Declaration order and tag order differ in this message: SelectId is tag 4 but is declared
  /// before XingHunUnitList, which is tag 3. protobuf-net writes members in tag order, so the wire
  /// sequence is Level, Exp, XingHunUnitList, SelectId.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [global::Message((ushort)2025)]
  public class SMDXingHunData
  {
    public SMDXingHunData() {}
    
    public int _Level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; LevelHasVal = true;}
    }
    public bool LevelSpecified
    {
      get { int __pb_value = Level; return LevelHasVal; }
    }
    private bool LevelHasVal = false;
    /// <summary>
    /// Exp is an int in this message, unlike the long Exp of SMDLevelSealData.
    /// </summary>
    public int _Exp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Exp
    {
      get { return _Exp; }
      set { _Exp = value; ExpHasVal = true;}
    }
    public bool ExpSpecified
    {
      get { int __pb_value = Exp; return ExpHasVal; }
    }
    private bool ExpHasVal = false;
    
    /// <summary>
    /// SelectId is required like Level and Exp, but nothing here checks it against the values held
    /// in XingHunUnitList.
    /// </summary>
    public int _SelectId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"SelectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SelectId
    {
      get { return _SelectId; }
      // Like every setter here, it sets the flag unconditionally, including when SelectId is given
      // the same value it already had.
      set { _SelectId = value; SelectIdHasVal = true;}
    }
    public bool SelectIdSpecified
    {
      get { int __pb_value = SelectId; return SelectIdHasVal; }
    }
    private bool SelectIdHasVal = false;
    /// <summary>
    /// A repeated int field without IsPacked, so each element is written as its own tag byte
    /// followed by its varint. The elements 1, 2, 3 take six bytes in total. The list is created
    /// empty so callers can Add without a null check, and deserializing into an instance that
    /// already holds items appends to them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"XingHunUnitList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, TypeName = "Shark.int")]
    public global::System.Collections.Generic.List<int> XingHunUnitList = new global::System.Collections.Generic.List<int>();
  
  }
  
  /// <summary>
  /// Pairs a list of per-unit records with one required point total. Nothing here relates
  /// ZhuanTelvarelPoint to the units or their levels.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [global::Message((ushort)2026)]
  public class SMDZhuanTelvarelData
  {
    public SMDZhuanTelvarelData() {}
    
    /// <summary>
    /// Each element is a nested SMDZhuanTelvarelUnitData message. The list can hold duplicate Id
    /// values, since nothing here enforces uniqueness.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"UnitList", DataFormat = global::ProtoBuf.DataFormat.Default, TypeName = "Shark.SMDZhuanTelvarelUnitData")]
    public global::System.Collections.Generic.List<Shark.SMDZhuanTelvarelUnitData> UnitList = new global::System.Collections.Generic.List<Shark.SMDZhuanTelvarelUnitData>();
  
    /// <summary>
    /// Public backing field; writing it directly leaves ZhuanTelvarelPointSpecified false, while
    /// assigning ZhuanTelvarelPoint sets it.
    /// </summary>
    public int _ZhuanTelvarelPoint;
    /// <summary>
    /// Tag 2 follows the UnitList tag 1, so on the wire every unit entry comes before the point
    /// total, whatever order callers fill them in.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ZhuanTelvarelPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ZhuanTelvarelPoint
    {
      get { return _ZhuanTelvarelPoint; }
      set { _ZhuanTelvarelPoint = value; ZhuanTelvarelPointHasVal = true;}
    }
    public bool ZhuanTelvarelPointSpecified
    {
      get { int __pb_value = ZhuanTelvarelPoint; return ZhuanTelvarelPointHasVal; }
    }
    private bool ZhuanTelvarelPointHasVal = false;
  }
  
  /// <summary>
  /// One entry of SMDZhuanTelvarelData.UnitList: an Id and a Level, both required and both
  /// varint-encoded. Inside the parent each entry is written as a length-delimited nested message.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [global::Message((ushort)2027)]
  public class SMDZhuanTelvarelUnitData
  {
    public SMDZhuanTelvarelUnitData() {}
    
    public int _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id
    {
      get { return _Id; }
      // Assigning Id marks it present even for 0, so a consumer can tell an explicit zero Id from
      // an entry whose Id was never set.
      set { _Id = value; IdHasVal = true;}
    }
    public bool IdSpecified
    {
      get { int __pb_value = Id; return IdHasVal; }
    }
    private bool IdHasVal = false;
    public int _Level;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; LevelHasVal = true;}
    }
    public bool LevelSpecified
    {
      get { int __pb_value = Level; return LevelHasVal; }
    }
    private bool LevelHasVal = false;
  }
  
  /// <summary>
  /// Holds two lists of the same item type, TeZhiBagList and TeZhiEquipList, plus per-component
  /// strengthen records and a point total. Nothing here prevents one item, by Guid, from appearing
  /// in both lists at once.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [global::Message((ushort)2028)]
  public class SMDTeZhiData
  {
    public SMDTeZhiData() {}
    
    /// <summary>
    /// Each element is written under tag 1 as a length-delimited nested SMDTeZhiItem;
    /// DataFormat.Default selects that nested-message encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"TeZhiBagList", DataFormat = global::ProtoBuf.DataFormat.Default, TypeName = "Shark.SMDTeZhiItem")]
    public global::System.Collections.Generic.List<Shark.SMDTeZhiItem> TeZhiBagList = new global::System.Collections.Generic.List<Shark.SMDTeZhiItem>();
  
    /// <summary>
    /// TeZhiEquipList uses tag 2 with the same item type, so only the tag separates bag entries
    /// from equipped entries on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"TeZhiEquipList", DataFormat = global::ProtoBuf.DataFormat.Default, TypeName = "Shark.SMDTeZhiItem")]
    public global::System.Collections.Generic.List<Shark.SMDTeZhiItem> TeZhiEquipList = new global::System.Collections.Generic.List<Shark.SMDTeZhiItem>();
  
    /// <summary>
    /// StrengthenData is a list despite its singular name, and duplicate Component values are not
    /// rejected here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"StrengthenData", DataFormat = global::ProtoBuf.DataFormat.Default, TypeName = "Shark.SMDTeZhiStrengthenData")]
    public global::System.Collections.Generic.List<Shark.SMDTeZhiStrengthenData> StrengthenData = new global::System.Collections.Generic.List<Shark.SMDTeZhiStrengthenData>();
  
    /// <summary>
    /// Declared after the three lists and numbered tag 4, so it is also written after them.
    /// </summary>
    public int _TeZhiPoint;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"TeZhiPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TeZhiPoint
    {
      get { return _TeZhiPoint; }
      set { _TeZhiPoint = value; TeZhiPointHasVal = true;}
    }
    public bool TeZhiPointSpecified
    {
      get { int __pb_value = TeZhiPoint; return TeZhiPointHasVal; }
    }
    private bool TeZhiPointHasVal = false;
  }
  
  /// <summary>
  /// A required Component key and its required Level, used as elements of
  /// SMDTeZhiData.StrengthenData.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [global::Message((ushort)2029)]
  public class SMDTeZhiStrengthenData
  {
    public SMDTeZhiStrengthenData() {}
    
    public int _Component;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Component", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Component
    {
      get { return _Component; }
      // Setting Component flags it as present; writing _Component directly does not.
      set { _Component = value; ComponentHasVal = true;}
    }
    public bool ComponentSpecified
    {
      get { int __pb_value = Component; return ComponentHasVal; }
    }
    private bool ComponentHasVal = false;
    public int _Level;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; LevelHasVal = true;}
    }
    public bool LevelSpecified
    {
      get { int __pb_value = Level; return LevelHasVal; }
    }
    private bool LevelHasVal = false;
  }
  
  /// <summary>
  /// One item record: an int Id, a 64-bit Guid and an IsBind flag, all required.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [global::Message((ushort)2030)]
  public class SMDTeZhiItem
  {
    public SMDTeZhiItem() {}
    
    public int _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id
    {
      get { return _Id; }
      set { _Id = value; IdHasVal = true;}
    }
    public bool IdSpecified
    {
      get { int __pb_value = Id; return IdHasVal; }
    }
    private bool IdHasVal = false;
    public long _Guid;
    /// <summary>
    /// Guid is a long written as a varint, so large or negative values take up to ten bytes rather
    /// than a fixed eight.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Guid
    {
      get { return _Guid; }
      set { _Guid = value; GuidHasVal = true;}
    }
    public bool GuidSpecified
    {
      get { long __pb_value = Guid; return GuidHasVal; }
    }
    private bool GuidHasVal = false;
    public bool _IsBind;
    /// <summary>
    /// IsBind is a bool with DataFormat.Default, written as a varint 0 or 1. Since the setter sets
    /// IsBindHasVal, IsBind = false still counts as specified, which differs from never having been
    /// assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"IsBind", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsBind
    {
      get { return _IsBind; }
      set { _IsBind = value; IsBindHasVal = true;}
    }
    public bool IsBindSpecified
    {
      get { bool __pb_value = IsBind; return IsBindHasVal; }
    }
    private bool IsBindHasVal = false;
  }
  
  /// <summary>
  /// A player Guid paired with an int Rank, both required. Nothing here limits Rank's range or
  /// relates it to other entries.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [global::Message((ushort)2031)]
  public class SMDChiJiRankData
  {
    public SMDChiJiRankData() {}
    
    public long _PlayerGuid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PlayerGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long PlayerGuid
    {
      get { return _PlayerGuid; }
      set { _PlayerGuid = value; PlayerGuidHasVal = true;}
    }
    public bool PlayerGuidSpecified
    {
      get { long __pb_value = PlayerGuid; return PlayerGuidHasVal; }
    }
    private bool PlayerGuidHasVal = false;
    public int _Rank;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank
    {
      get { return _Rank; }
      set { _Rank = value; RankHasVal = true;}
    }
    public bool RankSpecified
    {
      get { int __pb_value = Rank; return RankHasVal; }
    }
    private bool RankHasVal = false;
  }
  
  /// <summary>
  /// Five required int fields. Here RecordDate is tag 3 and CurCount tag 4, while SMDDropBoxRefix
  /// uses tag 2 for CurCount and tag 3 for RecordDate, so bytes of one message cannot be read as
  /// the other even though the field names match.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [global::Message((ushort)2032)]
  public class SMDLotteryGrnt
  {
    public SMDLotteryGrnt() {}
    
    public int _MutexId;
    /// <summary>
    /// MutexId is tag 1; like every int here, it is varint-encoded and takes ten bytes if negative.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MutexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MutexId
    {
      get { return _MutexId; }
      set { _MutexId = value; MutexIdHasVal = true;}
    }
    public bool MutexIdSpecified
    {
      get { int __pb_value = MutexId; return MutexIdHasVal; }
    }
    private bool MutexIdHasVal = false;
    public int _TriggerItemId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TriggerItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TriggerItemId
    {
      get { return _TriggerItemId; }
      set { _TriggerItemId = value; TriggerItemIdHasVal = true;}
    }
    public bool TriggerItemIdSpecified
    {
      get { int __pb_value = TriggerItemId; return TriggerItemIdHasVal; }
    }
    private bool TriggerItemIdHasVal = false;
    /// <summary>
    /// RecordDate is a plain int, not a date type; how a date is packed into it is decided by the
    /// code that sets it.
    /// </summary>
    public int _RecordDate;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RecordDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RecordDate
    {
      get { return _RecordDate; }
      set { _RecordDate = value; RecordDateHasVal = true;}
    }
    public bool RecordDateSpecified
    {
      get { int __pb_value = RecordDate; return RecordDateHasVal; }
    }
    private bool RecordDateHasVal = false;
    public int _CurCount;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"CurCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CurCount
    {
      get { return _CurCount; }
      set { _CurCount = value; CurCountHasVal = true;}
    }
    public bool CurCountSpecified
    {
      get { int __pb_value = CurCount; return CurCountHasVal; }
    }
    private bool CurCountHasVal = false;
    public int _DropBoxId;
    /// <summary>
    /// DropBoxId is the last field, tag 5, so it is also written last on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"DropBoxId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DropBoxId
    {
      get { return _DropBoxId; }
      set { _DropBoxId = value; DropBoxIdHasVal = true;}
    }
    public bool DropBoxIdSpecified
    {
      get { int __pb_value = DropBoxId; return DropBoxIdHasVal; }
    }
    private bool DropBoxIdHasVal = false;
  }
  
  /// <summary>
  /// Three required int fields under tags 1 to 3. The tag numbers for CurCount and RecordDate
  /// differ from those in SMDLotteryGrnt.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [global::Message((ushort)2033)]
  public class SMDDropBoxRefix
  {
    public SMDDropBoxRefix() {}
    
    public int _IdDropBox;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"IdDropBox", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int IdDropBox
    {
      get { return _IdDropBox; }
      set { _IdDropBox = value; IdDropBoxHasVal = true;}
    }
    public bool IdDropBoxSpecified
    {
      get { int __pb_value = IdDropBox; return IdDropBoxHasVal; }
    }
    private bool IdDropBoxHasVal = false;
    public int _CurCount;
    /// <summary>
    /// CurCount is tag 2 in this message; moving it to match SMDLotteryGrnt would break reading
    /// data already stored.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CurCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CurCount
    {
      get { return _CurCount; }
      set { _CurCount = value; CurCountHasVal = true;}
    }
    public bool CurCountSpecified
    {
      get { int __pb_value = CurCount; return CurCountHasVal; }
    }
    private bool CurCountHasVal = false;
    public int _RecordDate;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RecordDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RecordDate
    {
      get { return _RecordDate; }
      set { _RecordDate = value; RecordDateHasVal = true;}
    }
    public bool RecordDateSpecified
    {
      get { int __pb_value = RecordDate; return RecordDateHasVal; }
    }
    private bool RecordDateHasVal = false;
  }
  
  /// <summary>
  /// Holds only a repeated int list. An empty list writes no bytes, so an empty SMDEmotionData
  /// serializes to zero bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [global::Message((ushort)2034)]
  public class SMDEmotionData
  {
    public SMDEmotionData() {}
    
  
    /// <summary>
    /// Each entry is written separately with its own tag, since the list is not packed; duplicate
    /// values are kept and their order is preserved.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"EmotionList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, TypeName = "Shark.int")]
    public global::System.Collections.Generic.List<int> EmotionList = new global::System.Collections.Generic.List<int>();
  
  }
  
  /// <summary>
  /// The scalar fields use tags 4 to 10 and are all optional (IsRequired = false), while the three
  /// mesh lists take tags 1 to 3 and FaceParam takes tag 11. For these optional fields the
  /// Specified flag is how a receiver tells an unset id from an explicit zero.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [global::Message((ushort)2035)]
  public class SMDKneadFaceFinalData
  {
    public SMDKneadFaceFinalData() {}
    
    public int _EyeBrowId;
    /// <summary>
    /// Optional: protobuf-net consults EyeBrowIdSpecified, so an instance whose setter never ran
    /// writes nothing for tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"EyeBrowId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int EyeBrowId
    {
      get { return _EyeBrowId; }
      set { _EyeBrowId = value; EyeBrowIdHasVal = true;}
    }
    public bool EyeBrowIdSpecified
    {
      get { int __pb_value = EyeBrowId; return EyeBrowIdHasVal; }
    }
    private bool EyeBrowIdHasVal = false;
    public int _TattoId;
    /// <summary>
    /// Set TattoId only through the property; writing _TattoId directly leaves the field unsent,
    /// because TattoIdSpecified stays false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"TattoId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TattoId
    {
      get { return _TattoId; }
      set { _TattoId = value; TattoIdHasVal = true;}
    }
    public bool TattoIdSpecified
    {
      get { int __pb_value = TattoId; return TattoIdHasVal; }
    }
    private bool TattoIdHasVal = false;
    public int _PupilColor;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"PupilColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PupilColor
    {
      get { return _PupilColor; }
      set { _PupilColor = value; PupilColorHasVal = true;}
    }
    public bool PupilColorSpecified
    {
      get { int __pb_value = PupilColor; return PupilColorHasVal; }
    }
    private bool PupilColorHasVal = false;
    public int _LipId;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"LipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LipId
    {
      get { return _LipId; }
      set { _LipId = value; LipIdHasVal = true;}
    }
    public bool LipIdSpecified
    {
      get { int __pb_value = LipId; return LipIdHasVal; }
    }
    private bool LipIdHasVal = false;
    public int _HairId;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"HairId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HairId
    {
      get { return _HairId; }
      set { _HairId = value; HairIdHasVal = true;}
    }
    public bool HairIdSpecified
    {
      get { int __pb_value = HairId; return HairIdHasVal; }
    }
    private bool HairIdHasVal = false;
    public int _EyeId;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"EyeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int EyeId
    {
      get { return _EyeId; }
      set { _EyeId = value; EyeIdHasVal = true;}
    }
    public bool EyeIdSpecified
    {
      get { int __pb_value = EyeId; return EyeIdHasVal; }
    }
    private bool EyeIdHasVal = false;
    public int _FacePrefabId;
    /// <summary>
    /// FacePrefabId is tag 10, the highest scalar tag, and still needs only a single tag byte
    /// because tags up to 15 fit in one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"FacePrefabId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FacePrefabId
    {
      get { return _FacePrefabId; }
      set { _FacePrefabId = value; FacePrefabIdHasVal = true;}
    }
    public bool FacePrefabIdSpecified
    {
      get { int __pb_value = FacePrefabId; return FacePrefabIdHasVal; }
    }
    private bool FacePrefabIdHasVal = false;
    /// <summary>
    /// MeshVertices, MeshNormals and MeshBoneWeights are separate lists. Nothing here forces them
    /// to the same length, so any pairing by index is up to the code that fills them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"MeshVertices", DataFormat = global::ProtoBuf.DataFormat.Default, TypeName = "Shark.SMDKneadFaceMeshVector")]
    public global::System.Collections.Generic.List<Shark.SMDKneadFaceMeshVector> MeshVertices = new global::System.Collections.Generic.List<Shark.SMDKneadFaceMeshVector>();
  
    [global::ProtoBuf.ProtoMember(2, Name=@"MeshNormals", DataFormat = global::ProtoBuf.DataFormat.Default, TypeName = "Shark.SMDKneadFaceMeshVector")]
    public global::System.Collections.Generic.List<Shark.SMDKneadFaceMeshVector> MeshNormals = new global::System.Collections.Generic.List<Shark.SMDKneadFaceMeshVector>();
  
    /// <summary>
    /// Each bone-weight element is a nested message of four floats and four ints; with all eight
    /// fields set and small indices, one element body is 24 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"MeshBoneWeights", DataFormat = global::ProtoBuf.DataFormat.Default, TypeName = "Shark.SMDKneadFaceMeshBoneWeight")]
    public global::System.Collections.Generic.List<global::Shark.SMDKneadFaceMeshBoneWeight> MeshBoneWeights = new global::System.Collections.Generic.List<global::Shark.SMDKneadFaceMeshBoneWeight>();
  
  
    /// <summary>
    /// FaceParam, tag 11, is a repeated, unpacked int list like the others. Entries are varints, so
    /// a negative entry costs ten bytes plus its tag byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, Name=@"FaceParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, TypeName = "Shark.int")]
    public global::System.Collections.Generic.List<int> FaceParam = new global::System.Collections.Generic.List<int>();
  
  }
  
  /// <summary>
  /// Three required floats. FixedSize makes each float four bytes regardless of value, so a vector
  /// with x, y and z set takes 15 bytes: one tag byte plus four data bytes for each component.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [global::Message((ushort)2036)]
  public class SMDKneadFaceMeshVector
  {
    public SMDKneadFaceMeshVector() {}
    
    /// <summary>
    /// The lowercase member names x, y and z match the Name strings in their attributes.
    /// </summary>
    public float _x;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float x
    {
      get { return _x; }
      // Assigning x marks it present, so a vector built by setting only y and z reports xSpecified
      // false.
      set { _x = value; xHasVal = true;}
    }
    public bool xSpecified
    {
      get { float __pb_value = x; return xHasVal; }
    }
    private bool xHasVal = false;
    public float _y;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float y
    {
      get { return _y; }
      set { _y = value; yHasVal = true;}
    }
    public bool ySpecified
    {
      get { float __pb_value = y; return yHasVal; }
    }
    private bool yHasVal = false;
    public float _z;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float z
    {
      get { return _z; }
      set { _z = value; zHasVal = true;}
    }
    public bool zSpecified
    {
      get { float __pb_value = z; return zHasVal; }
    }
    private bool zHasVal = false;
  }
  
  /// <summary>
  /// Four float weights under tags 1 to 4 and four int bone indices under tags 5 to 8, all
  /// required. Nothing here checks that the weights sum to one or that the indices are
  /// non-negative.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [global::Message((ushort)2037)]
  public class SMDKneadFaceMeshBoneWeight
  {
    public SMDKneadFaceMeshBoneWeight() {}
    
    public float _Weight0;
    /// <summary>
    /// FixedSize keeps each weight at four bytes on the wire, including a weight of zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Weight0", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float Weight0
    {
      get { return _Weight0; }
      set { _Weight0 = value; Weight0HasVal = true;}
    }
    public bool Weight0Specified
    {
      get { float __pb_value = Weight0; return Weight0HasVal; }
    }
    private bool Weight0HasVal = false;
    public float _Weight1;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Weight1", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float Weight1
    {
      get { return _Weight1; }
      set { _Weight1 = value; Weight1HasVal = true;}
    }
    public bool Weight1Specified
    {
      get { float __pb_value = Weight1; return Weight1HasVal; }
    }
    private bool Weight1HasVal = false;
    public float _Weight2;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Weight2", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float Weight2
    {
      get { return _Weight2; }
      set { _Weight2 = value; Weight2HasVal = true;}
    }
    public bool Weight2Specified
    {
      get { float __pb_value = Weight2; return Weight2HasVal; }
    }
    private bool Weight2HasVal = false;
    public float _Weight3;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Weight3", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float Weight3
    {
      get { return _Weight3; }
      set { _Weight3 = value; Weight3HasVal = true;}
    }
    public bool Weight3Specified
    {
      get { float __pb_value = Weight3; return Weight3HasVal; }
    }
    private bool Weight3HasVal = false;
    /// <summary>
    /// BoneIndex0 is a varint, so small non-negative indices take one byte and a negative index
    /// takes ten.
    /// </summary>
    public int _BoneIndex0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"BoneIndex0", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BoneIndex0
    {
      get { return _BoneIndex0; }
      set { _BoneIndex0 = value; BoneIndex0HasVal = true;}
    }
    public bool BoneIndex0Specified
    {
      get { int __pb_value = BoneIndex0; return BoneIndex0HasVal; }
    }
    private bool BoneIndex0HasVal = false;
    public int _BoneIndex1;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"BoneIndex1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BoneIndex1
    {
      get { return _BoneIndex1; }
      set { _BoneIndex1 = value; BoneIndex1HasVal = true;}
    }
    public bool BoneIndex1Specified
    {
      get { int __pb_value = BoneIndex1; return BoneIndex1HasVal; }
    }
    private bool BoneIndex1HasVal = false;
    public int _BoneIndex2;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"BoneIndex2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BoneIndex2
    {
      get { return _BoneIndex2; }
      set { _BoneIndex2 = value; BoneIndex2HasVal = true;}
    }
    public bool BoneIndex2Specified
    {
      get { int __pb_value = BoneIndex2; return BoneIndex2HasVal; }
    }
    private bool BoneIndex2HasVal = false;
    public int _BoneIndex3;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"BoneIndex3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BoneIndex3
    {
      get { return _BoneIndex3; }
      set { _BoneIndex3 = value; BoneIndex3HasVal = true;}
    }
    public bool BoneIndex3Specified
    {
      get { int __pb_value = BoneIndex3; return BoneIndex3HasVal; }
    }
    private bool BoneIndex3HasVal = false;
  }
  
  /// <summary>
  /// An Id and a BuyCount, both required ints. Nothing here bounds BuyCount.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [global::Message((ushort)2038)]
  public class SMDZheKouShangDianUnit
  {
    public SMDZheKouShangDianUnit() {}
    
    public int _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id
    {
      get { return _Id; }
      set { _Id = value; IdHasVal = true;}
    }
    public bool IdSpecified
    {
      get { int __pb_value = Id; return IdHasVal; }
    }
    private bool IdHasVal = false;
    public int _BuyCount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"BuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BuyCount
    {
      get { return _BuyCount; }
      // Setting BuyCount marks it present even when the count is zero.
      set { _BuyCount = value; BuyCountHasVal = true;}
    }
    public bool BuyCountSpecified
    {
      get { int __pb_value = BuyCount; return BuyCountHasVal; }
    }
    private bool BuyCountHasVal = false;
  }
  
  /// <summary>
  /// Two optional scalars under tags 4 and 5 and three repeated lists under tags 1 to 3.
  /// CompleteFlag, OpenTime and EndTime are independent lists, and their lengths are not tied
  /// together here.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [global::Message((ushort)2039)]
  public class SMDPuzzleData
  {
    public SMDPuzzleData() {}
    
    public int _JoinRew;
    /// <summary>
    /// JoinRew is optional, so whether it is sent follows JoinRewSpecified rather than its value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"JoinRew", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int JoinRew
    {
      get { return _JoinRew; }
      set { _JoinRew = value; JoinRewHasVal = true;}
    }
    public bool JoinRewSpecified
    {
      get { int __pb_value = JoinRew; return JoinRewHasVal; }
    }
    private bool JoinRewHasVal = false;
    public int _Days;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Days
    {
      get { return _Days; }
      set { _Days = value; DaysHasVal = true;}
    }
    public bool DaysSpecified
    {
      get { int __pb_value = Days; return DaysHasVal; }
    }
    private bool DaysHasVal = false;
  
    [global::ProtoBuf.ProtoMember(1, Name=@"CompleteFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, TypeName = "Shark.int")]
    public global::System.Collections.Generic.List<int> CompleteFlag = new global::System.Collections.Generic.List<int>();
  
    /// <summary>
    /// OpenTime and EndTime hold longs, each element with its own tag and varint. Nothing here
    /// requires an EndTime entry to exceed the matching OpenTime.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"OpenTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, TypeName = "Shark.long")]
    public global::System.Collections.Generic.List<long> OpenTime = new global::System.Collections.Generic.List<long>();
  
    [global::ProtoBuf.ProtoMember(3, Name=@"EndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, TypeName = "Shark.long")]
    public global::System.Collections.Generic.List<long> EndTime = new global::System.Collections.Generic.List<long>();
  
  }
  
  /// <summary>
  /// Every scalar here is optional, so the Specified flags decide which fields a message carries.
  /// replyList and witTime keep lowercase names that match their attribute Name strings, and the
  /// wire uses tags 6 and 7, so renaming the C# members alone changes nothing on the wire.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [global::Message((ushort)2040)]
  public class SMDWitCompeteData
  {
    public SMDWitCompeteData() {}
    
    public int _ReplyTrueCount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ReplyTrueCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ReplyTrueCount
    {
      get { return _ReplyTrueCount; }
      set { _ReplyTrueCount = value; ReplyTrueCountHasVal = true;}
    }
    public bool ReplyTrueCountSpecified
    {
      get { int __pb_value = ReplyTrueCount; return ReplyTrueCountHasVal; }
    }
    private bool ReplyTrueCountHasVal = false;
    public int _ReplyFalseCount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ReplyFalseCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ReplyFalseCount
    {
      get { return _ReplyFalseCount; }
      set { _ReplyFalseCount = value; ReplyFalseCountHasVal = true;}
    }
    public bool ReplyFalseCountSpecified
    {
      get { int __pb_value = ReplyFalseCount; return ReplyFalseCountHasVal; }
    }
    private bool ReplyFalseCountHasVal = false;
    public long _OpenTime;
    /// <summary>
    /// This OpenTime is a single long, while SMDPuzzleData.OpenTime is a list of longs.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"OpenTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long OpenTime
    {
      get { return _OpenTime; }
      set { _OpenTime = value; OpenTimeHasVal = true;}
    }
    public bool OpenTimeSpecified
    {
      get { long __pb_value = OpenTime; return OpenTimeHasVal; }
    }
    private bool OpenTimeHasVal = false;
    public int _ContinuousCount;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ContinuousCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ContinuousCount
    {
      get { return _ContinuousCount; }
      set { _ContinuousCount = value; ContinuousCountHasVal = true;}
    }
    public bool ContinuousCountSpecified
    {
      get { int __pb_value = ContinuousCount; return ContinuousCountHasVal; }
    }
    private bool ContinuousCountHasVal = false;
    public int _Days;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Days
    {
      get { return _Days; }
      set { _Days = value; DaysHasVal = true;}
    }
    public bool DaysSpecified
    {
      get { int __pb_value = Days; return DaysHasVal; }
    }
    private bool DaysHasVal = false;
  
    /// <summary>
    /// replyList is a repeated, unpacked int list under tag 6, placed in tag order between the Days
    /// and witTime scalars.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"replyList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, TypeName = "Shark.int")]
    public global::System.Collections.Generic.List<int> replyList = new global::System.Collections.Generic.List<int>();
  
    public long _witTime;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"witTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long witTime
    {
      get { return _witTime; }
      set { _witTime = value; witTimeHasVal = true;}
    }
    public bool witTimeSpecified
    {
      get { long __pb_value = witTime; return witTimeHasVal; }
    }
    private bool witTimeHasVal = false;
    public int _Value;
    /// <summary>
    /// A member named Value works here because the setter's value keyword refers to the assigned
    /// value and this.Value to the property, so the line reads as _Value = value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Value
    {
      get { return _Value; }
      set { _Value = value; ValueHasVal = true;}
    }
    public bool ValueSpecified
    {
      get { int __pb_value = Value; return ValueHasVal; }
    }
    private bool ValueHasVal = false;
    public long _EndTime;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"EndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long EndTime
    {
      get { return _EndTime; }
      set { _EndTime = value; EndTimeHasVal = true;}
    }
    public bool EndTimeSpecified
    {
      get { long __pb_value = EndTime; return EndTimeHasVal; }
    }
    private bool EndTimeHasVal = false;
    public long _SumExp;
    /// <summary>
    /// SumExp is a long; like Exp in SMDLevelSealData, it can exceed int range.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"SumExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long SumExp
    {
      get { return _SumExp; }
      set { _SumExp = value; SumExpHasVal = true;}
    }
    public bool SumExpSpecified
    {
      get { long __pb_value = SumExp; return SumExpHasVal; }
    }
    private bool SumExpHasVal = false;
  }
  
  /// <summary>
  /// Mixes the optional SectionId and MovStatu with a required FirstMov bool, and RewList sits
  /// between them as tag 2.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [global::Message((ushort)2041)]
  public class SMDInheritData
  {
    public SMDInheritData() {}
    
    public int _SectionId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"SectionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SectionId
    {
      get { return _SectionId; }
      set { _SectionId = value; SectionIdHasVal = true;}
    }
    public bool SectionIdSpecified
    {
      get { int __pb_value = SectionId; return SectionIdHasVal; }
    }
    private bool SectionIdHasVal = false;
    /// <summary>
    /// RewList entries are written one tag and varint at a time; nothing here rejects duplicates.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"RewList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, TypeName = "Shark.int")]
    public global::System.Collections.Generic.List<int> RewList = new global::System.Collections.Generic.List<int>();
  
    public int _MovStatu;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"MovStatu", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MovStatu
    {
      get { return _MovStatu; }
      set { _MovStatu = value; MovStatuHasVal = true;}
    }
    public bool MovStatuSpecified
    {
      get { int __pb_value = MovStatu; return MovStatuHasVal; }
    }
    private bool MovStatuHasVal = false;
    public bool _FirstMov;
    /// <summary>
    /// FirstMov is the only required member of this message. As a bool it encodes as a tag byte
    /// followed by a single varint byte, 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"FirstMov", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool FirstMov
    {
      get { return _FirstMov; }
      set { _FirstMov = value; FirstMovHasVal = true;}
    }
    public bool FirstMovSpecified
    {
      get { bool __pb_value = FirstMov; return FirstMovHasVal; }
    }
    private bool FirstMovHasVal = false;
  }
  
  /// <summary>
  /// A SeasonId and a Rank, both required. Compared with SMDChiJiRankData, it carries a season key
  /// in place of a player Guid.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [global::Message((ushort)2042)]
  public class SMDShenDianRankData
  {
    public SMDShenDianRankData() {}
    
    public int _SeasonId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SeasonId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SeasonId
    {
      get { return _SeasonId; }
      set { _SeasonId = value; SeasonIdHasVal = true;}
    }
    public bool SeasonIdSpecified
    {
      get { int __pb_value = SeasonId; return SeasonIdHasVal; }
    }
    private bool SeasonIdHasVal = false;
    public int _Rank;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank
    {
      get { return _Rank; }
      // Assigning Rank sets RankHasVal; writing _Rank directly would leave RankSpecified false.
      set { _Rank = value; RankHasVal = true;}
    }
    public bool RankSpecified
    {
      get { int __pb_value = Rank; return RankHasVal; }
    }
    private bool RankHasVal = false;
  }
}
