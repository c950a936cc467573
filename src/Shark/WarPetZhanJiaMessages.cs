/*
 * Declares protobuf-net message contracts numbered 1436 to 1469, one class per Message number, for
 * members whose names refer to ZhanJia, ShenWang equipment and WarPet; many CG_ classes are
 * followed by a GC_ class with the same suffix. Every scalar or nested-object member has the same
 * shape: a public backing field, a ProtoMember property whose setter also raises a private HasVal
 * flag, and a read-only Specified property that protobuf-net checks before writing that member.
 * Because the flag, not the value, decides presence, a member set to 0 or false is still sent,
 * while a member never assigned is left off the wire and reads back as its default. Repeated
 * members are plain List fields that start empty and write nothing while empty. The classes hold
 * no logic, so sender and receiver must agree on the Message numbers and field numbers.
 */
using ProtoBuf;

namespace Shark
{

	/// <summary>
	/// Message number 1436 carries two independently optional scalars, SeasonId and Guid; an
	/// instance with neither assigned serializes to zero bytes.
	/// </summary>
	[Message(1436)]
	[ProtoContract]
	public class GC_FallOffShenWangEquip
	{
	    /// <summary>
	    /// Writing this public field directly stores the value but leaves SeasonIdHasVal false, so
	    /// SeasonIdSpecified stays false and the value is not sent; assign through the SeasonId
	    /// property when the value must reach the wire.
	    /// </summary>
	    public int _SeasonId;
        /// <summary>
        /// The ProtoMember attribute sits on the property, so protobuf-net reads and writes through
        /// these accessors; when field 1 arrives, the setter runs and marks the member present on
        /// the receiving side as well.
        /// </summary>
        [ProtoMember(1, IsRequired = false)]
	    public int SeasonId
	    {
	        get { return _SeasonId; }
            set
	        {
	            _SeasonId = value;
	            SeasonIdHasVal = true;
	        }
	    }
	    /// <summary>
	    /// protobuf-net treats a read-only bool named after the member plus Specified as that
	    /// member's presence test. Example: new GC_FallOffShenWangEquip { SeasonId = 0 } returns
	    /// true here and writes field 1 with value 0, while an untouched instance returns false and
	    /// writes nothing for it.
	    /// </summary>
	    public bool SeasonIdSpecified
	    {
	        get
	        {
	            var val = SeasonId;
	            return SeasonIdHasVal;
	        }
	    }
	    /// <summary>
	    /// Field 2 is a 64-bit integer encoded as a plain varint, so a negative Guid, if one is
	    /// set, takes ten bytes on the wire.
	    /// </summary>
	    public long _Guid;
        [ProtoMember(2, IsRequired = false)]
	    public long Guid
	    {
	        get { return _Guid; }
            set
	        {
	            _Guid = value;
	            GuidHasVal = true;
	        }
	    }
	    public bool GuidSpecified
	    {
	        get
	        {
	            var val = Guid;
	            return GuidHasVal;
	        }
	    }
		
		/// <summary>
		/// Both flags start false and are raised only by the property setters; nothing in the class
		/// lowers them again, so once assigned a member stays present even if later set back to 0.
		/// </summary>
		private bool SeasonIdHasVal = false;
		private bool GuidHasVal = false;
}
	/// <summary>
	/// Its only member is a repeated field, so the message carries one field-1 entry per list
	/// element, and an empty list produces an empty message.
	/// </summary>
	[Message(1437)]
	[ProtoContract]
	public class CG_DecomposeShenWangEquip
	{
	    /// <summary>
	    /// TwosComplement keeps plain varint encoding without zigzag, so small positive ids stay
	    /// short and any negative id costs ten bytes. No IsPacked is given, so each element goes
	    /// under its own field-1 tag; the list starts empty so callers can Add without creating it.
	    /// </summary>
	    [ProtoMember(1, DataFormat = DataFormat.TwosComplement,TypeName ="Shark.long")]
	    public global::System.Collections.Generic.List<long> DecomposeList = new System.Collections.Generic.List<long>();
		
}
	[Message(1438)]
	[ProtoContract]
	public class GC_DecomposeShenWangEquip
	{
	    /// <summary>
	    /// The reply reuses field 1 for the list and adds the two integral totals as fields 2 and
	    /// 3; the list has no presence flag, so an empty list and an omitted one look the same to
	    /// the receiver.
	    /// </summary>
	    [ProtoMember(1, DataFormat = DataFormat.TwosComplement,TypeName ="Shark.long")]
	    public global::System.Collections.Generic.List<long> DecomposeList = new System.Collections.Generic.List<long>();
	    /// <summary>
	    /// Written only when assigned through CurrIntegral, so a receiver can tell a reported total
	    /// of 0 from one that was never sent by checking CurrIntegralSpecified.
	    /// </summary>
	    public long _CurrIntegral;
        [ProtoMember(2, IsRequired = false)]
	    public long CurrIntegral
	    {
	        get { return _CurrIntegral; }
            set
	        {
	            _CurrIntegral = value;
	            CurrIntegralHasVal = true;
	        }
	    }
	    public bool CurrIntegralSpecified
	    {
	        get
	        {
	            var val = CurrIntegral;
	            return CurrIntegralHasVal;
	        }
	    }
	    /// <summary>
	    /// Independent of CurrIntegral: either total can be present without the other, each tracked
	    /// by its own flag below.
	    /// </summary>
	    public long _PracticeIntegral;
        [ProtoMember(3, IsRequired = false)]
	    public long PracticeIntegral
	    {
	        get { return _PracticeIntegral; }
            set
	        {
	            _PracticeIntegral = value;
	            PracticeIntegralHasVal = true;
	        }
	    }
	    public bool PracticeIntegralSpecified
	    {
	        get
	        {
	            var val = PracticeIntegral;
	            return PracticeIntegralHasVal;
	        }
	    }
		
