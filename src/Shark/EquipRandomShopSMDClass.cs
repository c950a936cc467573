/*
 * Defines protobuf-net message contracts: each class carries its own MessageAttribute number, and
 * each field is written under its ProtoMember tag. Every int field uses one pattern. A public
 * backing field holds the value, and a property setter stores it and raises a private has-value
 * flag. A read-only Specified property reports that flag, so a field that was assigned can be told
 * apart from one left at its default. List fields start as empty lists instead. SMDRandomShopInfo
 * groups SMDRandomShopData entries, and SMDUserExtraData groups SMDSkill entries.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    // 神器洗练请求
    [global::MessageAttribute((global::System.UInt16)1841)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDSmeltBody
    {

        // 神器等级ID
        public int _m_LevelID;

        // 器灵神力值: 神器的神力必须与主角等级匹配, 所以这里看成神力值可能更贴切
        public int _m_CurExp;

        /// <summary>
        /// 神器等级ID
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int m_LevelID
        {
            get { return _m_LevelID; }
            // Any assignment marks the field present, including an assignment of 0. For example, a
            // new instance reports m_LevelIDSpecified as false, and after m_LevelID = 0 it reports
            // true while the value is still 0.
            set
            {
                _m_LevelID = value;
                m_LevelIDHasVal = true;
            }
        }
        /// <summary>
        /// Starts false, and only the setter above ever changes it, to true. Nothing in this class
        /// clears it, so once assigned the field stays marked for the object's lifetime.
        /// </summary>
        private bool m_LevelIDHasVal = false;
        /// <summary>
        /// Follows the protobuf-net Name plus Specified convention. Deserialization assigns through
        /// the m_LevelID property, so a message that carried tag 1 reads true here. Writing
        /// _m_LevelID directly leaves this false.
        /// </summary>
        public bool m_LevelIDSpecified
        {
            get
            {
                var obj = m_LevelID;
                return m_LevelIDHasVal;
            }
        }

        /// <summary>
        /// 器灵神力值: 神器的神力必须与主角等级匹配, 所以这里看成神力值可能更贴切
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int m_CurExp
        {
            get { return _m_CurExp; }
            // Same rule as m_LevelID: the flag tracks assignment, not a non-zero value, so a value
            // of 0 that was set still counts as specified.
            set
            {
                _m_CurExp = value;
                m_CurExpHasVal = true;
            }
        }
        /// <summary>
        /// Raised only by the m_CurExp setter and independent of the m_LevelID flag, so one field
        /// can be marked while the other is not.
        /// </summary>
        private bool m_CurExpHasVal = false;
        public bool m_CurExpSpecified
        {
            get
            {
                var obj = m_CurExp;
                return m_CurExpHasVal;
            }
        }
    }

    // 神器洗练回应
    [global::MessageAttribute((global::System.UInt16)1842)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDSmeltBodyElement
    {

        // 神器等级ID
        public int _m_LevelID;

        // 器灵神力值: 神器的神力必须与主角等级匹配, 所以这里看成神力值可能更贴切
        public int _m_CurExp;

        /// <summary>
        /// 神器等级ID
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int m_LevelID
        {
            get { return _m_LevelID; }
            // This class has the same two fields under the same tags 1 and 2 as SMDSmeltBody, with
            // its own message number. The setter follows the same assignment-marks-present rule.
            set
            {
                _m_LevelID = value;
                m_LevelIDHasVal = true;
            }
        }
        /// <summary>
        /// Separate per instance. Copying values from a request object into this object through the
        /// properties raises these flags; copying the backing fields does not.
        /// </summary>
        private bool m_LevelIDHasVal = false;
        public bool m_LevelIDSpecified
        {
            get
            {
                var obj = m_LevelID;
                return m_LevelIDHasVal;
            }
        }
        /// <summary>
        /// 器灵神力值: 神器的神力必须与主角等级匹配, 所以这里看成神力值可能更贴切
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int m_CurExp
        {
            get { return _m_CurExp; }
            set
            {
                _m_CurExp = value;
                m_CurExpHasVal = true;
            }
        }
        private bool m_CurExpHasVal = false;
        public bool m_CurExpSpecified
        {
            get
            {
                var obj = m_CurExp;
                return m_CurExpHasVal;
            }
        }
    }


    #region SOME EXTEND

    /// <summary>
    /// Two repeated int fields under tags 1 and 2. Both lists are created at construction, so
    /// neither is null unless a caller replaces it.
    /// </summary>
    [global::MessageAttribute((global::System.UInt16)1843)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDEquipInlayUnit
    {

        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int")]
        public System.Collections.Generic.List<int> SlotArray = new System.Collections.Generic.List<int>();

        /// <summary>
        /// Kept apart from SlotArray. Nothing in this class ties the two lists' lengths or indexes
        /// together, so code that pairs them by position must keep them aligned itself.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
        public System.Collections.Generic.List<int> CuiLianArray = new System.Collections.Generic.List<int>();

    }

    /// <summary>
    /// Two int fields under tags 1 and 2, using the same backing-field, setter-flag and Specified
    /// pattern as the messages above.
    /// </summary>
    [global::MessageAttribute((global::System.UInt16)1844)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDGodEquipStr
    {

        public int _m_LevelID;

        public int _m_HopeExp;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int m_LevelID
        {
            get { return _m_LevelID; }
            set
            {
                _m_LevelID = value;
                m_LevelIDHasVal = true;
            }
        }
        /// <summary>
        /// Starts false and becomes true on the first assignment to m_LevelID through the property,
        /// even if the value assigned is 0.
        /// </summary>
        private bool m_LevelIDHasVal = false;
        public bool m_LevelIDSpecified
        {
            get
            {
                var obj = m_LevelID;
                return m_LevelIDHasVal;
            }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int m_HopeExp
        {
            // Returns the backing field as is. A field that was never set reads 0, so check
            // m_HopeExpSpecified to tell that case from an explicit 0.
            get { return _m_HopeExp; }
            set
            {
                _m_HopeExp = value;
                m_HopeExpHasVal = true;
            }
        }
        private bool m_HopeExpHasVal = false;
        public bool m_HopeExpSpecified
        {
            get
            {
                var obj = m_HopeExp;
                return m_HopeExpHasVal;
            }
        }
    }

    /// <summary>
    /// Holds its SMDSkill entries as repeated field 1. The list starts empty rather than null, so
    /// callers can add to it right after construction.
    /// </summary>
    [global::MessageAttribute((global::System.UInt16)1845)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDUserExtraData
    {
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDSkill")]
        public System.Collections.Generic.List<SMDSkill> m_SkillList = new System.Collections.Generic.List<SMDSkill>();

    }

    /// <summary>
    /// Ten independent int fields. Tags 1 to 5 carry the AttrAndValue fields and tags 6 to 10 the
    /// AttrQuality fields, so the field with index n in the second group uses tag n + 5; for
    /// example, m_AttrQuality3 is tag 8. Each field has its own flag, so some can be marked set
    /// while others are not.
    /// </summary>
    [global::MessageAttribute((global::System.UInt16)1846)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDEquipExAttr
    {
        /// <summary>
        /// Public backing fields. Assigning them directly skips the has-value flags, so a Specified
        /// property stays false even though the field holds a value.
        /// </summary>
        public int _m_AttrAndValue1;

        public int _m_AttrAndValue2;

        public int _m_AttrAndValue3;

        public int _m_AttrAndValue4;

        public int _m_AttrAndValue5;

        public int _m_AttrQuality1;

        public int _m_AttrQuality2;

        public int _m_AttrQuality3;

        public int _m_AttrQuality4;

        public int _m_AttrQuality5;

        [global::ProtoBuf.ProtoMember(1, IsRequired=true)]
        public int m_AttrAndValue1
        {
            get { return _m_AttrAndValue1; }
            set
            {
                _m_AttrAndValue1 = value;
                m_AttrAndValue1HasVal = true;
            }
        }
        /// <summary>
        /// Each value field has its own flag. Setting m_AttrAndValue1 does not mark m_AttrQuality1,
        /// even though the two share an index in their names.
        /// </summary>
        private bool m_AttrAndValue1HasVal = false;
        public bool m_AttrAndValue1Specified
        {
            get
            {
                var obj = m_AttrAndValue1;
                return m_AttrAndValue1HasVal;
            }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired=true)]
        public int m_AttrAndValue2
        {
            get { return _m_AttrAndValue2; }
            set
            {
                _m_AttrAndValue2 = value;
                m_AttrAndValue2HasVal = true;
            }
        }
        private bool m_AttrAndValue2HasVal = false;
        public bool m_AttrAndValue2Specified
        {
            get
            {
                var obj = m_AttrAndValue2;
                return m_AttrAndValue2HasVal;
            }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired=true)]
        public int m_AttrAndValue3
        {
            get { return _m_AttrAndValue3; }
            set
            {
                _m_AttrAndValue3 = value;
                m_AttrAndValue3HasVal = true;
            }
        }
        private bool m_AttrAndValue3HasVal = false;
        public bool m_AttrAndValue3Specified
        {
            get
            {
                var obj = m_AttrAndValue3;
                return m_AttrAndValue3HasVal;
            }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired=true)]
        public int m_AttrAndValue4
        {
            get { return _m_AttrAndValue4; }
            set
            {
                _m_AttrAndValue4 = value;
                m_AttrAndValue4HasVal = true;
            }
        }
        private bool m_AttrAndValue4HasVal = false;
        public bool m_AttrAndValue4Specified
        {
            get
            {
                var obj = m_AttrAndValue4;
                return m_AttrAndValue4HasVal;
            }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired=true)]
        public int m_AttrAndValue5
        {
            get { return _m_AttrAndValue5; }
            set
            {
                _m_AttrAndValue5 = value;
                m_AttrAndValue5HasVal = true;
            }
        }
        private bool m_AttrAndValue5HasVal = false;
        public bool m_AttrAndValue5Specified
        {
            get
            {
                var obj = m_AttrAndValue5;
                return m_AttrAndValue5HasVal;
            }
        }

        /// <summary>
        /// Tag numbers, not member order, are what the encoded data carries. Changing tags 6 to 10
        /// would make data encoded under the old numbers load into different fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired=true)]
        public int m_AttrQuality1
        {
            get { return _m_AttrQuality1; }
            set
            {
                _m_AttrQuality1 = value;
                m_AttrQuality1HasVal = true;
            }
        }
        private bool m_AttrQuality1HasVal = false;
        public bool m_AttrQuality1Specified
        {
            get
            {
                var obj = m_AttrQuality1;
                return m_AttrQuality1HasVal;
            }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired=true)]
        public int m_AttrQuality2
        {
            get { return _m_AttrQuality2; }
            set
            {
                _m_AttrQuality2 = value;
                m_AttrQuality2HasVal = true;
            }
        }
        private bool m_AttrQuality2HasVal = false;
        public bool m_AttrQuality2Specified
        {
            get
            {
                var obj = m_AttrQuality2;
                return m_AttrQuality2HasVal;
            }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired=true)]
        public int m_AttrQuality3
        {
            get { return _m_AttrQuality3; }
            set
            {
                _m_AttrQuality3 = value;
                m_AttrQuality3HasVal = true;
            }
        }
        private bool m_AttrQuality3HasVal = false;
        public bool m_AttrQuality3Specified
        {
            get
            {
                var obj = m_AttrQuality3;
                return m_AttrQuality3HasVal;
            }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired=true)]
        public int m_AttrQuality4
        {
            get { return _m_AttrQuality4; }
            set
            {
                _m_AttrQuality4 = value;
                m_AttrQuality4HasVal = true;
            }
        }
        private bool m_AttrQuality4HasVal = false;
        public bool m_AttrQuality4Specified
        {
            get
            {
                var obj = m_AttrQuality4;
                return m_AttrQuality4HasVal;
            }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired=true)]
        public int m_AttrQuality5
        {
            get { return _m_AttrQuality5; }
            set
            {
                _m_AttrQuality5 = value;
                m_AttrQuality5HasVal = true;
            }
        }
        /// <summary>
        /// Last of the ten flags, raised only by the m_AttrQuality5 setter.
        /// </summary>
        private bool m_AttrQuality5HasVal = false;
        public bool m_AttrQuality5Specified
        {
            get
            {
                var obj = m_AttrQuality5;
                return m_AttrQuality5HasVal;
            }
        }
    }

    /// <summary>
    /// Groups three lists of SMDRandomShopData under tags 1, 2 and 4, and a list of ints under tag
    /// 3. Each list is created empty at construction.
    /// </summary>
    [global::MessageAttribute((global::System.UInt16)1847)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDRandomShopInfo
    {
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDRandomShopData")]
        public List<SMDRandomShopData> PurchaseInfo = new List<SMDRandomShopData>();//商店信息
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDRandomShopData")]
        public List<SMDRandomShopData> RandomShopInfo = new List<SMDRandomShopData>();//商店信息
        /// <summary>
        /// Holds ints only, not SMDRandomShopData entries. Nothing in this class links its entries
        /// by position or value to the other three lists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.int")]
        public List<int> CurRandomPurchaseInfo = new List<int>();//商店当前商品ID
        /// <summary>
        /// Shares its element type with PurchaseInfo and RandomShopInfo, but is read and written
        /// under its own tag 4, so entries never move between these lists during serialization.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, TypeName = "Shark.SMDRandomShopData")]
        public List<SMDRandomShopData> LimitItemInfo = new List<SMDRandomShopData>();

    }

    /// <summary>
    /// Six int fields under tags 1 to 6, each following the setter-flag and Specified pattern. An
    /// entry created but never assigned reports every Specified property as false and every value
    /// as 0.
    /// </summary>
    [global::MessageAttribute((global::System.UInt16)1848)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDRandomShopData
    {
        /// <summary>
        /// Public backing fields. Writing these directly bypasses the flags that the Specified
        /// properties report.
        /// </summary>
        public int _m_ShopId;

        public int _m_ItemCount;

        public int _m_CountLimit;

        public int _m_ConsumItemId;

        public int _m_ConsumNum;

        public int _m_ItemId;

        /// <summary>
        /// ID
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired=true)]
        public int m_ShopId
        {
            get { return _m_ShopId; }
            set
            {
                _m_ShopId = value;
                m_ShopIdHasVal = true;
            }
        }
        /// <summary>
        /// Becomes true on the first assignment to m_ShopId through the property, and no member
        /// resets it.
        /// </summary>
        private bool m_ShopIdHasVal = false;
        public bool m_ShopIdSpecified
        {
            get
            {
                var obj = m_ShopId;
                return m_ShopIdHasVal;
            }
        }
        /// <summary>
        /// 数量
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int m_ItemCount
        {
            get { return _m_ItemCount; }
            set
            {
                _m_ItemCount = value;
                m_ItemCountHasVal = true;
            }
        }
        private bool m_ItemCountHasVal = false;
        public bool m_ItemCountSpecified
        {
            get
            {
                var obj = m_ItemCount;
                return m_ItemCountHasVal;
            }
        }
        /// <summary>
        /// No check in this class relates m_CountLimit to m_ItemCount. Each is stored exactly as
        /// assigned, including negative values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int m_CountLimit
        {
            get { return _m_CountLimit; }
            set
            {
                _m_CountLimit = value;
                m_CountLimitHasVal = true;
            }
        }
        private bool m_CountLimitHasVal = false;
        public bool m_CountLimitSpecified
        {
            get
            {
                var obj = m_CountLimit;
                return m_CountLimitHasVal;
            }
        }
        /// <summary>
        /// Kept separate from m_ItemId under tag 6. The two are distinct fields, and nothing here
        /// requires them to differ or to match.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int m_ConsumItemId
        {
            get { return _m_ConsumItemId; }
            set
            {
                _m_ConsumItemId = value;
                m_ConsumItemIdHasVal = true;
            }
        }
        private bool m_ConsumItemIdHasVal = false;
        public bool m_ConsumItemIdSpecified
        {
            get
            {
                var obj = m_ConsumItemId;
                return m_ConsumItemIdHasVal;
            }
        }
        /// <summary>
        /// Stored as given without a range check, so 0 or a negative number passes through
        /// unchanged and still counts as specified once assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int m_ConsumNum
        {
            get { return _m_ConsumNum; }
            set
            {
                _m_ConsumNum = value;
                m_ConsumNumHasVal = true;
            }
        }
        private bool m_ConsumNumHasVal = false;
        public bool m_ConsumNumSpecified
        {
            get
            {
                var obj = m_ConsumNum;
                return m_ConsumNumHasVal;
            }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int m_ItemId
        {
            get { return _m_ItemId; }
            set
            {
                _m_ItemId = value;
                m_ItemIdHasVal = true;
            }
        }
        /// <summary>
        /// Raised only by the m_ItemId setter. As with every flag in this file, it records
        /// assignment, not whether the value is non-zero.
        /// </summary>
        private bool m_ItemIdHasVal = false;
        public bool m_ItemIdSpecified
        {
            get
            {
                var obj = m_ItemId;
                return m_ItemIdHasVal;
            }
        }
    }
    #endregion
}
