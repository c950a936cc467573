/*
 * Declares protobuf-net data contracts, one class per message, each tagged through
 * MessageAttribute with a distinct ushort running from 1604 to 1640. Every scalar field follows
 * one pattern: a public backing field, a ProtoMember property whose setter stores the value and
 * raises a private HasVal flag, and a read-only XSpecified property returning that flag, matching
 * protobuf-net's Specified naming convention. Repeated fields are public List fields that start
 * out empty. The classes hold no logic and share no state. protobuf-net fills scalars through the
 * property setters on decode, so any scalar present on the wire ends up flagged as specified.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    /// <summary>
    /// Has no members, so an instance encodes to an empty protobuf body and only its type and
    /// attribute number tell it apart. CG_ResetShenShi_Ask and CG_ResetShenShiKuangMaiScenePoint
    /// have the same empty shape.
    /// </summary>
    [global::MessageAttribute((ushort)1604)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestYuanShenLevelUp
    {
    }
    [global::MessageAttribute((ushort)1605)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ShenShiLevelUp_Ask
    {
        /// <summary>
        /// The flag field starts false, so a freshly built request reports IdSpecified as false
        /// until Id is assigned through its property.
        /// </summary>
        public CG_ShenShiLevelUp_Ask() { }
        /// <summary>
        /// Writing _Id directly bypasses the setter and leaves IdSpecified false. On every class
        /// here, assign through the property whenever the flag matters.
        /// </summary>
        public int _Id;
        /// <summary>
        /// Tag 1, not the property name, is the wire key. Renaming Id changes nothing on the wire,
        /// but changing the tag breaks agreement with any peer built on the same contract.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            // The flag is only ever raised, never cleared. Setting Id back to 0 still leaves
            // IdSpecified true, which tells an explicit 0 apart from a field that was never
            // touched.
            set { _Id = value; IdHasVal = true; }
        }
        /// <summary>
        /// Has no setter, so neither callers nor the serializer can reset it. It changes only when
        /// the Id setter runs, whether called by code or by protobuf-net while decoding.
        /// </summary>
        public bool IdSpecified
        {
            get { _ = Id; return IdHasVal; }
        }
        /// <summary>
        /// Private and not marked ProtoMember, so it is never written to the wire. The flag lives
        /// on this instance only.
        /// </summary>
        bool IdHasVal = false;
    }
    [global::MessageAttribute((ushort)1606)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ResetShenShi_Ask
    {
    }
    /// <summary>
    /// Holds five required int fields tagged 1 to 5, each with its own flag. Assigning only Id and
    /// Level, for example, leaves UsedPointSpecified, ShenShiSystemIdSpecified and
    /// ShenShiSystemPointSpecified false.
    /// </summary>
    [global::MessageAttribute((ushort)1607)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ShenShiLevelUp_Ret
    {
        public GC_ShenShiLevelUp_Ret() { }
        public int _Id;
        public int _Level;
        public int _UsedPoint;
        public int _ShenShiSystemId;
        public int _ShenShiSystemPoint;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get { _ = Id; return IdHasVal; }
        }
        bool IdHasVal = false;
        /// <summary>
        /// Tags must stay unique within a class. Reusing 1 here would make Id and Level collide on
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified
        {
            get { _ = Level; return LevelHasVal; }
        }
        bool LevelHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int UsedPoint
        {
            get { return _UsedPoint; }
            set { _UsedPoint = value; UsedPointHasVal = true; }
        }
        public bool UsedPointSpecified
        {
            get { _ = UsedPoint; return UsedPointHasVal; }
        }
        bool UsedPointHasVal = false;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int ShenShiSystemId
        {
            get { return _ShenShiSystemId; }
            set { _ShenShiSystemId = value; ShenShiSystemIdHasVal = true; }
        }
        public bool ShenShiSystemIdSpecified
        {
            get { _ = ShenShiSystemId; return ShenShiSystemIdHasVal; }
        }
        bool ShenShiSystemIdHasVal = false;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int ShenShiSystemPoint
        {
            get { return _ShenShiSystemPoint; }
            set { _ShenShiSystemPoint = value; ShenShiSystemPointHasVal = true; }
        }
        public bool ShenShiSystemPointSpecified
        {
            get { _ = ShenShiSystemPoint; return ShenShiSystemPointHasVal; }
        }
        bool ShenShiSystemPointHasVal = false;
    }
    /// <summary>
    /// UsedPoint is tag 1 here but tag 3 in GC_ShenShiLevelUp_Ret. Tags are scoped to each class,
    /// so the two bodies cannot be decoded as one another.
    /// </summary>
    [global::MessageAttribute((ushort)1608)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ResetShenShi_Ret
    {
        public GC_ResetShenShi_Ret() { }
        public int _UsedPoint;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int UsedPoint
        {
            get { return _UsedPoint; }
            set { _UsedPoint = value; UsedPointHasVal = true; }
        }
        public bool UsedPointSpecified
        {
            get { _ = UsedPoint; return UsedPointHasVal; }
        }
        bool UsedPointHasVal = false;
    }
    /// <summary>
    /// Carries a required int Level under tag 1 and a 64-bit Exp under tag 2.
    /// </summary>
    [global::MessageAttribute((ushort)1609)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_YuanShenLevelUp_Ret
    {
        public GC_YuanShenLevelUp_Ret() { }
        public int _Level;
        public long _Exp;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified
        {
            get { _ = Level; return LevelHasVal; }
        }
        bool LevelHasVal = false;
        /// <summary>
        /// Exp is a long, so values past int.MaxValue (2,147,483,647) fit without wrapping. Any
        /// code copying it into an int must handle the narrowing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long Exp
        {
            get { return _Exp; }
            set { _Exp = value; ExpHasVal = true; }
        }
        public bool ExpSpecified
        {
            get { _ = Exp; return ExpHasVal; }
        }
        bool ExpHasVal = false;
    }
    /// <summary>
    /// Exp sits under tag 1 here but under tag 2 in GC_YuanShenLevelUp_Ret, so the two layouts must
    /// not be mixed when decoding.
    /// </summary>
    [global::MessageAttribute((ushort)1610)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_YuanShenGetExp
    {
        public GC_YuanShenGetExp() { }
        public long _Exp;
        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Exp
        {
            get { return _Exp; }
            set { _Exp = value; ExpHasVal = true; }
        }
        public bool ExpSpecified
        {
            get { _ = Exp; return ExpHasVal; }
        }
        bool ExpHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { _ = Type; return TypeHasVal; }
        }
        bool TypeHasVal = false;
    }
    /// <summary>
    /// Carries a single required Type under tag 1.
    /// </summary>
    [global::MessageAttribute((ushort)1611)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ChangeJob7_Ret
    {
        public GC_ChangeJob7_Ret() { }
        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { _ = Type; return TypeHasVal; }
        }
        bool TypeHasVal = false;
    }
    /// <summary>
    /// Carries the same Type under tag 1 as GC_ChangeJob7_Ret, plus an optional Id under tag 2.
    /// </summary>
    [global::MessageAttribute((ushort)1612)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ChangeJob7_Ask
    {
        public CG_ChangeJob7_Ask() { }
        public int _Type;
        public int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { _ = Type; return TypeHasVal; }
        }
        bool TypeHasVal = false;
        /// <summary>
        /// Marked not required, so a request may leave it out. In that case the setter never runs
        /// during decode, Id reads 0 and IdSpecified stays false. Test IdSpecified, not Id == 0, to
        /// tell an absent value from an explicit zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get { _ = Id; return IdHasVal; }
        }
        bool IdHasVal = false;
    }
    /// <summary>
    /// EquipGuid is required and GuidSwap optional. Both are 64-bit values.
    /// </summary>
    [global::MessageAttribute((ushort)1613)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_FavEquip_Ask
    {
        public CG_FavEquip_Ask() { }
        public long _EquipGuid;
        public long _GuidSwap;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long EquipGuid
        {
            get { return _EquipGuid; }
            set { _EquipGuid = value; EquipGuidHasVal = true; }
        }
        public bool EquipGuidSpecified
        {
            get { _ = EquipGuid; return EquipGuidHasVal; }
        }
        bool EquipGuidHasVal = false;
        /// <summary>
        /// Optional like CG_ChangeJob7_Ask.Id. If GuidSwap is missing from the wire,
        /// GuidSwapSpecified stays false and GuidSwap reads 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public long GuidSwap
        {
            get { return _GuidSwap; }
            set { _GuidSwap = value; GuidSwapHasVal = true; }
        }
        public bool GuidSwapSpecified
        {
            get { _ = GuidSwap; return GuidSwapHasVal; }
        }
        bool GuidSwapHasVal = false;
    }
    /// <summary>
    /// All three fields are required. EquipGuid and UnEquipGuid are longs, and OptResult is an int
    /// under tag 3.
    /// </summary>
    [global::MessageAttribute((ushort)1614)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_FavEquip_Ret
    {
        public GC_FavEquip_Ret() { }
        public long _EquipGuid;
        public long _UnEquipGuid;
        public int _OptResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long EquipGuid
        {
            get { return _EquipGuid; }
            set { _EquipGuid = value; EquipGuidHasVal = true; }
        }
        public bool EquipGuidSpecified
        {
            get { _ = EquipGuid; return EquipGuidHasVal; }
        }
        bool EquipGuidHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long UnEquipGuid
        {
            get { return _UnEquipGuid; }
            set { _UnEquipGuid = value; UnEquipGuidHasVal = true; }
        }
        public bool UnEquipGuidSpecified
        {
            get { _ = UnEquipGuid; return UnEquipGuidHasVal; }
        }
        bool UnEquipGuidHasVal = false;
        /// <summary>
        /// protobuf-net's default int encoding is a plain varint, so a negative OptResult costs ten
        /// bytes on the wire, while small non-negative codes take one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int OptResult
        {
            get { return _OptResult; }
            set { _OptResult = value; OptResultHasVal = true; }
        }
        public bool OptResultSpecified
        {
            get { _ = OptResult; return OptResultHasVal; }
        }
        bool OptResultHasVal = false;
    }
    /// <summary>
    /// Holds only a repeated list of 64-bit values under tag 1, with no scalar fields and no
    /// Specified flags.
    /// </summary>
    [global::MessageAttribute((ushort)1615)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_EquipFenJie_Ask
    {
        public CG_EquipFenJie_Ask()
        {
        }
        /// <summary>
        /// Initialized to an empty list, so it is never null on a new instance. An empty list
        /// writes nothing under tag 1, and decoding such a body leaves it empty. Duplicates are
        /// kept as given. protobuf-net appends decoded items to an existing list, so decode into a
        /// fresh instance.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.long")]
        public List<long> FenJieList = new List<long>();
    }
    /// <summary>
    /// Carries one required Component under tag 1.
    /// </summary>
    [global::MessageAttribute((ushort)1616)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ShenZhuangLevelUp_Ask
    {
        public CG_ShenZhuangLevelUp_Ask() { }
        public int _Component;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Component
        {
            get { return _Component; }
            set { _Component = value; ComponentHasVal = true; }
        }
        public bool ComponentSpecified
        {
            get { _ = Component; return ComponentHasVal; }
        }
        bool ComponentHasVal = false;
    }
    /// <summary>
    /// Carries Component and Level under tags 1 and 2, with independent flags.
    /// </summary>
    [global::MessageAttribute((ushort)1617)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ShenZhuangLevelUp_Ret
    {
        public GC_ShenZhuangLevelUp_Ret() { }
        public int _Component;
        public int _Level;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Component
        {
            get { return _Component; }
            set { _Component = value; ComponentHasVal = true; }
        }
        public bool ComponentSpecified
        {
            get { _ = Component; return ComponentHasVal; }
        }
        bool ComponentHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified
        {
            get { _ = Level; return LevelHasVal; }
        }
        bool LevelHasVal = false;
    }
    /// <summary>
    /// Mixes a required scalar, FormulaId under tag 1, with a repeated MaterialList under tag 2.
    /// </summary>
    [global::MessageAttribute((ushort)1618)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ShenZhuangCompound_Ask
    {
        public CG_ShenZhuangCompound_Ask()
        {
        }

        public int _FormulaId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int FormulaId
        {
            get { return _FormulaId; }
            set { _FormulaId = value; FormulaIdHasVal = true; }
        }
        public bool FormulaIdSpecified
        {
            get { _ = FormulaId; return FormulaIdHasVal; }
        }
        bool FormulaIdHasVal = false;
        /// <summary>
        /// A repeated field has no Specified flag. After decode, a missing field and an empty list
        /// look the same: both leave MaterialList with Count 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.long")]
        public List<long> MaterialList = new List<long>();
    }
    /// <summary>
    /// Carries FormulaId and a bool IsSuccess, both required.
    /// </summary>
    [global::MessageAttribute((ushort)1619)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ShenZhuangCompound_Ret
    {
        public GC_ShenZhuangCompound_Ret() { }
        public int _FormulaId;
        public bool _IsSuccess;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int FormulaId
        {
            get { return _FormulaId; }
            set { _FormulaId = value; FormulaIdHasVal = true; }
        }
        public bool FormulaIdSpecified
        {
            get { _ = FormulaId; return FormulaIdHasVal; }
        }
        bool FormulaIdHasVal = false;
        /// <summary>
        /// With IsSuccessSpecified, a reader can tell an explicit false from a value that was never
        /// set. Both read as false through IsSuccess itself.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool IsSuccess
        {
            get { return _IsSuccess; }
            set { _IsSuccess = value; IsSuccessHasVal = true; }
        }
        public bool IsSuccessSpecified
        {
            get { _ = IsSuccess; return IsSuccessHasVal; }
        }
        bool IsSuccessHasVal = false;
    }
    /// <summary>
    /// Carries one required 64-bit EquipGuid under tag 1.
    /// </summary>
    [global::MessageAttribute((ushort)1620)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ShenZhuangDecompose_Ask
    {
        public CG_ShenZhuangDecompose_Ask() { }
        public long _EquipGuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long EquipGuid
        {
            get { return _EquipGuid; }
            set { _EquipGuid = value; EquipGuidHasVal = true; }
        }
        public bool EquipGuidSpecified
        {
            get { _ = EquipGuid; return EquipGuidHasVal; }
        }
        bool EquipGuidHasVal = false;
    }
    /// <summary>
    /// Carries one required Index under tag 1.
    /// </summary>
    [global::MessageAttribute((ushort)1621)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_QuickChangeFavEquip_Ask
    {
        public CG_QuickChangeFavEquip_Ask() { }
        public int _Index;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; IndexHasVal = true; }
        }
        public bool IndexSpecified
        {
            get { _ = Index; return IndexHasVal; }
        }
        bool IndexHasVal = false;
    }
    /// <summary>
    /// Carries Index, like CG_QuickChangeFavEquip_Ask, but under a different tag.
    /// </summary>
    [global::MessageAttribute((ushort)1622)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_QuickChangeFavEquip_Ret
    {
        public GC_QuickChangeFavEquip_Ret() { }
        public int _Index;
        /// <summary>
        /// Index is keyed by tag 2 here, not 1. The peer must encode it under tag 2, or this
        /// property is never set and IndexSpecified stays false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; IndexHasVal = true; }
        }
        public bool IndexSpecified
        {
            get { _ = Index; return IndexHasVal; }
        }
        bool IndexHasVal = false;
    }
    /// <summary>
    /// Carries one required Index under tag 1.
    /// </summary>
    [global::MessageAttribute((ushort)1623)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_UnLockFavEquipPos_Ask
    {
        public CG_UnLockFavEquipPos_Ask() { }
        public int _Index;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; IndexHasVal = true; }
        }
        public bool IndexSpecified
        {
            get { _ = Index; return IndexHasVal; }
        }
        bool IndexHasVal = false;
    }
    /// <summary>
    /// Carries Index under tag 1 and a bool IsActive under tag 2. IsActiveSpecified separates an
    /// explicit false from an unset value.
    /// </summary>
    [global::MessageAttribute((ushort)1624)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_UnLockFavEquipPos_Ret
    {
        public GC_UnLockFavEquipPos_Ret() { }
        public int _Index;
        public bool _IsActive;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; IndexHasVal = true; }
        }
        public bool IndexSpecified
        {
            get { _ = Index; return IndexHasVal; }
        }
        bool IndexHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; IsActiveHasVal = true; }
        }
        public bool IsActiveSpecified
        {
            get { _ = IsActive; return IsActiveHasVal; }
        }
        bool IsActiveHasVal = false;
    }
    /// <summary>
    /// Pairs a 64-bit Guid under tag 1 with an int FormulaId under tag 2, both required.
    /// </summary>
    [global::MessageAttribute((ushort)1625)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_HongMengStepUp_Ask
    {
        public CG_HongMengStepUp_Ask() { }
        public long _Guid;
        public int _FormulaId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified
        {
            get { _ = Guid; return GuidHasVal; }
        }
        bool GuidHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int FormulaId
        {
            get { return _FormulaId; }
            set { _FormulaId = value; FormulaIdHasVal = true; }
        }
        public bool FormulaIdSpecified
        {
            get { _ = FormulaId; return FormulaIdHasVal; }
        }
        bool FormulaIdHasVal = false;
    }
    /// <summary>
    /// Has the same single-long-Guid shape as CG_ShenZhuangRingChaiJie_Ask. On the wire the two
    /// bodies are identical, so only their type and attribute number tell them apart.
    /// </summary>
    [global::MessageAttribute((ushort)1626)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_HongMengStepUpChaiJie_Ask
    {
        public CG_HongMengStepUpChaiJie_Ask() { }
        public long _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified
        {
            get { _ = Guid; return GuidHasVal; }
        }
        bool GuidHasVal = false;
    }
    /// <summary>
    /// Uses the same layout as CG_HongMengStepUpChaiJie_Ask: one required long Guid under tag 1.
    /// </summary>
    [global::MessageAttribute((ushort)1627)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ShenZhuangRingChaiJie_Ask
    {
        public CG_ShenZhuangRingChaiJie_Ask() { }
        public long _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified
        {
            get { _ = Guid; return GuidHasVal; }
        }
        bool GuidHasVal = false;
    }
    /// <summary>
    /// Combines a repeated GuidList under tag 1 with a required bool SelfMenPai under tag 2.
    /// </summary>
    [global::MessageAttribute((ushort)1628)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_EquipExchange_Ask
    {
        public CG_EquipExchange_Ask()
        {
        }
        public bool _SelfMenPai;
        /// <summary>
        /// SelfMenPai is declared before GuidList but uses tag 2. Fields are identified by tag
        /// number, not declaration order, so reordering members in the source does not change the
        /// contract.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool SelfMenPai
        {
            get { return _SelfMenPai; }
            set { _SelfMenPai = value; SelfMenPaiHasVal = true; }
        }
        public bool SelfMenPaiSpecified
        {
            get { _ = SelfMenPai; return SelfMenPaiHasVal; }
        }
        bool SelfMenPaiHasVal = false;
        /// <summary>
        /// Starts empty and is never null on a new instance. Decoding into a reused instance
        /// appends to whatever the list already holds.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.long")]
        public List<long> GuidList = new List<long>();
    }
    /// <summary>
    /// Holds only a repeated list of nested SMDEquipItem messages under tag 1.
    /// </summary>
    [global::MessageAttribute((ushort)1629)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_EquipExchange_Ret
    {
        public GC_EquipExchange_Ret()
        {
        }
        /// <summary>
        /// Each element is encoded as a nested message, so SMDEquipItem must itself be a
        /// protobuf-net contract. An empty list writes nothing, and decoding it leaves EquipList
        /// empty rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDEquipItem")]
        public List<SMDEquipItem> EquipList = new List<SMDEquipItem>();
    }
    [global::MessageAttribute((ushort)1630)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ResetShenShiKuangMaiScenePoint
    {
    }
    /// <summary>
    /// Carries Index, a 64-bit Time and WorldServerType under tags 1 to 3, all required.
    /// </summary>
    [global::MessageAttribute((ushort)1631)]
    [global::ProtoBuf.ProtoContract()]
    public class SS_RefreshShenShiTuTengTime
    {
        public SS_RefreshShenShiTuTengTime() { }
        public int _Index;
        public long _Time;
        public int _WorldServerType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; IndexHasVal = true; }
        }
        public bool IndexSpecified
        {
            get { _ = Index; return IndexHasVal; }
        }
        bool IndexHasVal = false;
        /// <summary>
        /// Time is a long, so the full 64-bit range round-trips. Nothing here checks its range or
        /// sign.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long Time
        {
            get { return _Time; }
            set { _Time = value; TimeHasVal = true; }
        }
        public bool TimeSpecified
        {
            get { _ = Time; return TimeHasVal; }
        }
        bool TimeHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int WorldServerType
        {
            get { return _WorldServerType; }
            set { _WorldServerType = value; WorldServerTypeHasVal = true; }
        }
        public bool WorldServerTypeSpecified
        {
            get { _ = WorldServerType; return WorldServerTypeHasVal; }
        }
        bool WorldServerTypeHasVal = false;
    }
    /// <summary>
    /// Index and Time use the same tags and types as in SS_RefreshShenShiTuTengTime, so those two
    /// values read the same from either layout. Only WorldServerType under tag 3 is absent here.
    /// </summary>
    [global::MessageAttribute((ushort)1632)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RefreshShenShiTuTengTime
    {
        public CG_RefreshShenShiTuTengTime() { }
        public int _Index;
        public long _Time;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; IndexHasVal = true; }
        }
        public bool IndexSpecified
        {
            get { _ = Index; return IndexHasVal; }
        }
        bool IndexHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long Time
        {
            get { return _Time; }
            set { _Time = value; TimeHasVal = true; }
        }
        public bool TimeSpecified
        {
            get { _ = Time; return TimeHasVal; }
        }
        bool TimeHasVal = false;
    }
    /// <summary>
    /// Carries three required ints: Index, Type and WorldServerType under tags 1 to 3.
    /// </summary>
    [global::MessageAttribute((ushort)1633)]
    [global::ProtoBuf.ProtoContract()]
    public class SS_RefreshShenShiBossTime
    {
        public SS_RefreshShenShiBossTime() { }
        public int _Index;
        public int _Type;
        public int _WorldServerType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; IndexHasVal = true; }
        }
        public bool IndexSpecified
        {
            get { _ = Index; return IndexHasVal; }
        }
        bool IndexHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { _ = Type; return TypeHasVal; }
        }
        bool TypeHasVal = false;
        /// <summary>
        /// WorldServerType keeps tag 3, as in SS_RefreshShenShiTuTengTime, but the two classes
        /// differ at tag 2: Type is an int here, while Time is a long there.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int WorldServerType
        {
            get { return _WorldServerType; }
            set { _WorldServerType = value; WorldServerTypeHasVal = true; }
        }
        public bool WorldServerTypeSpecified
        {
            get { _ = WorldServerType; return WorldServerTypeHasVal; }
        }
        bool WorldServerTypeHasVal = false;
    }
    /// <summary>
    /// Carries RoleBaseId and Type under tags 1 and 2, each with its own Specified flag.
    /// </summary>
    [global::MessageAttribute((ushort)1634)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_RefreshShenShiBoss
    {
        public GC_RefreshShenShiBoss() { }
        public int _RoleBaseId;
        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int RoleBaseId
        {
            get { return _RoleBaseId; }
            set { _RoleBaseId = value; RoleBaseIdHasVal = true; }
        }
        public bool RoleBaseIdSpecified
        {
            get { _ = RoleBaseId; return RoleBaseIdHasVal; }
        }
        bool RoleBaseIdHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { _ = Type; return TypeHasVal; }
        }
        bool TypeHasVal = false;
    }
    /// <summary>
    /// Carries one required EquipPoint under tag 1.
    /// </summary>
    [global::MessageAttribute((ushort)1635)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_EquipGongZhen_Ask
    {
        public CG_EquipGongZhen_Ask() { }
        public int _EquipPoint;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int EquipPoint
        {
            get { return _EquipPoint; }
            set { _EquipPoint = value; EquipPointHasVal = true; }
        }
        public bool EquipPointSpecified
        {
            get { _ = EquipPoint; return EquipPointHasVal; }
        }
        bool EquipPointHasVal = false;
    }
    /// <summary>
    /// Carries one required EquipGongZhenLevel under tag 1.
    /// </summary>
    [global::MessageAttribute((ushort)1636)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_EquipGongZhen_Ret
    {
        public GC_EquipGongZhen_Ret() { }
        public int _EquipGongZhenLevel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int EquipGongZhenLevel
        {
            get { return _EquipGongZhenLevel; }
            set { _EquipGongZhenLevel = value; EquipGongZhenLevelHasVal = true; }
        }
        public bool EquipGongZhenLevelSpecified
        {
            get { _ = EquipGongZhenLevel; return EquipGongZhenLevelHasVal; }
        }
        bool EquipGongZhenLevelHasVal = false;
    }
    /// <summary>
    /// Holds four required ints under tags 1 to 4. Its members use lower-case names, which has no
    /// effect on encoding.
    /// </summary>
    [global::MessageAttribute((ushort)1637)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_DiamondObj
    {
        public GC_DiamondObj() { }
        public int _idDamond;
        public int _level;
        public int _indexBase;
        public int _equipPoint;
        /// <summary>
        /// The property name idDamond is used exactly as spelled. Its flag and Specified property
        /// follow the same spelling, so any renaming must change all three together.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int idDamond
        {
            get { return _idDamond; }
            set { _idDamond = value; idDamondHasVal = true; }
        }
        public bool idDamondSpecified
        {
            get { _ = idDamond; return idDamondHasVal; }
        }
        bool idDamondHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int level
        {
            get { return _level; }
            set { _level = value; levelHasVal = true; }
        }
        public bool levelSpecified
        {
            get { _ = level; return levelHasVal; }
        }
        bool levelHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int indexBase
        {
            get { return _indexBase; }
            set { _indexBase = value; indexBaseHasVal = true; }
        }
        public bool indexBaseSpecified
        {
            get { _ = indexBase; return indexBaseHasVal; }
        }
        bool indexBaseHasVal = false;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int equipPoint
        {
            get { return _equipPoint; }
            set { _equipPoint = value; equipPointHasVal = true; }
        }
        public bool equipPointSpecified
        {
            get { _ = equipPoint; return equipPointHasVal; }
        }
        bool equipPointHasVal = false;
    }
    /// <summary>
    /// Carries RmbId and Result under tags 1 and 2.
    /// </summary>
    [global::MessageAttribute((ushort)1638)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_BuyDirectBuyGiftSuccess
    {
        public GC_BuyDirectBuyGiftSuccess() { }

        public int _RmbId;
        public int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int RmbId
        {
            get { return _RmbId; }
            set { _RmbId = value; RmbIdHasVal = true; }
        }
        public bool RmbIdSpecified
        {
            get { _ = RmbId; return RmbIdHasVal; }
        }
        bool RmbIdHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified
        {
            // Reads the property through this, with the same effect as the unqualified reads
            // elsewhere. The flag alone decides the result.
            get { _ = this.Result; return ResultHasVal; }
        }
        bool ResultHasVal = false;
    }

    /// <summary>
    /// Has no explicit constructor, so C# supplies a public parameterless one, which protobuf-net
    /// uses to create instances on decode. Fields and properties are interleaved, but the wire
    /// layout follows the tags: TreasureType under 1 and DrawType under 2.
    /// </summary>
    [global::MessageAttribute((ushort)1639)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_NewTreasure_Ask
    {
        public int _TreasureType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int TreasureType
        {
            get { return _TreasureType; }
            set { _TreasureType = value; TreasureTypeHasVal = true; }
        }
        public bool TreasureTypeSpecified
        {
            get { _ = TreasureType; return TreasureTypeHasVal; }
        }
        bool TreasureTypeHasVal = false;
        public int _DrawType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int DrawType
        {
            get { return _DrawType; }
            set { _DrawType = value; DrawTypeHasVal = true; }
        }
        public bool DrawTypeSpecified
        {
            get { _ = DrawType; return DrawTypeHasVal; }
        }
        bool DrawTypeHasVal = false;
    }
    /// <summary>
    /// Carries TreasureType under tag 1, two repeated int lists under tags 2 and 3, and DrawType
    /// under tag 4.
    /// </summary>
    [global::MessageAttribute((ushort)1640)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_NewTreasure_Ret
    {
        public GC_NewTreasure_Ret()
        {
        }
        public int _TreasureType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int TreasureType
        {
            get { return _TreasureType; }
            set { _TreasureType = value; TreasureTypeHasVal = true; }
        }
        public bool TreasureTypeSpecified
        {
            get { _ = TreasureType; return TreasureTypeHasVal; }
        }
        bool TreasureTypeHasVal = false;
        /// <summary>
        /// ItemIdList and ItemCountList are independent repeated fields. Nothing in this class
        /// keeps their lengths equal, so a reader that pairs them by index must check both counts
        /// first.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
        public List<int> ItemIdList = new List<int>();
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.int")]
        public List<int> ItemCountList = new List<int>();
        public int _DrawType;
        /// <summary>
        /// Tag 4 follows the two list tags. Adding a new field needs a tag unused in this class,
        /// such as 5, to stay compatible with existing peers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int DrawType
        {
            get { return _DrawType; }
            set { _DrawType = value; DrawTypeHasVal = true; }
        }
        public bool DrawTypeSpecified
        {
            get { _ = DrawType; return DrawTypeHasVal; }
        }
        bool DrawTypeHasVal = false;
    }
}