		private bool CurrIntegralHasVal = false;
		private bool PracticeIntegralHasVal = false;
}
	/// <summary>
	/// Type and Component are plain ints whose allowed values are not checked here; any int,
	/// negatives included, is accepted and sent as given.
	/// </summary>
	[Message(1439)]
	[ProtoContract]
	public class CG_ZhanJiaMakeOrPractice
	{
	    public int _Type;
        [ProtoMember(1, IsRequired = false)]
	    public int Type
	    {
	        get { return _Type; }
            set
	        {
	            _Type = value;
	            TypeHasVal = true;
	        }
	    }
	    public bool TypeSpecified
	    {
	        get
	        {
	            var val = Type;
	            return TypeHasVal;
	        }
	    }
	    public int _Component;
        [ProtoMember(2, IsRequired = false)]
	    public int Component
	    {
	        get { return _Component; }
            set
	        {
	            _Component = value;
	            ComponentHasVal = true;
	        }
	    }
	    public bool ComponentSpecified
	    {
	        get
	        {
	            var val = Component;
	            return ComponentHasVal;
	        }
	    }
		
		private bool TypeHasVal = false;
		private bool ComponentHasVal = false;
}
	/// <summary>
	/// Carries five optional members at fields 1 to 5, with Component at field 5, whereas
	/// CG_ZhanJiaMakeOrPractice puts Component at field 2, so the same name sits under different
	/// numbers in the two classes.
	/// </summary>
	[Message(1440)]
	[ProtoContract]
	public class GC_ZhanJiaMakeOrPractice
	{
	    public int _Type;
        [ProtoMember(1, IsRequired = false)]
	    public int Type
	    {
	        get { return _Type; }
            set
	        {
	            _Type = value;
	            TypeHasVal = true;
	        }
	    }
	    public bool TypeSpecified
	    {
	        get
	        {
	            var val = Type;
	            return TypeHasVal;
	        }
	    }
	    public long _CurrIntegral;
        [ProtoMember(2, IsRequired = false)]
	    public long CurrIntegral
	    {
	        get { return _CurrIntegral; }
            set
	        {
	            _CurrIntegral = value;
	            CurrIntegralHasVal = true;
	        }
	    }
	    public bool CurrIntegralSpecified
	    {
	        get
	        {
	            var val = CurrIntegral;
	            return CurrIntegralHasVal;
	        }
	    }
	    /// <summary>
	    /// A nested message; protobuf-net writes it as a length-delimited sub-message built from
	    /// SMDLevelData's own contract.
	    /// </summary>
	    public SMDLevelData _LevelData;
        [ProtoMember(3, IsRequired = false)]
	    public SMDLevelData LevelData
	    {
	        get { return _LevelData; }
            set
	        {
	            _LevelData = value;
	            LevelDataHasVal = true;
	        }
	    }
	    public bool LevelDataSpecified
	    {
	        get
	        {
	            var val = LevelData;
	            // For reference members the presence test also demands a non-null value. Example:
	            // LevelData = null raises LevelDataHasVal, yet this returns false and field 3 is
	            // skipped, so the receiver sees LevelData as null with its flag false.
	            return val != null && LevelDataHasVal;
	        }
	    }
	    /// <summary>
	    /// An explicit IsLevelUp = false still raises the flag, so field 4 is written with value
	    /// false; only an unassigned member is omitted.
	    /// </summary>
	    public bool _IsLevelUp;
        [ProtoMember(4, IsRequired = false)]
	    public bool IsLevelUp
	    {
	        get { return _IsLevelUp; }
            set
	        {
	            _IsLevelUp = value;
	            IsLevelUpHasVal = true;
	        }
	    }
	    public bool IsLevelUpSpecified
	    {
	        get
	        {
	            var val = IsLevelUp;
	            return IsLevelUpHasVal;
	        }
	    }
	    public int _Component;
        [ProtoMember(5, IsRequired = false)]
	    public int Component
	    {
	        get { return _Component; }
            set
	        {
	            _Component = value;
	            ComponentHasVal = true;
	        }
	    }
	    public bool ComponentSpecified
	    {
	        get
	        {
	            var val = Component;
	            return ComponentHasVal;
	        }
	    }
		
