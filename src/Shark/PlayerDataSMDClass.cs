/*
 * Defines thirteen protobuf-net message contracts that hold player data as plain records with no
 * logic of their own. SMDBytesData bundles a card record with cooldown and skill lists,
 * SMDComItemBag groups item and equipment lists, and SMDMission holds mission byte arrays plus
 * per-mission units; the other classes are the entries these lists contain, and three of them are
 * not referenced by any other class here. Every scalar member follows one pattern: a public
 * backing field, a property whose setter stores the value and raises a private HasVal flag, and a
 * read-only Specified property that reports that flag. Repeated members are public list fields
 * that start empty, and each class carries a MessageAttribute number from 1828 to 1840.
 */
using System;
using System.Collections.Generic;
namespace Shark
{
    /// <summary>
    /// Pairs an int id with a long expiry value under message number 1828. Neither value is checked
    /// or interpreted inside the class, so any int or long is stored exactly as assigned.
    /// </summary>
    [global::MessageAttribute((ushort)1828)]
    [global::ProtoBuf.ProtoContract()]
    public class StarSoulIllusionUnit
    {

        /// <summary>
        /// The constructor runs no code, so every HasVal flag starts false. A fresh instance
        /// reports both Specified properties as false even though m_nId and m_nExpireTime already
        /// read as 0.
        /// </summary>
        public StarSoulIllusionUnit() { }
        /// <summary>
        /// Public backing field. Writing it directly changes what the property returns but never
        /// touches m_nIdHasVal, so m_nIdSpecified stays false unless the property setter has run.
        /// </summary>
        public int _m_nId;

        /// <summary>
        /// Tag 1 is this member's wire key. IsRequired = true makes protobuf-net write the member
        /// even when it holds 0. Renumbering the tag would stop existing encoded data from mapping
        /// back to this member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int m_nId
        {
            get { return this._m_nId; }
            // Any assignment sets the flag, including one that stores 0 or the current value.
            // protobuf-net assigns through this setter when it reads the member from a message, so
            // a deserialised instance reports the member as specified.
            set
            {
                this._m_nId = value;
                this.m_nIdHasVal = true;
            }
        }

        /// <summary>
        /// Only the setter above sets this flag, and nothing in the class ever resets it. Once a
        /// value has been assigned, the member counts as specified for the rest of the object's
        /// life.
        /// </summary>
        private bool m_nIdHasVal = false;
        /// <summary>
        /// Read-only, so it can only report presence. protobuf-net can look up a member's Specified
        /// property by name. Example: new StarSoulIllusionUnit() gives false here, and after m_nId
        /// = 0 it gives true while the value is still 0.
        /// </summary>
        public bool m_nIdSpecified { get { var n = this.m_nId; return m_nIdHasVal; } }
        public long _m_nExpireTime;

        /// <summary>
        /// Tag 2 uses long, which gives this member a wider range than the int id at tag 1. Its
        /// flag and Specified property work exactly like those for m_nId.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long m_nExpireTime
        {
            get { return this._m_nExpireTime; }
            set
            {
                this._m_nExpireTime = value;
                this.m_nExpireTimeHasVal = true;
            }
        }

        private bool m_nExpireTimeHasVal = false;
        public bool m_nExpireTimeSpecified { get { var n = this.m_nExpireTime; return m_nExpireTimeHasVal; } }
    }
}
namespace Shark
{
    /// <summary>
    /// Pairs an int level with an int experience value under message number 1829. No other class in
    /// this file contains it.
    /// </summary>
    [global::MessageAttribute((ushort)1829)]
    [global::ProtoBuf.ProtoContract()]
    public class NineStarUnit
    {

        public NineStarUnit() { }
        public int _m_nLevel;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int m_nLevel
        {
            get { return this._m_nLevel; }
            set
            {
                this._m_nLevel = value;
                this.m_nLevelHasVal = true;
            }
        }

        private bool m_nLevelHasVal = false;
        /// <summary>
        /// Each member keeps its own flag. Example: on a new instance, setting only m_nExp = 500
        /// makes m_nExpSpecified true while m_nLevelSpecified stays false.
        /// </summary>
        public bool m_nLevelSpecified { get { var n = this.m_nLevel; return m_nLevelHasVal; } }
        public int _m_nExp;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int m_nExp
        {
            get { return this._m_nExp; }
            set
            {
                this._m_nExp = value;
                this.m_nExpHasVal = true;
            }
        }