		/// <summary>
		/// One flag per member; reusing an instance for a second send keeps every flag raised by
		/// the first.
		/// </summary>
		private bool TypeHasVal = false;
		private bool CurrIntegralHasVal = false;
		private bool LevelDataHasVal = false;
		private bool IsLevelUpHasVal = false;
		private bool ComponentHasVal = false;
}
	/// <summary>
	/// Same two members and field numbers as the GC_ class under 1442, so the bytes of one decode
	/// as the other; only the Message number tells them apart.
	/// </summary>
	[Message(1441)]
	[ProtoContract]
	public class CG_ActivationBeforeZhanJia
	{
	    public int _Type;
        [ProtoMember(1, IsRequired = false)]
	    public int Type
	    {
	        get { return _Type; }
            set
	        {
	            _Type = value;
	            TypeHasVal = true;
	        }
	    }
	    public bool TypeSpecified
	    {
	        get
	        {
	            var val = Type;
	            return TypeHasVal;
	        }
	    }
	    public int _SeasonId;
        [ProtoMember(2, IsRequired = false)]
	    public int SeasonId
	    {
	        get { return _SeasonId; }
            set
	        {
	            _SeasonId = value;
	            SeasonIdHasVal = true;
	        }
	    }
	    public bool SeasonIdSpecified
	    {
	        get
	        {
	            var val = SeasonId;
	            return SeasonIdHasVal;
	        }
	    }
		
		private bool TypeHasVal = false;
		private bool SeasonIdHasVal = false;
}
	[Message(1442)]
	[ProtoContract]
	public class GC_ActivationBeforeZhanJia
	{
	    public int _Type;
        [ProtoMember(1, IsRequired = false)]
	    public int Type
	    {
	        get { return _Type; }
            set
	        {
	            _Type = value;
	            TypeHasVal = true;
	        }
	    }
	    public bool TypeSpecified
	    {
	        get
	        {
	            var val = Type;
	            return TypeHasVal;
	        }
	    }
	    public int _SeasonId;
        [ProtoMember(2, IsRequired = false)]
	    public int SeasonId
	    {
	        get { return _SeasonId; }
            set
	        {
	            _SeasonId = value;
	            SeasonIdHasVal = true;
	        }
	    }
	    public bool SeasonIdSpecified
	    {
	        get
	        {
	            var val = SeasonId;
	            return SeasonIdHasVal;
	        }
	    }
		
		private bool TypeHasVal = false;
		private bool SeasonIdHasVal = false;
}
	/// <summary>
	/// Has no members, so every instance serializes to an empty payload and only Message number
	/// 1443 distinguishes it.
	/// </summary>
	[Message(1443)]
	[ProtoContract]
	public class CG_ZhanJiaMov
	{

}
	[Message(1444)]
	[ProtoContract]
	public class GC_DelPracticeItem
	{
	    /// <summary>
	    /// A single optional int at field 1, sent even when 0 once assigned through Nun.
	    /// </summary>
	    public int _Nun;
        [ProtoMember(1, IsRequired = false)]
	    public int Nun
	    {
	        get { return _Nun; }
            set
	        {
	            _Nun = value;
	            NunHasVal = true;
	        }
	    }
	    public bool NunSpecified
	    {
	        get
	        {
	            var val = Nun;
	            return NunHasVal;
	        }
	    }
		
		private bool NunHasVal = false;
}
	/// <summary>
	/// Holds the same two totals as fields 2 and 3 of GC_DecomposeShenWangEquip, but numbered 1 and
	/// 2 here, so the two classes cannot be read interchangeably.
	/// </summary>
	[Message(1445)]
	[ProtoContract]
	public class GC_ZhanJiaSysIntegral
	{
	    public long _CurrIntegral;
        [ProtoMember(1, IsRequired = false)]
	    public long CurrIntegral
	    {
	        get { return _CurrIntegral; }
            set
	        {
	            _CurrIntegral = value;
	            CurrIntegralHasVal = true;
	        }
	    }
	    public bool CurrIntegralSpecified
	    {
	        get
	        {
	            var val = CurrIntegral;
	            return CurrIntegralHasVal;
	        }
	    }
	    public long _PracticeIntegral;
        [ProtoMember(2, IsRequired = false)]
	    public long PracticeIntegral
	    {
	        get { return _PracticeIntegral; }
            set
	        {
	            _PracticeIntegral = value;
	            PracticeIntegralHasVal = true;
	        }
	    }
	    public bool PracticeIntegralSpecified
	    {
	        get
	        {
	            var val = PracticeIntegral;
	            return PracticeIntegralHasVal;
	        }
	    }
		
		private bool CurrIntegralHasVal = false;
		private bool PracticeIntegralHasVal = false;
}
	/// <summary>
	/// Wraps a single nested SMDWarPetBaseData; with it unassigned or null, the message body is
	/// empty.
	/// </summary>
	[Message(1446)]
	[ProtoContract]
	public class GC_WarPet
	{
	    public SMDWarPetBaseData _WarPetBaseData;
        [ProtoMember(1, IsRequired = false)]
	    public SMDWarPetBaseData WarPetBaseData
	    {
	        get { return _WarPetBaseData; }
            set
	        {
	            _WarPetBaseData = value;
	            WarPetBaseDataHasVal = true;
	        }
	    }
	    public bool WarPetBaseDataSpecified
	    {
	        get
	        {
	            var val = WarPetBaseData;
	            return val != null && WarPetBaseDataHasVal;
	        }
	    }
		
		private bool WarPetBaseDataHasVal = false;
}
	/// <summary>
	/// Carries only TabId; the class under 1448 that follows has a different suffix and carries a
	/// nested SMDWarPetData instead.
	/// </summary>
	[Message(1447)]
	[ProtoContract]
	public class CG_ComposeWarPet
	{
	    public int _TabId;
        [ProtoMember(1, IsRequired = false)]
	    public int TabId
	    {
	        get { return _TabId; }
            set
	        {
	            _TabId = value;
	            TabIdHasVal = true;
	        }
	    }
	    public bool TabIdSpecified
	    {
	        get
	        {
	            var val = TabId;
	            return TabIdHasVal;
	        }
	    }
		
		private bool TabIdHasVal = false;
}
	[Message(1448)]
	[ProtoContract]
	public class GC_AddWarPet
	{
	    public SMDWarPetData _WarPetData;
        [ProtoMember(1, IsRequired = false)]
	    public SMDWarPetData WarPetData
	    {
	        get { return _WarPetData; }
            set
	        {
	            _WarPetData = value;
	            WarPetDataHasVal = true;
	        }
	    }
	    public bool WarPetDataSpecified
	    {
	        get
	        {
	            var val = WarPetData;
	            return val != null && WarPetDataHasVal;
	        }
	    }
		
		private bool WarPetDataHasVal = false;
}
	[Message(1449)]
	[ProtoContract]
	public class CG_DecomposeWarPetItem
	{
	    /// <summary>
	    /// Same list shape as CG_DecomposeShenWangEquip under 1437; duplicate ids are sent as
	    /// separate entries, and nothing here removes them.
	    /// </summary>
	    [ProtoMember(1, DataFormat = DataFormat.TwosComplement,TypeName ="Shark.long")]
	    public global::System.Collections.Generic.List<long> DecomposeList = new System.Collections.Generic.List<long>();
		
}
	[Message(1450)]
	[ProtoContract]
	public class GC_DecomposeWarPetItem
	{
	    /// <summary>
	    /// Unlike GC_DecomposeShenWangEquip, this class returns only a total, at field 1, with no
	    /// copy of a decomposed list.
	    /// </summary>
	    public long _CurrIntegral;
        [ProtoMember(1, IsRequired = false)]
	    public long CurrIntegral
	    {
	        get { return _CurrIntegral; }
            set
	        {
	            _CurrIntegral = value;
	            CurrIntegralHasVal = true;
	        }
	    }
	    public bool CurrIntegralSpecified
	    {
	        get
	        {
	            var val = CurrIntegral;
	            return CurrIntegralHasVal;
	        }
	    }
		
		private bool CurrIntegralHasVal = false;
}
	[Message(1451)]
	[ProtoContract]
	public class CG_WarPetCulture
	{
	    /// <summary>
	    /// Identifies its target by a 64-bit Guid only; the same one-field shape recurs in
	    /// CG_WarPetRelease and CG_WarPetGoToWarAndRest, told apart by Message number.
	    /// </summary>
	    public long _Guid;
        [ProtoMember(1, IsRequired = false)]
	    public long Guid
	    {
	        get { return _Guid; }
            set
	        {
	            _Guid = value;
	            GuidHasVal = true;
	        }
	    }
	    public bool GuidSpecified
	    {
	        get
	        {
	            var val = Guid;
	            return GuidHasVal;
	        }
	    }
		
		private bool GuidHasVal = false;
}
	[Message(1452)]
	[ProtoContract]
	public class GC_WarPetCulture
	{
	    public long _Guid;
        [ProtoMember(1, IsRequired = false)]
	    public long Guid
	    {
	        get { return _Guid; }
            set
	        {
	            _Guid = value;
	            GuidHasVal = true;
	        }
	    }
	    public bool GuidSpecified
	    {
	        get
	        {
	            var val = Guid;
	            return GuidHasVal;
	        }
	    }
	    /// <summary>
	    /// Level is an int at field 2 between the two long members; each of the three members may
	    /// be absent independently of the others.
	    /// </summary>
	    public int _Level;
        [ProtoMember(2, IsRequired = false)]
	    public int Level
	    {
	        get { return _Level; }
            set
	        {
	            _Level = value;
	            LevelHasVal = true;
	        }
	    }
	    public bool LevelSpecified
	    {
	        get
	        {
	            var val = Level;
	            return LevelHasVal;
	        }
	    }
	    public long _CurrIntegral;
        [ProtoMember(3, IsRequired = false)]
	    public long CurrIntegral
	    {
	        get { return _CurrIntegral; }
            set
	        {
	            _CurrIntegral = value;
	            CurrIntegralHasVal = true;
	        }
	    }
	    public bool CurrIntegralSpecified
	    {
	        get
	        {
	            var val = CurrIntegral;
	            return CurrIntegralHasVal;
	        }
	    }
		