        private bool m_nExpHasVal = false;
        public bool m_nExpSpecified { get { var n = this.m_nExp; return m_nExpHasVal; } }
    }
}
namespace Shark
{
    /// <summary>
    /// Bundles one nested SMDCard message with two repeated lists, cooldown entries at tag 2 and
    /// skills at tag 3, under message number 1830.
    /// </summary>
    [global::MessageAttribute((ushort)1830)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDBytesData
    {

        public SMDBytesData() { }
        /// <summary>
        /// Starts null. A new instance has no card until one is assigned, and only assigning
        /// through m_Card raises m_CardHasVal.
        /// </summary>
        public SMDCard _m_Card;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public SMDCard m_Card
        {
            get { return this._m_Card; }
            set
            {
                this._m_Card = value;
                this.m_CardHasVal = true;
            }
        }

        private bool m_CardHasVal = false;
        /// <summary>
        /// Unlike the value-type members, this also checks for null. After m_Card = null the flag
        /// is true, but this property still returns false, so a null card is reported as absent.
        /// </summary>
        public bool m_CardSpecified { get { return this.m_Card != null && m_CardHasVal; } }

        /// <summary>
        /// Tag 2, a repeated member. The initializer gives each normally constructed instance an
        /// empty list, so callers can add entries without creating one. The list has no Specified
        /// property, and an empty list contributes no entries to the encoded message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDCoolDownUnit")]
        public List<SMDCoolDownUnit> m_CdData = new List<SMDCoolDownUnit>();


        /// <summary>
        /// Follows the same list rules as m_CdData. Entries are encoded in list order and come back
        /// in that order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDSkill")]
        public List<SMDSkill> m_SkillList = new List<SMDSkill>();
    }
}
namespace Shark
{
    /// <summary>
    /// Holds a list of card ints, an int score, six byte-array members at tags 3 to 8 and a list of
    /// level ids, under message number 1831. No code here reads or builds the contents of the byte
    /// arrays.
    /// </summary>
    [global::MessageAttribute((ushort)1831)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDCard
    {

        public SMDCard() { }

        /// <summary>
        /// Tag 1, repeated ints, starting empty. No code here checks for duplicate values or limits
        /// the count.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int")]
        public List<int> m_Cards = new List<int>();
        public int _m_cardScore;

        /// <summary>
        /// m_cardScore is the only int scalar in this class. As with the others, only its setter
        /// marks it specified.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int m_cardScore
        {
            get { return this._m_cardScore; }
            set
            {
                this._m_cardScore = value;
                this.m_cardScoreHasVal = true;
            }
        }

        private bool m_cardScoreHasVal = false;
        public bool m_cardScoreSpecified { get { var n = this.m_cardScore; return m_cardScoreHasVal; } }
        /// <summary>
        /// The setter stores the array reference it receives without copying it. Later edits to
        /// that array, by any holder of the reference, show up through m_spState and in anything
        /// serialised afterwards.
        /// </summary>
        public byte[] _m_spState;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public byte[] m_spState
        {
            get { return this._m_spState; }
            set
            {
                this._m_spState = value;
                this.m_spStateHasVal = true;
            }
        }

        private bool m_spStateHasVal = false;
        /// <summary>
        /// Null-aware like m_CardSpecified. m_spState = null leaves the flag true but this property
        /// false, while a zero-length array still counts as specified.
        /// </summary>
        public bool m_spStateSpecified { get { return this.m_spState != null && m_spStateHasVal; } }
        public byte[] _m_spExtraPropGearId1;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public byte[] m_spExtraPropGearId1
        {
            get { return this._m_spExtraPropGearId1; }
            set
            {
                this._m_spExtraPropGearId1 = value;
                this.m_spExtraPropGearId1HasVal = true;
            }
        }

        private bool m_spExtraPropGearId1HasVal = false;
        /// <summary>
        /// The byte-array members at tags 3 to 8 all repeat the same setter and null-aware
        /// Specified logic. The two gear-id arrays are separate members, not entries of one list.
        /// </summary>
        public bool m_spExtraPropGearId1Specified { get { return this.m_spExtraPropGearId1 != null && m_spExtraPropGearId1HasVal; } }
        public byte[] _m_spExtraPropGearId2;

        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public byte[] m_spExtraPropGearId2
        {
            get { return this._m_spExtraPropGearId2; }
            set
            {
                this._m_spExtraPropGearId2 = value;
                this.m_spExtraPropGearId2HasVal = true;
            }
        }

        private bool m_spExtraPropGearId2HasVal = false;
        public bool m_spExtraPropGearId2Specified { get { return this.m_spExtraPropGearId2 != null && m_spExtraPropGearId2HasVal; } }
        public byte[] _m_spStarPower;

        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public byte[] m_spStarPower
        {
            get { return this._m_spStarPower; }
            set
            {
                this._m_spStarPower = value;
                this.m_spStarPowerHasVal = true;
            }
        }

        private bool m_spStarPowerHasVal = false;
        public bool m_spStarPowerSpecified { get { return this.m_spStarPower != null && m_spStarPowerHasVal; } }
        public byte[] _m_spChallengeCount;

        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public byte[] m_spChallengeCount
        {
            get { return this._m_spChallengeCount; }
            set
            {
                this._m_spChallengeCount = value;
                this.m_spChallengeCountHasVal = true;
            }
        }

        private bool m_spChallengeCountHasVal = false;
        public bool m_spChallengeCountSpecified { get { return this.m_spChallengeCount != null && m_spChallengeCountHasVal; } }
        public byte[] _m_CardLevels;

        /// <summary>
        /// m_CardLevels is a byte array at tag 8, while m_CardLevelIds at tag 9 is a list of int.
        /// No code here keeps their lengths or contents in step.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public byte[] m_CardLevels
        {
            get { return this._m_CardLevels; }
            set
            {
                this._m_CardLevels = value;
                this.m_CardLevelsHasVal = true;
            }
        }

        private bool m_CardLevelsHasVal = false;
        public bool m_CardLevelsSpecified { get { return this.m_CardLevels != null && m_CardLevelsHasVal; } }

        /// <summary>
        /// Tag 9, repeated ints, starting empty. Like m_Cards it has no Specified property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, TypeName = "Shark.int")]
        public List<int> m_CardLevelIds = new List<int>();
    }
}
namespace Shark
{
    /// <summary>
    /// Describes one item record with ten scalar members under message number 1832. Tags 1 to 9 are
    /// IsRequired = true and tag 10 is not.
    /// </summary>
    [global::MessageAttribute((ushort)1832)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDComItem
    {

        public SMDComItem() { }
        /// <summary>
        /// ItemGuid is a 64-bit value supplied by callers. Nothing in this class generates,
        /// validates or checks it for uniqueness.
        /// </summary>
        public long _ItemGuid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long ItemGuid
        {
            get { return this._ItemGuid; }
            set
            {
                this._ItemGuid = value;
                this.ItemGuidHasVal = true;
            }
        }

        private bool ItemGuidHasVal = false;
        public bool ItemGuidSpecified { get { var n = this.ItemGuid; return ItemGuidHasVal; } }
        public int _ItemId;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ItemId
        {
            get { return this._ItemId; }
            set
            {
                this._ItemId = value;
                this.ItemIdHasVal = true;
            }
        }

        private bool ItemIdHasVal = false;
        public bool ItemIdSpecified { get { var n = this.ItemId; return ItemIdHasVal; } }
        public int _ItemCount;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int ItemCount
        {
            get { return this._ItemCount; }
            set
            {
                this._ItemCount = value;
                this.ItemCountHasVal = true;
            }
        }

        private bool ItemCountHasVal = false;
        public bool ItemCountSpecified { get { var n = this.ItemCount; return ItemCountHasVal; } }
        public long _ItemData;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public long ItemData
        {
            get { return this._ItemData; }
            set
            {
                this._ItemData = value;
                this.ItemDataHasVal = true;
            }
        }

        private bool ItemDataHasVal = false;
        public bool ItemDataSpecified { get { var n = this.ItemData; return ItemDataHasVal; } }
        /// <summary>
        /// Bool members use the same pattern. Assigning false still raises the flag, so
        /// ItemBindSpecified separates an explicit false from a value that was never set.
        /// </summary>
        public bool _ItemBind;

        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public bool ItemBind
        {
            get { return this._ItemBind; }
            set
            {
                this._ItemBind = value;
                this.ItemBindHasVal = true;
            }
        }

        private bool ItemBindHasVal = false;
        public bool ItemBindSpecified { get { bool n = this.ItemBind; return ItemBindHasVal; } }
        public int _ItemDealCd;

        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int ItemDealCd
        {
            get { return this._ItemDealCd; }
            set
            {
                this._ItemDealCd = value;
                this.ItemDealCdHasVal = true;
            }
        }

        private bool ItemDealCdHasVal = false;
        public bool ItemDealCdSpecified { get { var n = this.ItemDealCd; return ItemDealCdHasVal; } }
        /// <summary>
        /// The name DeletTime is used as written in the property, field and flag. A serializer
        /// finds the Specified property by matching the member name, so renaming one without the
        /// other breaks that pairing.
        /// </summary>
        public long _DeletTime;

        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public long DeletTime
        {
            get { return this._DeletTime; }
            set
            {
                this._DeletTime = value;
                this.DeletTimeHasVal = true;
            }
        }

        private bool DeletTimeHasVal = false;
        public bool DeletTimeSpecified { get { var n = this.DeletTime; return DeletTimeHasVal; } }
        /// <summary>
        /// A plain int with no range check, so any value, negatives included, is stored as given.
        /// SMDEquipItem has a member with the same name and type.
        /// </summary>
        public int _WarehouseIndex;

        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int WarehouseIndex
        {
            get { return this._WarehouseIndex; }
            set
            {
                this._WarehouseIndex = value;
                this.WarehouseIndexHasVal = true;
            }
        }

        private bool WarehouseIndexHasVal = false;
        public bool WarehouseIndexSpecified { get { var n = this.WarehouseIndex; return WarehouseIndexHasVal; } }
        public long _ItemAttr;

        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public long ItemAttr
        {
            get { return this._ItemAttr; }
            set
            {
                this._ItemAttr = value;
                this.ItemAttrHasVal = true;
            }
        }

        private bool ItemAttrHasVal = false;
        public bool ItemAttrSpecified { get { var n = this.ItemAttr; return ItemAttrHasVal; } }
        public int _CuiLianLevel;

        /// <summary>
        /// Tag 10 is the only member here with IsRequired = false, so protobuf-net is free to omit
        /// it when it holds 0. When it is absent from the input, the setter never runs, the value
        /// stays 0 and CuiLianLevelSpecified stays false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
        public int CuiLianLevel
        {
            get { return this._CuiLianLevel; }
            set
            {
                this._CuiLianLevel = value;
                this.CuiLianLevelHasVal = true;
            }
        }

        private bool CuiLianLevelHasVal = false;
        public bool CuiLianLevelSpecified { get { var n = this.CuiLianLevel; return CuiLianLevelHasVal; } }
    }
}
namespace Shark
{
    /// <summary>
    /// Groups nine lists at tags 1 to 9 under message number 1833, with no scalar members and so no
    /// Specified properties. The same SMDComItem and SMDEquipItem types appear in several
    /// differently named lists.
    /// </summary>
    [global::MessageAttribute((ushort)1833)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDComItemBag
    {

        public SMDComItemBag() { }

        /// <summary>
        /// Every list starts empty. Nothing here stops the same item, by ItemGuid, from appearing
        /// in two lists at once, so any such rule must be kept by the code that fills them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDComItem")]
        public List<SMDComItem> m_lstComItemInBag = new List<SMDComItem>();


        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDComItem")]
        public List<SMDComItem> m_lstComItemInTmpBag = new List<SMDComItem>();


        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDEquipItem")]
        public List<SMDEquipItem> m_lstEquipItemInBag = new List<SMDEquipItem>();


        [global::ProtoBuf.ProtoMember(4, TypeName = "Shark.SMDEquipItem")]
        public List<SMDEquipItem> m_lstEquipItemEquiped = new List<SMDEquipItem>();


        [global::ProtoBuf.ProtoMember(5, TypeName = "Shark.SMDEquipItem")]
        public List<SMDEquipItem> m_lstEquipItemInTmpBag = new List<SMDEquipItem>();


        [global::ProtoBuf.ProtoMember(6, TypeName = "Shark.SMDComItem")]
        public List<SMDComItem> m_lstWarehouseComItem = new List<SMDComItem>();


        [global::ProtoBuf.ProtoMember(7, TypeName = "Shark.SMDEquipItem")]
        public List<SMDEquipItem> m_lstWarehouseEquipItem = new List<SMDEquipItem>();


        /// <summary>
        /// Both m_lstEquipItemWithIndex and m_lstEquipItemFaved hold SMDEquipFavUnit entries, and
        /// each entry nests its own list of SMDEquipItem, giving two levels of repetition.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, TypeName = "Shark.SMDEquipFavUnit")]
        public List<SMDEquipFavUnit> m_lstEquipItemWithIndex = new List<SMDEquipFavUnit>();


        [global::ProtoBuf.ProtoMember(9, TypeName = "Shark.SMDEquipFavUnit")]
        public List<SMDEquipFavUnit> m_lstEquipItemFaved = new List<SMDEquipFavUnit>();
    }
}
namespace Shark
{
    /// <summary>
    /// Pairs an int Index with a list of SMDEquipItem under message number 1834.
    /// </summary>
    [global::MessageAttribute((ushort)1834)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDEquipFavUnit
    {

        public SMDEquipFavUnit() { }
        public int _Index;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get { return this._Index; }
            set
            {
                this._Index = value;
                this.IndexHasVal = true;
            }
        }

        private bool IndexHasVal = false;
        public bool IndexSpecified { get { var n = this.Index; return IndexHasVal; } }

        /// <summary>
        /// Tag 2, repeated and starting empty. No code here checks that Index agrees with the
        /// FavIndex values of the items in this list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDEquipItem")]
        public List<SMDEquipItem> EquipList = new List<SMDEquipItem>();
    }
}
namespace Shark
{
    /// <summary>
    /// Pairs an int Index with a bool IsActive under message number 1835. No other class in this
    /// file contains it.
    /// </summary>
    [global::MessageAttribute((ushort)1835)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDEquipFavActiveUnit
    {

        public SMDEquipFavActiveUnit() { }
        public int _Index;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get { return this._Index; }
            set
            {
                this._Index = value;
                this.IndexHasVal = true;
            }
        }

        private bool IndexHasVal = false;
        public bool IndexSpecified { get { var n = this.Index; return IndexHasVal; } }
        public bool _IsActive;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool IsActive
        {
            get { return this._IsActive; }
            set
            {
                this._IsActive = value;
                this.IsActiveHasVal = true;
            }
        }

        private bool IsActiveHasVal = false;
        /// <summary>
        /// Example: setting IsActive = false on a new instance makes IsActiveSpecified true while
        /// IndexSpecified stays false.
        /// </summary>
        public bool IsActiveSpecified { get { bool n = this.IsActive; return IsActiveHasVal; } }
    }
}
namespace Shark
{
    /// <summary>
    /// The largest record here, with twenty-one scalar members under message number 1836. Tags 1 to
    /// 13 are IsRequired = true. Tags 14 to 19, 21 and 22 are not, so those may be absent from the
    /// input and keep 0 or false with Specified false.
    /// </summary>
    [global::MessageAttribute((ushort)1836)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDEquipItem
    {

        public SMDEquipItem() { }
        public long _ItemGuid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long ItemGuid
        {
            get { return this._ItemGuid; }
            set
            {
                this._ItemGuid = value;
                this.ItemGuidHasVal = true;
            }
        }

        private bool ItemGuidHasVal = false;
        public bool ItemGuidSpecified { get { var n = this.ItemGuid; return ItemGuidHasVal; } }
        public int _ItemId;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ItemId
        {
            get { return this._ItemId; }
            set
            {
                this._ItemId = value;
                this.ItemIdHasVal = true;
            }
        }

        private bool ItemIdHasVal = false;
        public bool ItemIdSpecified { get { var n = this.ItemId; return ItemIdHasVal; } }
        public long _ItemData;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long ItemData
        {
            get { return this._ItemData; }
            set
            {
                this._ItemData = value;
                this.ItemDataHasVal = true;
            }
        }

        private bool ItemDataHasVal = false;
        public bool ItemDataSpecified { get { var n = this.ItemData; return ItemDataHasVal; } }
        public bool _ItemBind;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public bool ItemBind
        {
            get { return this._ItemBind; }
            set
            {
                this._ItemBind = value;
                this.ItemBindHasVal = true;
            }
        }

        private bool ItemBindHasVal = false;
        public bool ItemBindSpecified { get { bool n = this.ItemBind; return ItemBindHasVal; } }
        public int _IsEquiped;

        /// <summary>
        /// IsEquiped is an int, unlike the bool IsCurrentEquip at tag 16. The class gives its
        /// values no meaning and stores any int as assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int IsEquiped
        {
            get { return this._IsEquiped; }
            set
            {
                this._IsEquiped = value;
                this.IsEquipedHasVal = true;
            }
        }

        private bool IsEquipedHasVal = false;
        public bool IsEquipedSpecified { get { var n = this.IsEquiped; return IsEquipedHasVal; } }
        public int _AttrAndValue1;

        /// <summary>
        /// AttrAndValue1 to AttrAndValue4, at tags 6 to 9, are required. AttrAndValue5 and
        /// AttrAndValue6, at tags 18 and 19, are not, so input without them leaves those two at 0
        /// with Specified false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int AttrAndValue1
        {
            get { return this._AttrAndValue1; }
            set
            {
                this._AttrAndValue1 = value;
                this.AttrAndValue1HasVal = true;
            }
        }

        private bool AttrAndValue1HasVal = false;
        public bool AttrAndValue1Specified { get { var n = this.AttrAndValue1; return AttrAndValue1HasVal; } }
        public int _AttrAndValue2;

        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int AttrAndValue2
        {
            get { return this._AttrAndValue2; }
            set
            {
                this._AttrAndValue2 = value;
                this.AttrAndValue2HasVal = true;
            }
        }

        private bool AttrAndValue2HasVal = false;
        public bool AttrAndValue2Specified { get { var n = this.AttrAndValue2; return AttrAndValue2HasVal; } }
        public int _AttrAndValue3;

        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int AttrAndValue3
        {
            get { return this._AttrAndValue3; }
            set
            {
                this._AttrAndValue3 = value;
                this.AttrAndValue3HasVal = true;
            }
        }

        private bool AttrAndValue3HasVal = false;
        public bool AttrAndValue3Specified { get { var n = this.AttrAndValue3; return AttrAndValue3HasVal; } }
        public int _AttrAndValue4;

        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int AttrAndValue4
        {
            get { return this._AttrAndValue4; }
            set
            {
                this._AttrAndValue4 = value;
                this.AttrAndValue4HasVal = true;
            }
        }

        private bool AttrAndValue4HasVal = false;
        public bool AttrAndValue4Specified { get { var n = this.AttrAndValue4; return AttrAndValue4HasVal; } }
        public int _StarCount;

        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public int StarCount
        {
            get { return this._StarCount; }
            set
            {
                this._StarCount = value;
                this.StarCountHasVal = true;
            }
        }

        private bool StarCountHasVal = false;
        public bool StarCountSpecified { get { var n = this.StarCount; return StarCountHasVal; } }
        public int _ItemDealCd;

        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
        public int ItemDealCd
        {
            get { return this._ItemDealCd; }
            set
            {
                this._ItemDealCd = value;
                this.ItemDealCdHasVal = true;
            }
        }

        private bool ItemDealCdHasVal = false;
        public bool ItemDealCdSpecified { get { var n = this.ItemDealCd; return ItemDealCdHasVal; } }
        public int _WarehouseIndex;

        [global::ProtoBuf.ProtoMember(12, IsRequired = true)]
        public int WarehouseIndex
        {
            get { return this._WarehouseIndex; }
            set
            {
                this._WarehouseIndex = value;
                this.WarehouseIndexHasVal = true;
            }
        }

        private bool WarehouseIndexHasVal = false;
        public bool WarehouseIndexSpecified { get { var n = this.WarehouseIndex; return WarehouseIndexHasVal; } }
        public long _ActiveTime;

        /// <summary>
        /// ActiveTime is a long stored without conversion. No code here compares it with other time
        /// values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = true)]
        public long ActiveTime
        {
            get { return this._ActiveTime; }
            set
            {
                this._ActiveTime = value;
                this.ActiveTimeHasVal = true;
            }
        }

        private bool ActiveTimeHasVal = false;
        public bool ActiveTimeSpecified { get { var n = this.ActiveTime; return ActiveTimeHasVal; } }
        public int _ShenBingLevel;

        /// <summary>
        /// ShenBingLevel and the members after it are IsRequired = false. Their Specified
        /// properties are the only way here to tell an absent value from an explicit 0 or false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false)]
        public int ShenBingLevel
        {
            get { return this._ShenBingLevel; }
            set
            {
                this._ShenBingLevel = value;
                this.ShenBingLevelHasVal = true;
            }
        }

        private bool ShenBingLevelHasVal = false;
        public bool ShenBingLevelSpecified { get { var n = this.ShenBingLevel; return ShenBingLevelHasVal; } }
        public int _BaoShiLevel;

        [global::ProtoBuf.ProtoMember(15, IsRequired = false)]
        public int BaoShiLevel
        {
            get { return this._BaoShiLevel; }
            set
            {
                this._BaoShiLevel = value;
                this.BaoShiLevelHasVal = true;
            }
        }

        private bool BaoShiLevelHasVal = false;
        public bool BaoShiLevelSpecified { get { var n = this.BaoShiLevel; return BaoShiLevelHasVal; } }
        public bool _IsCurrentEquip;

        [global::ProtoBuf.ProtoMember(16, IsRequired = false)]
        public bool IsCurrentEquip
        {
            get { return this._IsCurrentEquip; }
            set
            {
                this._IsCurrentEquip = value;
                this.IsCurrentEquipHasVal = true;
            }
        }

        private bool IsCurrentEquipHasVal = false;
        public bool IsCurrentEquipSpecified { get { bool n = this.IsCurrentEquip; return IsCurrentEquipHasVal; } }
        public int _EquipSuitIndex;

        [global::ProtoBuf.ProtoMember(17, IsRequired = false)]
        public int EquipSuitIndex
        {
            get { return this._EquipSuitIndex; }
            set
            {
                this._EquipSuitIndex = value;
                this.EquipSuitIndexHasVal = true;
            }
        }

        private bool EquipSuitIndexHasVal = false;
        public bool EquipSuitIndexSpecified { get { var n = this.EquipSuitIndex; return EquipSuitIndexHasVal; } }
        public int _AttrAndValue5;

        [global::ProtoBuf.ProtoMember(18, IsRequired = false)]
        public int AttrAndValue5
        {
            get { return this._AttrAndValue5; }
            set
            {
                this._AttrAndValue5 = value;
                this.AttrAndValue5HasVal = true;
            }
        }

        private bool AttrAndValue5HasVal = false;
        public bool AttrAndValue5Specified { get { var n = this.AttrAndValue5; return AttrAndValue5HasVal; } }
        public int _AttrAndValue6;

        [global::ProtoBuf.ProtoMember(19, IsRequired = false)]
        public int AttrAndValue6
        {
            get { return this._AttrAndValue6; }
            set
            {
                this._AttrAndValue6 = value;
                this.AttrAndValue6HasVal = true;
            }
        }

        private bool AttrAndValue6HasVal = false;
        public bool AttrAndValue6Specified { get { var n = this.AttrAndValue6; return AttrAndValue6HasVal; } }
        public int _FavIndex;

        /// <summary>
        /// The tags jump from 19 to 21, and no member uses tag 20. FavIndex must stay at 21, and
        /// IsFaved at 22, for data already written with those keys to map back correctly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = false)]
        public int FavIndex
        {
            get { return this._FavIndex; }
            set
            {
                this._FavIndex = value;
                this.FavIndexHasVal = true;
            }
        }

        private bool FavIndexHasVal = false;
        public bool FavIndexSpecified { get { var n = this.FavIndex; return FavIndexHasVal; } }
        public bool _IsFaved;

        [global::ProtoBuf.ProtoMember(22, IsRequired = false)]
        public bool IsFaved
        {
            get { return this._IsFaved; }
            set
            {
                this._IsFaved = value;
                this.IsFavedHasVal = true;
            }
        }

        private bool IsFavedHasVal = false;
        public bool IsFavedSpecified { get { bool n = this.IsFaved; return IsFavedHasVal; } }

    }
}
namespace Shark
{
    /// <summary>
    /// Holds four byte arrays at tags 1 to 4 and a list of SMDMissionUnit at tag 5 under message
    /// number 1837. MissionUnits is declared first, but protobuf-net matches members by tag number,
    /// so declaration order does not change how data is decoded.
    /// </summary>
    [global::MessageAttribute((ushort)1837)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDMission
    {

        public SMDMission() { }

        [global::ProtoBuf.ProtoMember(5, TypeName = "Shark.SMDMissionUnit")]
        public List<SMDMissionUnit> MissionUnits = new List<SMDMissionUnit>();
        public byte[] _MissionData;

        /// <summary>
        /// The four byte arrays start null and report Specified false until a non-null array is
        /// assigned through the property. Each setter stores the caller's array reference without
        /// copying it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public byte[] MissionData
        {
            get { return this._MissionData; }
            set
            {
                this._MissionData = value;
                this.MissionDataHasVal = true;
            }
        }

        private bool MissionDataHasVal = false;
        public bool MissionDataSpecified { get { return this.MissionData != null && MissionDataHasVal; } }
        public byte[] _MissionCommitFlag;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public byte[] MissionCommitFlag
        {
            get { return this._MissionCommitFlag; }
            set
            {
                this._MissionCommitFlag = value;
                this.MissionCommitFlagHasVal = true;
            }
        }

        private bool MissionCommitFlagHasVal = false;
        public bool MissionCommitFlagSpecified { get { return this.MissionCommitFlag != null && MissionCommitFlagHasVal; } }
        public byte[] _MissionFlag;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public byte[] MissionFlag
        {
            get { return this._MissionFlag; }
            set
            {
                this._MissionFlag = value;
                this.MissionFlagHasVal = true;
            }
        }

        private bool MissionFlagHasVal = false;
        public bool MissionFlagSpecified { get { return this.MissionFlag != null && MissionFlagHasVal; } }
        public byte[] _AchievementFlag;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public byte[] AchievementFlag
        {
            get { return this._AchievementFlag; }
            set
            {
                this._AchievementFlag = value;
                this.AchievementFlagHasVal = true;
            }
        }

        private bool AchievementFlagHasVal = false;
        public bool AchievementFlagSpecified { get { return this.AchievementFlag != null && AchievementFlagHasVal; } }
    }
}
namespace Shark
{
    /// <summary>
    /// One mission entry with an id, a state, a flag and a list of int parameters, under message
    /// number 1838. Param at tag 4 is declared before Flag at tag 3; the tags, not the order,
    /// decide the mapping.
    /// </summary>
    [global::MessageAttribute((ushort)1838)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDMissionUnit
    {

        public SMDMissionUnit() { }
        public int _MissionId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int MissionId
        {
            get { return this._MissionId; }
            set
            {
                this._MissionId = value;
                this.MissionIdHasVal = true;
            }
        }

        private bool MissionIdHasVal = false;
        public bool MissionIdSpecified { get { var n = this.MissionId; return MissionIdHasVal; } }
        public int _State;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int State
        {
            get { return this._State; }
            set
            {
                this._State = value;
                this.StateHasVal = true;
            }
        }

        private bool StateHasVal = false;
        public bool StateSpecified { get { var n = this.State; return StateHasVal; } }

        /// <summary>
        /// Repeated ints, starting empty. The class sets no count or meaning for the entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, TypeName = "Shark.int")]
        public List<int> Param = new List<int>();
        public int _Flag;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Flag
        {
            get { return this._Flag; }
            set
            {
                this._Flag = value;
                this.FlagHasVal = true;
            }
        }

        private bool FlagHasVal = false;
        public bool FlagSpecified { get { var n = this.Flag; return FlagHasVal; } }
    }
}
namespace Shark
{
    /// <summary>
    /// One skill entry with an int ExId, an int Level and a long LastUseTime, under message number
    /// 1839. SMDBytesData.m_SkillList carries a list of these.
    /// </summary>
    [global::MessageAttribute((ushort)1839)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDSkill
    {

        public SMDSkill() { }
        public int _ExId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ExId
        {
            get { return this._ExId; }
            set
            {
                this._ExId = value;
                this.ExIdHasVal = true;
            }
        }

        private bool ExIdHasVal = false;
        public bool ExIdSpecified { get { var n = this.ExId; return ExIdHasVal; } }
        public int _Level;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Level
        {
            get { return this._Level; }
            set
            {
                this._Level = value;
                this.LevelHasVal = true;
            }
        }

        private bool LevelHasVal = false;
        public bool LevelSpecified { get { var n = this.Level; return LevelHasVal; } }
        public long _LastUseTime;

        /// <summary>
        /// Stored as given, with no unit or conversion applied in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long LastUseTime
        {
            get { return this._LastUseTime; }
            set
            {
                this._LastUseTime = value;
                this.LastUseTimeHasVal = true;
            }
        }

        private bool LastUseTimeHasVal = false;
        public bool LastUseTimeSpecified { get { var n = this.LastUseTime; return LastUseTimeHasVal; } }
    }
}
namespace Shark
{
    /// <summary>
    /// One cooldown entry with an int id, an int m_nCdTime and a long m_nCdStartTime, under message
    /// number 1840, the last in this file's run. SMDBytesData.m_CdData carries a list of these.
    /// </summary>
    [global::MessageAttribute((ushort)1840)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDCoolDownUnit
    {

        public SMDCoolDownUnit() { }
        public int _m_nCdId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int m_nCdId
        {
            get { return this._m_nCdId; }
            set
            {
                this._m_nCdId = value;
                this.m_nCdIdHasVal = true;
            }
        }

        private bool m_nCdIdHasVal = false;
        public bool m_nCdIdSpecified { get { var n = this.m_nCdId; return m_nCdIdHasVal; } }
        public int _m_nCdTime;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int m_nCdTime
        {
            get { return this._m_nCdTime; }
            set
            {
                this._m_nCdTime = value;
                this.m_nCdTimeHasVal = true;
            }
        }

        private bool m_nCdTimeHasVal = false;
        public bool m_nCdTimeSpecified { get { var n = this.m_nCdTime; return m_nCdTimeHasVal; } }
        public long _m_nCdStartTime;

        /// <summary>
        /// The class computes nothing from m_nCdTime and m_nCdStartTime. Adding the int to the long
        /// promotes the int to long, so their sum cannot overflow int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long m_nCdStartTime
        {
            get { return this._m_nCdStartTime; }
            set
            {
                this._m_nCdStartTime = value;
                this.m_nCdStartTimeHasVal = true;
            }
        }

        private bool m_nCdStartTimeHasVal = false;
        public bool m_nCdStartTimeSpecified { get { var n = this.m_nCdStartTime; return m_nCdStartTimeHasVal; } }
    }
}