		private bool GuidHasVal = false;
		private bool LevelHasVal = false;
		private bool CurrIntegralHasVal = false;
}
	[Message(1453)]
	[ProtoContract]
	public class CG_WarPetRelease
	{
	    public long _Guid;
        [ProtoMember(1, IsRequired = false)]
	    public long Guid
	    {
	        get { return _Guid; }
            set
	        {
	            _Guid = value;
	            GuidHasVal = true;
	        }
	    }
	    public bool GuidSpecified
	    {
	        get
	        {
	            var val = Guid;
	            return GuidHasVal;
	        }
	    }
		
		private bool GuidHasVal = false;
}
	[Message(1454)]
	[ProtoContract]
	public class GC_WarPetRelease
	{
	    public long _Guid;
        [ProtoMember(1, IsRequired = false)]
	    public long Guid
	    {
	        get { return _Guid; }
            set
	        {
	            _Guid = value;
	            GuidHasVal = true;
	        }
	    }
	    public bool GuidSpecified
	    {
	        get
	        {
	            var val = Guid;
	            return GuidHasVal;
	        }
	    }
	    /// <summary>
	    /// Guid sits at field 1 and CurrIntegral at field 2; a receiver should check both Specified
	    /// properties, since either can be missing.
	    /// </summary>
	    public long _CurrIntegral;
        [ProtoMember(2, IsRequired = false)]
	    public long CurrIntegral
	    {
	        get { return _CurrIntegral; }
            set
	        {
	            _CurrIntegral = value;
	            CurrIntegralHasVal = true;
	        }
	    }
	    public bool CurrIntegralSpecified
	    {
	        get
	        {
	            var val = CurrIntegral;
	            return CurrIntegralHasVal;
	        }
	    }
		
		private bool GuidHasVal = false;
		private bool CurrIntegralHasVal = false;
}
	/// <summary>
	/// The class under 1456 that follows has a shorter suffix and carries the same single Guid
	/// field at field 1.
	/// </summary>
	[Message(1455)]
	[ProtoContract]
	public class CG_WarPetGoToWarAndRest
	{
	    public long _Guid;
        [ProtoMember(1, IsRequired = false)]
	    public long Guid
	    {
	        get { return _Guid; }
            set
	        {
	            _Guid = value;
	            GuidHasVal = true;
	        }
	    }
	    public bool GuidSpecified
	    {
	        get
	        {
	            var val = Guid;
	            return GuidHasVal;
	        }
	    }
		
		private bool GuidHasVal = false;
}
	[Message(1456)]
	[ProtoContract]
	public class GC_WarPetGoToWar
	{
	    public long _Guid;
        [ProtoMember(1, IsRequired = false)]
	    public long Guid
	    {
	        get { return _Guid; }
            set
	        {
	            _Guid = value;
	            GuidHasVal = true;
	        }
	    }
	    public bool GuidSpecified
	    {
	        get
	        {
	            var val = Guid;
	            return GuidHasVal;
	        }
	    }
		
		private bool GuidHasVal = false;
}
	[Message(1457)]
	[ProtoContract]
	public class CG_WarPetSkillLevelUp
	{
	    public long _Guid;
        [ProtoMember(1, IsRequired = false)]
	    public long Guid
	    {
	        get { return _Guid; }
            set
	        {
	            _Guid = value;
	            GuidHasVal = true;
	        }
	    }
	    public bool GuidSpecified
	    {
	        get
	        {
	            var val = Guid;
	            return GuidHasVal;
	        }
	    }
	    public int _SkillId;
        [ProtoMember(2, IsRequired = false)]
	    public int SkillId
	    {
	        get { return _SkillId; }
            set
	        {
	            _SkillId = value;
	            SkillIdHasVal = true;
	        }
	    }
	    public bool SkillIdSpecified
	    {
	        get
	        {
	            var val = SkillId;
	            return SkillIdHasVal;
	        }
	    }
	    /// <summary>
	    /// Component is a plain int as in CG_ZhanJiaMakeOrPractice, but at field 3 here, after Guid
	    /// and SkillId.
	    /// </summary>
	    public int _Component;
        [ProtoMember(3, IsRequired = false)]
	    public int Component
	    {
	        get { return _Component; }
            set
	        {
	            _Component = value;
	            ComponentHasVal = true;
	        }
	    }
	    public bool ComponentSpecified
	    {
	        get
	        {
	            var val = Component;
	            return ComponentHasVal;
	        }
	    }
		
		private bool GuidHasVal = false;
		private bool SkillIdHasVal = false;
		private bool ComponentHasVal = false;
}
	[Message(1458)]
	[ProtoContract]
	public class GC_WarPetSkillLevelUp
	{
	    public long _Guid;
        [ProtoMember(1, IsRequired = false)]
	    public long Guid
	    {
	        get { return _Guid; }
            set
	        {
	            _Guid = value;
	            GuidHasVal = true;
	        }
	    }
	    public bool GuidSpecified
	    {
	        get
	        {
	            var val = Guid;
	            return GuidHasVal;
	        }
	    }
	    /// <summary>
	    /// Nested SMDWarPetSkillData at field 2; like the other object members it is sent only when
	    /// assigned and non-null.
	    /// </summary>
	    public SMDWarPetSkillData _WarPetSkillData;
        [ProtoMember(2, IsRequired = false)]
	    public SMDWarPetSkillData WarPetSkillData
	    {
	        get { return _WarPetSkillData; }
            set
	        {
	            _WarPetSkillData = value;
	            WarPetSkillDataHasVal = true;
	        }
	    }
	    public bool WarPetSkillDataSpecified
	    {
	        get
	        {
	            var val = WarPetSkillData;
	            return val != null && WarPetSkillDataHasVal;
	        }
	    }
		
		private bool GuidHasVal = false;
		private bool WarPetSkillDataHasVal = false;
}
	[Message(1459)]
	[ProtoContract]
	public class CG_WarPetSkillForget
	{
	    public long _Guid;
        [ProtoMember(1, IsRequired = false)]
	    public long Guid
	    {
	        get { return _Guid; }
            set
	        {
	            _Guid = value;
	            GuidHasVal = true;
	        }
	    }
	    public bool GuidSpecified
	    {
	        get
	        {
	            var val = Guid;
	            return GuidHasVal;
	        }
	    }
	    public int _SkillId;
        [ProtoMember(2, IsRequired = false)]
	    public int SkillId
	    {
	        get { return _SkillId; }
            set
	        {
	            _SkillId = value;
	            SkillIdHasVal = true;
	        }
	    }
	    public bool SkillIdSpecified
	    {
	        get
	        {
	            var val = SkillId;
	            return SkillIdHasVal;
	        }
	    }
	    /// <summary>
	    /// IsBindYuanBao and IsForgetAllSkill are independent; because false is sent once assigned,
	    /// a receiver can separate an explicit false from an absent value through their Specified
	    /// properties.
	    /// </summary>
	    public bool _IsBindYuanBao;
        [ProtoMember(3, IsRequired = false)]
	    public bool IsBindYuanBao
	    {
	        get { return _IsBindYuanBao; }
            set
	        {
	            _IsBindYuanBao = value;
	            IsBindYuanBaoHasVal = true;
	        }
	    }
	    public bool IsBindYuanBaoSpecified
	    {
	        get
	        {
	            var val = IsBindYuanBao;
	            return IsBindYuanBaoHasVal;
	        }
	    }
	    public bool _IsForgetAllSkill;
        [ProtoMember(4, IsRequired = false)]
	    public bool IsForgetAllSkill
	    {
	        get { return _IsForgetAllSkill; }
            set
	        {
	            _IsForgetAllSkill = value;
	            IsForgetAllSkillHasVal = true;
	        }
	    }
	    public bool IsForgetAllSkillSpecified
	    {
	        get
	        {
	            var val = IsForgetAllSkill;
	            return IsForgetAllSkillHasVal;
	        }
	    }
		
		private bool GuidHasVal = false;
		private bool SkillIdHasVal = false;
		private bool IsBindYuanBaoHasVal = false;
		private bool IsForgetAllSkillHasVal = false;
}
	[Message(1460)]
	[ProtoContract]
	public class GC_WarPetSkillForget
	{
	    public long _Guid;
        [ProtoMember(1, IsRequired = false)]
	    public long Guid
	    {
	        get { return _Guid; }
            set
	        {
	            _Guid = value;
	            GuidHasVal = true;
	        }
	    }
	    public bool GuidSpecified
	    {
	        get
	        {
	            var val = Guid;
	            return GuidHasVal;
	        }
	    }
	    public int _SkillId;
        [ProtoMember(2, IsRequired = false)]
	    public int SkillId
	    {
	        get { return _SkillId; }
            set
	        {
	            _SkillId = value;
	            SkillIdHasVal = true;
	        }
	    }
	    public bool SkillIdSpecified
	    {
	        get
	        {
	            var val = SkillId;
	            return SkillIdHasVal;
	        }
	    }
	    /// <summary>
	    /// IsForgetAllSkill is at field 3 here but at field 4 in CG_WarPetSkillForget, and
	    /// IsBindYuanBao has no counterpart in this class.
	    /// </summary>
	    public bool _IsForgetAllSkill;
        [ProtoMember(3, IsRequired = false)]
	    public bool IsForgetAllSkill
	    {
	        get { return _IsForgetAllSkill; }
            set
	        {
	            _IsForgetAllSkill = value;
	            IsForgetAllSkillHasVal = true;
	        }
	    }
	    public bool IsForgetAllSkillSpecified
	    {
	        get
	        {
	            var val = IsForgetAllSkill;
	            return IsForgetAllSkillHasVal;
	        }
	    }
		
		private bool GuidHasVal = false;
		private bool SkillIdHasVal = false;
		private bool IsForgetAllSkillHasVal = false;
}
	[Message(1461)]
	[ProtoContract]
	public class CG_WarPetTalentLearn
	{
	    public long _Guid;
        [ProtoMember(1, IsRequired = false)]
	    public long Guid
	    {
	        get { return _Guid; }
            set
	        {
	            _Guid = value;
	            GuidHasVal = true;
	        }
	    }
	    public bool GuidSpecified
	    {
	        get
	        {
	            var val = Guid;
	            return GuidHasVal;
	        }
	    }
	    public int _TalentId;
        [ProtoMember(2, IsRequired = false)]
	    public int TalentId
	    {
	        get { return _TalentId; }
            set
	        {
	            _TalentId = value;
	            TalentIdHasVal = true;
	        }
	    }
	    public bool TalentIdSpecified
	    {
	        get
	        {
	            var val = TalentId;
	            return TalentIdHasVal;
	        }
	    }
		
		private bool GuidHasVal = false;
		private bool TalentIdHasVal = false;
	    /// <summary>
	    /// Declared after the flags but numbered 3, behind Guid and TalentId; position in the class
	    /// body has no effect on the wire. Each int is a plain varint under its own field-3 tag,
	    /// and the list starts empty.
	    /// </summary>
	    [ProtoMember(3, DataFormat = DataFormat.TwosComplement,TypeName ="Shark.int")]
	    public global::System.Collections.Generic.List<int> TalentLockList = new System.Collections.Generic.List<int>();
		
}
	[Message(1462)]
	[ProtoContract]
	public class GC_WarPetTalentLearn
	{
	    /// <summary>
	    /// The two lists are declared first but numbered 3 and 4, behind Guid and Index at 1 and 2;
	    /// numbers, not declaration order, identify the fields. Each element is written as its own
	    /// length-delimited sub-message.
	    /// </summary>
	    [ProtoMember(3, TypeName ="Shark.SMDWarPetTalentData")]
	    public global::System.Collections.Generic.List<SMDWarPetTalentData> WarPetTalentData = new System.Collections.Generic.List<SMDWarPetTalentData>();
	    [ProtoMember(4, TypeName ="Shark.SMDWarPetSkillData")]
	    public global::System.Collections.Generic.List<SMDWarPetSkillData> WarPetSkillData = new System.Collections.Generic.List<SMDWarPetSkillData>();
	    public long _Guid;
        [ProtoMember(1, IsRequired = false)]
	    public long Guid
	    {
	        get { return _Guid; }
            set
	        {
	            _Guid = value;
	            GuidHasVal = true;
	        }
	    }
	    public bool GuidSpecified
	    {
	        get
	        {
	            var val = Guid;
	            return GuidHasVal;
	        }
	    }
	    public int _Index;
        [ProtoMember(2, IsRequired = false)]
	    public int Index
	    {
	        get { return _Index; }
            set
	        {
	            _Index = value;
	            IndexHasVal = true;
	        }
	    }
	    public bool IndexSpecified
	    {
	        get
	        {
	            var val = Index;
	            return IndexHasVal;
	        }
	    }
		
		private bool GuidHasVal = false;
		private bool IndexHasVal = false;
}
	[Message(1463)]
	[ProtoContract]
	public class CG_WarPetInherit
	{
	    /// <summary>
	    /// Names two items by OwnGuid and OtherGuid; nothing here stops both from holding the same
	    /// value.
	    /// </summary>
	    public long _OwnGuid;
        [ProtoMember(1, IsRequired = false)]
	    public long OwnGuid
	    {
	        get { return _OwnGuid; }
            set
	        {
	            _OwnGuid = value;
	            OwnGuidHasVal = true;
	        }
	    }
	    public bool OwnGuidSpecified
	    {
	        get
	        {
	            var val = OwnGuid;
	            return OwnGuidHasVal;
	        }
	    }
	    public long _OtherGuid;
        [ProtoMember(2, IsRequired = false)]
	    public long OtherGuid
	    {
	        get { return _OtherGuid; }
            set
	        {
	            _OtherGuid = value;
	            OtherGuidHasVal = true;
	        }
	    }
	    public bool OtherGuidSpecified
	    {
	        get
	        {
	            var val = OtherGuid;
	            return OtherGuidHasVal;
	        }
	    }
		
		private bool OwnGuidHasVal = false;
		private bool OtherGuidHasVal = false;
}
	[Message(1464)]
	[ProtoContract]
	public class GC_WarPetInherit
	{
	    /// <summary>
	    /// Four lists at fields 3 to 6 split talent and skill data between the Own and Other sides;
	    /// each may be empty on its own, and none has a presence flag.
	    /// </summary>
	    [ProtoMember(3, TypeName ="Shark.SMDWarPetTalentData")]
	    public global::System.Collections.Generic.List<SMDWarPetTalentData> OwnWarPetTalentData = new System.Collections.Generic.List<SMDWarPetTalentData>();
	    [ProtoMember(4, TypeName ="Shark.SMDWarPetTalentData")]
	    public global::System.Collections.Generic.List<SMDWarPetTalentData> OtherWarPetTalentData = new System.Collections.Generic.List<SMDWarPetTalentData>();
	    [ProtoMember(5, TypeName ="Shark.SMDWarPetSkillData")]
	    public global::System.Collections.Generic.List<SMDWarPetSkillData> OwnWarPetSkillData = new System.Collections.Generic.List<SMDWarPetSkillData>();
	    [ProtoMember(6, TypeName ="Shark.SMDWarPetSkillData")]
	    public global::System.Collections.Generic.List<SMDWarPetSkillData> OtherWarPetSkillData = new System.Collections.Generic.List<SMDWarPetSkillData>();
	    public long _OwnGuid;
        [ProtoMember(1, IsRequired = false)]
	    public long OwnGuid
	    {
	        get { return _OwnGuid; }
            set
	        {
	            _OwnGuid = value;
	            OwnGuidHasVal = true;
	        }
	    }
	    public bool OwnGuidSpecified
	    {
	        get
	        {
	            var val = OwnGuid;
	            return OwnGuidHasVal;
	        }
	    }
	    public long _OtherGuid;
        [ProtoMember(2, IsRequired = false)]
	    public long OtherGuid
	    {
	        get { return _OtherGuid; }
            set
	        {
	            _OtherGuid = value;
	            OtherGuidHasVal = true;
	        }
	    }
	    public bool OtherGuidSpecified
	    {
	        get
	        {
	            var val = OtherGuid;
	            return OtherGuidHasVal;
	        }
	    }
		
		private bool OwnGuidHasVal = false;
		private bool OtherGuidHasVal = false;
}
	/// <summary>
	/// Like CG_ZhanJiaMov, it has no members: an empty payload identified only by Message number
	/// 1465.
	/// </summary>
	[Message(1465)]
	[ProtoContract]
	public class CG_UseWarPetSkill
	{

}
	[Message(1466)]
	[ProtoContract]
	public class GC_UseWarPetSkill
	{
	    /// <summary>
	    /// A single long at field 1; this class fixes no unit or time base for SkillCdEndTime, only
	    /// whether it is present.
	    /// </summary>
	    public long _SkillCdEndTime;
        [ProtoMember(1, IsRequired = false)]
	    public long SkillCdEndTime
	    {
	        get { return _SkillCdEndTime; }
            set
	        {
	            _SkillCdEndTime = value;
	            SkillCdEndTimeHasVal = true;
	        }
	    }
	    public bool SkillCdEndTimeSpecified
	    {
	        get
	        {
	            var val = SkillCdEndTime;
	            return SkillCdEndTimeHasVal;
	        }
	    }
		
		private bool SkillCdEndTimeHasVal = false;
}
	[Message(1467)]
	[ProtoContract]
	public class CG_CombatPetReward
	{
	    public int _Type;
        [ProtoMember(1, IsRequired = false)]
	    public int Type
	    {
	        get { return _Type; }
            set
	        {
	            _Type = value;
	            TypeHasVal = true;
	        }
	    }
	    public bool TypeSpecified
	    {
	        get
	        {
	            var val = Type;
	            return TypeHasVal;
	        }
	    }
	    /// <summary>
	    /// RewardParam is a plain int sent alongside Type; neither is range-checked here.
	    /// </summary>
	    public int _RewardParam;
        [ProtoMember(2, IsRequired = false)]
	    public int RewardParam
	    {
	        get { return _RewardParam; }
            set
	        {
	            _RewardParam = value;
	            RewardParamHasVal = true;
	        }
	    }
	    public bool RewardParamSpecified
	    {
	        get
	        {
	            var val = RewardParam;
	            return RewardParamHasVal;
	        }
	    }
		
		private bool TypeHasVal = false;
		private bool RewardParamHasVal = false;
}
	[Message(1468)]
	[ProtoContract]
	public class GC_CombatPetReward
	{
	    /// <summary>
	    /// Despite the plural name, holds one SMDCombatPetSceneData, sent as a single nested
	    /// message at field 1 when assigned and non-null.
	    /// </summary>
	    public SMDCombatPetSceneData _CombatPetUnits;
        [ProtoMember(1, IsRequired = false)]
	    public SMDCombatPetSceneData CombatPetUnits
	    {
	        get { return _CombatPetUnits; }
            set
	        {
	            _CombatPetUnits = value;
	            CombatPetUnitsHasVal = true;
	        }
	    }
	    public bool CombatPetUnitsSpecified
	    {
	        get
	        {
	            var val = CombatPetUnits;
	            return val != null && CombatPetUnitsHasVal;
	        }
	    }
		
		private bool CombatPetUnitsHasVal = false;
}
	[Message(1469)]
	[ProtoContract]
	public class CG_EnterCombatPetScene
	{
	    /// <summary>
	    /// The last message, 1469, has no GC_ class after it; LevelId is its only member, an int at
	    /// field 1.
	    /// </summary>
	    public int _LevelId;
        [ProtoMember(1, IsRequired = false)]
	    public int LevelId
	    {
	        get { return _LevelId; }
            set
	        {
	            _LevelId = value;
	            LevelIdHasVal = true;
	        }
	    }
	    public bool LevelIdSpecified
	    {
	        get
	        {
	            var val = LevelId;
	            return LevelIdHasVal;
	        }
	    }
		
		private bool LevelIdHasVal = false;
}
}
