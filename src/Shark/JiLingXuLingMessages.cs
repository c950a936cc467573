/*
 * Defines the data contracts for a block of network messages, each class tagged with a numeric
 * message id from 1563 to 1603 and serialized by protobuf-net. Every scalar member follows one
 * scheme: a public backing field, a property whose setter also raises a private has-value flag,
 * and a read-only XSpecified property that protobuf-net checks before writing it, so only members
 * assigned through their property reach the wire. Members typed as other messages also need a
 * non-null value, and list members have no flag and are written element by element. Several
 * classes carry no members at all, so their message id is their whole content. The classes share
 * no state; the only order they need is assigning a property before the message is serialized.
 */
namespace Shark
{
    using global::System;
    using global::System.IO;
    using global::System.Threading;
    using global::System.Collections.Generic;

    using ProtoBuf;
    //灵罡绪灵  注灵请求
    [global::Message(1563)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_LingGangXuLingLevelUp_Ask
    {
        /// <summary>
        /// Request with three integer fields at tags 1 to 3. The attribute appears here as Message
        /// and elsewhere as MessageAttribute; C# accepts the name with or without the Attribute
        /// suffix, so both spellings apply the same message-id attribute.
        /// </summary>
        public CG_LingGangXuLingLevelUp_Ask() {}
        
        /// <summary>
        /// The backing field is public, but writing _Id directly skips IdHasVal, so IdSpecified
        /// stays false and the value is left out when serializing, even if it is nonzero. Assign
        /// through the Id property whenever the value must be sent.
        /// </summary>
        public int _Id;
        /// <summary>
        /// Only the tag number 1 goes on the wire; Name is used for schema naming. TwosComplement
        /// is a plain varint: Id = 5 takes one byte, while Id = -1 takes ten bytes, because
        /// negative values are sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            // The flag is raised even when the assigned value is 0, so an explicit zero is still
            // written and stays distinct from a field that was never set. Because ProtoMember sits
            // on the property, deserializing also goes through this setter and raises the flag for
            // each field that arrived.
            set { _Id = value; IdHasVal = true; }
        }
        /// <summary>
        /// Starts false on every new instance, so a freshly built message writes none of its fields
        /// until their properties are assigned.
        /// </summary>
        private bool IdHasVal = false;
        /// <summary>
        /// protobuf-net recognizes a public bool property named after the member with a Specified
        /// suffix and writes the member only when it returns true. The result depends on the flag
        /// alone, not on the value of Id.
        /// </summary>
        public bool IdSpecified { get { int val = this.Id; return IdHasVal; } } 

        /// <summary>
        /// Same scheme as Id: assign through Type so TypeSpecified becomes true and tag 2 is
        /// written.
        /// </summary>
        public int _Type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        private bool TypeHasVal = false;
        public bool TypeSpecified { get { int val = this.Type; return TypeHasVal; } } 

        /// <summary>
        /// Third field of the request; only the property setter raises OptionHasVal.
        /// </summary>
        public int _Option;
        /// <summary>
        /// Tag 3. Like tags 1 and 2 it is marked required, but whether it is written still depends
        /// on OptionSpecified, which is true only after Option has been assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Option
        {
            get { return _Option; }
            set { _Option = value; OptionHasVal = true; }
        }
        private bool OptionHasVal = false;
        public bool OptionSpecified { get { int val = this.Option; return OptionHasVal; } } 
    }

    //灵罡绪灵 注灵回包
    [global::MessageAttribute(1564)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_LingGangXuLingLevelUp_Ret
    {
        /// <summary>
        /// Reply with the same Id and Type names at the same tags 1 and 2 as message 1563, followed
        /// by a success flag and an optional count.
        /// </summary>
        public GC_LingGangXuLingLevelUp_Ret() {}
        
        /// <summary>
        /// Written at tag 1 only after Id is assigned through the property.
        /// </summary>
        public int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        private bool IdHasVal = false;
        public bool IdSpecified { get { int val = this.Id; return IdHasVal; } } 

        /// <summary>
        /// Tag 2 in this reply, matching the tag Type uses in the request class.
        /// </summary>
        public int _Type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        private bool TypeHasVal = false;
        public bool TypeSpecified { get { int val = this.Type; return TypeHasVal; } } 

        //true成功 false失败
        public bool _Success;
        /// <summary>
        /// A bool with DataFormat.Default is encoded as a varint of 0 or 1. Because the setter
        /// raises the flag, assigning Success = false still writes a 0 rather than leaving the
        /// field out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Success", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Success
        {
            get { return _Success; }
            set { _Success = value; SuccessHasVal = true; }
        }
        private bool SuccessHasVal = false;
        public bool SuccessSpecified { get { bool val = this.Success; return SuccessHasVal; } } 

        //灵物数量槽
        public int _LingWuCount;
        /// <summary>
        /// Marked optional in the contract; when LingWuCount is never assigned, tag 4 is absent and
        /// a reader sees the default 0 with LingWuCountSpecified false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"LingWuCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LingWuCount
        {
            get { return _LingWuCount; }
            set { _LingWuCount = value; LingWuCountHasVal = true; }
        }
        private bool LingWuCountHasVal = false;
        public bool LingWuCountSpecified { get { int val = this.LingWuCount; return LingWuCountHasVal; } } 
    }

    //灵罡绪灵 请求灵罡绪灵面板
    [global::MessageAttribute(1565)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_GetLingGangXuLing
    {
        /// <summary>
        /// Has no members, so it serializes to zero bytes and the message id alone carries the
        /// request.
        /// </summary>
        public CG_GetLingGangXuLing() {}
    }

    //灵罡绪灵 同步灵罡绪灵数据
    [global::MessageAttribute(1566)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SyncLingGangXuLingData
    {
        /// <summary>
        /// Carries one nested message at tag 1; its content is defined by the SMDLingGangXuLing
        /// type.
        /// </summary>
        public GC_SyncLingGangXuLingData() {}
        
        /// <summary>
        /// Setting this field directly leaves LingGangXuLingHasVal false, so the nested data would
        /// not be serialized.
        /// </summary>
        public SMDLingGangXuLing _LingGangXuLing;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LingGangXuLing", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SMDLingGangXuLing LingGangXuLing
        {
            get { return _LingGangXuLing; }
            set { _LingGangXuLing = value; LingGangXuLingHasVal = true; }
        }
        private bool LingGangXuLingHasVal = false;
        /// <summary>
        /// Unlike the scalar members, this check also requires a non-null value: assigning null
        /// raises the flag, but the member is still omitted.
        /// </summary>
        public bool LingGangXuLingSpecified { get { return this.LingGangXuLing != null && LingGangXuLingHasVal; } } 
    }

    //藏宝地图 选择宝图场景
    [global::MessageAttribute(1567)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_JiLingSelTreasureScene
    {
        /// <summary>
        /// Request holding one optional integer at tag 1; without an assignment the message is
        /// empty on the wire.
        /// </summary>
        public CG_JiLingSelTreasureScene() {}
        
        public int _TabId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TabId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TabId
        {
            get { return _TabId; }
            set { _TabId = value; TabIdHasVal = true; }
        }
        private bool TabIdHasVal = false;
        /// <summary>
        /// True only after TabId has been assigned, including an assignment of 0.
        /// </summary>
        public bool TabIdSpecified { get { int val = this.TabId; return TabIdHasVal; } } 
    }

    //藏宝地图 选择宝图返回
    [global::MessageAttribute(1568)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_JiLingSelTreasureScene
    {
        /// <summary>
        /// Reply carrying two optional scene ids at tags 1 and 2; each is written only if its own
        /// property was assigned, so either can be absent on its own.
        /// </summary>
        public GC_JiLingSelTreasureScene() {}
        
        /// <summary>
        /// The member name CcurTreasureSceneId is the one written into the contract through Name,
        /// so renaming it changes the schema name but not the tag 1 used on the wire.
        /// </summary>
        public int _CcurTreasureSceneId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CcurTreasureSceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CcurTreasureSceneId
        {
            get { return _CcurTreasureSceneId; }
            set { _CcurTreasureSceneId = value; CcurTreasureSceneIdHasVal = true; }
        }
        private bool CcurTreasureSceneIdHasVal = false;
        public bool CcurTreasureSceneIdSpecified { get { int val = this.CcurTreasureSceneId; return CcurTreasureSceneIdHasVal; } } 

        /// <summary>
        /// Tag 2; independent of tag 1, so a reader must check NextTreasureSceneIdSpecified rather
        /// than assume both values arrive together.
        /// </summary>
        public int _NextTreasureSceneId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"NextTreasureSceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int NextTreasureSceneId
        {
            get { return _NextTreasureSceneId; }
            set { _NextTreasureSceneId = value; NextTreasureSceneIdHasVal = true; }
        }
        private bool NextTreasureSceneIdHasVal = false;
        public bool NextTreasureSceneIdSpecified { get { int val = this.NextTreasureSceneId; return NextTreasureSceneIdHasVal; } } 
    }

    //藏宝地图 发送藏宝地图奖励刷新列表
    [global::MessageAttribute(1569)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_JiLingSendTreasureRewardList
    {
        /// <summary>
        /// Holds only a repeated integer field, so the message size grows with the list and an
        /// empty list produces an empty message.
        /// </summary>
        public GC_JiLingSendTreasureRewardList() {}
        
        /// <summary>
        /// Lists have no has-value flag: the list starts empty rather than null, and an empty list
        /// writes nothing. Without IsPacked each element gets its own tag-1 key, so [7, 9] is
        /// written as two separate tag-1 entries. TypeName only affects the generated schema.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int", Name=@"TreasureRewardList1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> TreasureRewardList1 = new List<int>();
    }

    //藏宝地图 请求领取奖励
    [global::MessageAttribute(1570)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_JiLingGetTreasureReward
    {
        /// <summary>
        /// No members; the message id alone is the request.
        /// </summary>
        public CG_JiLingGetTreasureReward() {}
    }

    //藏宝地图 发送领取奖励
    [global::MessageAttribute(1571)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_JiLingGetTreasureReward
    {
        /// <summary>
        /// Reply with one optional 64-bit value at tag 1.
        /// </summary>
        public GC_JiLingGetTreasureReward() {}
        
        /// <summary>
        /// A long encoded as a TwosComplement varint; a value that fits in 7 bits takes one byte,
        /// and larger values take more bytes.
        /// </summary>
        public long _GetRewardTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"GetRewardTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GetRewardTime
        {
            get { return _GetRewardTime; }
            set { _GetRewardTime = value; GetRewardTimeHasVal = true; }
        }
        private bool GetRewardTimeHasVal = false;
        public bool GetRewardTimeSpecified { get { long val = this.GetRewardTime; return GetRewardTimeHasVal; } } 
    }

    //灵兽 灵印属性增幅请求
    [global::MessageAttribute(1572)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_JiLingAttrExtends
    {
        /// <summary>
        /// No members, so the request carries nothing but its id.
        /// </summary>
        public CG_JiLingAttrExtends() {}
    }

    //灵悟 灵印属性增幅回包
    [global::MessageAttribute(1573)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_JiLingAttrExtends
    {
        /// <summary>
        /// Reply with one optional integer at tag 1, written only once JiLingAttrPercentLevel has
        /// been assigned.
        /// </summary>
        public GC_JiLingAttrExtends() {}
        
        public int _JiLingAttrPercentLevel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"JiLingAttrPercentLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int JiLingAttrPercentLevel
        {
            get { return _JiLingAttrPercentLevel; }
            set { _JiLingAttrPercentLevel = value; JiLingAttrPercentLevelHasVal = true; }
        }
        private bool JiLingAttrPercentLevelHasVal = false;
        public bool JiLingAttrPercentLevelSpecified { get { int val = this.JiLingAttrPercentLevel; return JiLingAttrPercentLevelHasVal; } } 
    }

    //灵悟升级请求
    [global::MessageAttribute(1574)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_JiLingWuHunLevelUp
    {
        /// <summary>
        /// Request with one optional integer named type at tag 1.
        /// </summary>
        public CG_JiLingWuHunLevelUp() {}
        
        /// <summary>
        /// The lowercase name type is used as it stands in the property, the flag and the Specified
        /// property, because protobuf-net matches the Specified property by the member name.
        /// </summary>
        public int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; typeHasVal = true; }
        }
        private bool typeHasVal = false;
        public bool typeSpecified { get { int val = this.type; return typeHasVal; } } 
    }

    //灵悟升级回包
    [global::MessageAttribute(1575)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_JiLingWuHunLevelUp
    {
        /// <summary>
        /// The reply's only member uses tag 6; tags 1 to 5 are unused in this class, so the sending
        /// and receiving sides must both map the nested data to tag 6.
        /// </summary>
        public GC_JiLingWuHunLevelUp() {}
        
        public SMDWuHunJiLingData _WuHunJiLingData;
        /// <summary>
        /// Changing this tag number would make the receiving side skip the field as unknown, so it
        /// must match the tag the other side uses.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"WuHunJiLingData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SMDWuHunJiLingData WuHunJiLingData
        {
            get { return _WuHunJiLingData; }
            set { _WuHunJiLingData = value; WuHunJiLingDataHasVal = true; }
        }
        private bool WuHunJiLingDataHasVal = false;
        /// <summary>
        /// Requires both an assignment and a non-null value before WuHunJiLingData is serialized.
        /// </summary>
        public bool WuHunJiLingDataSpecified { get { return this.WuHunJiLingData != null && WuHunJiLingDataHasVal; } } 
    }

    //器灵升级请求
    [global::MessageAttribute(1576)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_JiLingQiLingLevelUp
    {
        /// <summary>
        /// Request with two optional integers, type at tag 1 and TabId at tag 2, each written only
        /// if assigned.
        /// </summary>
        public CG_JiLingQiLingLevelUp() {}
        
        public int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; typeHasVal = true; }
        }
        private bool typeHasVal = false;
        public bool typeSpecified { get { int val = this.type; return typeHasVal; } } 

        /// <summary>
        /// Second optional field; it can be sent without type, since each field has its own flag.
        /// </summary>
        public int _TabId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"TabId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TabId
        {
            get { return _TabId; }
            set { _TabId = value; TabIdHasVal = true; }
        }
        private bool TabIdHasVal = false;
        public bool TabIdSpecified { get { int val = this.TabId; return TabIdHasVal; } } 
    }

    //器灵升级回包
    [global::MessageAttribute(1577)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_JiLingQiLingLevelUp
    {
        /// <summary>
        /// Reply repeating the request's type and TabId at tags 1 and 2 and adding Level at tag 3.
        /// </summary>
        public GC_JiLingQiLingLevelUp() {}
        
        public int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; typeHasVal = true; }
        }
        private bool typeHasVal = false;
        public bool typeSpecified { get { int val = this.type; return typeHasVal; } } 

        public int _TabId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"TabId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TabId
        {
            get { return _TabId; }
            set { _TabId = value; TabIdHasVal = true; }
        }
        private bool TabIdHasVal = false;
        public bool TabIdSpecified { get { int val = this.TabId; return TabIdHasVal; } } 

        /// <summary>
        /// Tag 3, written only once Level has been assigned.
        /// </summary>
        public int _Level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        private bool LevelHasVal = false;
        public bool LevelSpecified { get { int val = this.Level; return LevelHasVal; } } 
    }

    //灵修进阶请求
    [global::MessageAttribute(1578)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_JiLingTelvarelJieLevelUp
    {
        /// <summary>
        /// No members; the request and its reply 1579 both carry nothing but their ids.
        /// </summary>
        public CG_JiLingTelvarelJieLevelUp() {}
    }

    //灵修进阶回包
    [global::MessageAttribute(1579)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_JiLingTelvarelJieLevelUp
    {
        /// <summary>
        /// Empty reply, so any result it reports is conveyed only by its id arriving.
        /// </summary>
        public GC_JiLingTelvarelJieLevelUp() {}
    }

    //灵囊升级请求
    [global::MessageAttribute(1580)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_JiLingDestinyLevelUp
    {
        /// <summary>
        /// Another empty request; its reply is message 1581.
        /// </summary>
        public CG_JiLingDestinyLevelUp() {}
    }

    //灵囊升级回包
    [global::MessageAttribute(1581)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_JiLingDestinyLevelUp
    {
        /// <summary>
        /// Empty reply to message 1580.
        /// </summary>
        public GC_JiLingDestinyLevelUp() {}
    }

    //灵性分解请求
    [global::MessageAttribute(1582)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_JiLingDecompose
    {
        /// <summary>
        /// Request pairing an optional integer with a repeated list of 64-bit ids.
        /// </summary>
        public CG_JiLingDecompose() {}
        
        public int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; typeHasVal = true; }
        }
        private bool typeHasVal = false;
        public bool typeSpecified { get { int val = this.type; return typeHasVal; } } 

        /// <summary>
        /// Each long in the list is written as its own tag-2 entry. An empty list writes no tag 2
        /// at all, while type is still written if it was assigned, so the two members are
        /// independent on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.long", Name=@"DecomposeList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<long> DecomposeList = new List<long>();
    }

    //灵性分解回包
    [global::MessageAttribute(1583)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_JiLingDecompose
    {
        /// <summary>
        /// Reply with the same two tags and types as message 1582.
        /// </summary>
        public GC_JiLingDecompose() {}
        
        public int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; typeHasVal = true; }
        }
        private bool typeHasVal = false;
        public bool typeSpecified { get { int val = this.type; return typeHasVal; } } 

        /// <summary>
        /// Replacing this list with null leaves nothing to enumerate; the initializer keeps it
        /// empty rather than null for new instances.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.long", Name=@"DecomposeList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<long> DecomposeList = new List<long>();
    }

    //灵兽圣器返回数据
    [global::MessageAttribute(1584)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SysJiLingBagList
    {
        /// <summary>
        /// Reply carrying one optional nested message at tag 1.
        /// </summary>
        public GC_SysJiLingBagList() {}
        
        public SMDJiLingBagUnit _JiLingBagUnit;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"JiLingBagUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SMDJiLingBagUnit JiLingBagUnit
        {
            get { return _JiLingBagUnit; }
            set { _JiLingBagUnit = value; JiLingBagUnitHasVal = true; }
        }
        private bool JiLingBagUnitHasVal = false;
        /// <summary>
        /// Omitted when JiLingBagUnit is null or was never assigned through the property.
        /// </summary>
        public bool JiLingBagUnitSpecified { get { return this.JiLingBagUnit != null && JiLingBagUnitHasVal; } } 
    }

    //播放动画
    [global::MessageAttribute(1585)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_PlayEffect
    {
        /// <summary>
        /// Request whose only member is a repeated integer list despite its singular name.
        /// </summary>
        public CG_PlayEffect() {}
        
        /// <summary>
        /// Each entry becomes its own tag-1 field; for an empty list the message is empty and only
        /// its id arrives.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int", Name=@"TabId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> TabId = new List<int>();
    }

    //同步动画
    [global::MessageAttribute(1586)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_PlayEffect
    {
        /// <summary>
        /// Reply with the same single list at tag 1 as message 1585.
        /// </summary>
        public GC_PlayEffect() {}
        
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int", Name=@"TabId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> TabId = new List<int>();
    }

    //自动绑定数据 更改请求
    [global::MessageAttribute(1587)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ChangeAutoBindData_Ask
    {
        /// <summary>
        /// Request carrying a list of item ids at tag 1.
        /// </summary>
        public CG_ChangeAutoBindData_Ask() {}
        
        /// <summary>
        /// Sent element by element in list order; duplicates are written as separate entries, since
        /// nothing here removes them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int", Name=@"ItemIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> ItemIds = new List<int>();
    }

    //自动绑定数据 更改回包
    [global::MessageAttribute(1588)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ChangeAutoBindData_Ret
    {
        /// <summary>
        /// Reply with the same list layout as message 1587.
        /// </summary>
        public GC_ChangeAutoBindData_Ret() {}
        
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int", Name=@"ItemIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> ItemIds = new List<int>();
    }

    //同步虚灵仙阵 每日领奖次数
    [global::MessageAttribute(1589)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SyncXuLingXianZhen
    {
        /// <summary>
        /// Pushes two integer counters at tags 1 and 2, both marked required.
        /// </summary>
        public GC_SyncXuLingXianZhen() {}
        
        /// <summary>
        /// Must be assigned through KillLittleMonster, even when the value is 0, for tag 1 to be
        /// written.
        /// </summary>
        public int _KillLittleMonster;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"KillLittleMonster", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int KillLittleMonster
        {
            get { return _KillLittleMonster; }
            set { _KillLittleMonster = value; KillLittleMonsterHasVal = true; }
        }
        private bool KillLittleMonsterHasVal = false;
        public bool KillLittleMonsterSpecified { get { int val = this.KillLittleMonster; return KillLittleMonsterHasVal; } } 

        /// <summary>
        /// Tag 2, independent of tag 1; assigning only one counter sends only that one.
        /// </summary>
        public int _KillMiddleMonster;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"KillMiddleMonster", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int KillMiddleMonster
        {
            get { return _KillMiddleMonster; }
            set { _KillMiddleMonster = value; KillMiddleMonsterHasVal = true; }
        }
        private bool KillMiddleMonsterHasVal = false;
        public bool KillMiddleMonsterSpecified { get { int val = this.KillMiddleMonster; return KillMiddleMonsterHasVal; } } 
    }

    //虚灵仙阵 进入boss结算倒计时
    [global::MessageAttribute(1590)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_XuLingXianZhenBossEnter
    {
        /// <summary>
        /// Carries one 64-bit count at tag 1.
        /// </summary>
        public GC_XuLingXianZhenBossEnter() {}
        
        /// <summary>
        /// The unit and reference point of CountDown are decided by the code that fills it; this
        /// class only transports the number.
        /// </summary>
        public long _CountDown;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CountDown
        {
            get { return _CountDown; }
            set { _CountDown = value; CountDownHasVal = true; }
        }
        private bool CountDownHasVal = false;
        public bool CountDownSpecified { get { long val = this.CountDown; return CountDownHasVal; } } 
    }

    //虚灵仙阵 通知客户端boss死亡
    [global::MessageAttribute(1591)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_XuLingXianZhenBossDead
    {
        /// <summary>
        /// Carries one integer id at tag 1, written only after Id is assigned.
        /// </summary>
        public GC_XuLingXianZhenBossDead() {}
        
        public int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        private bool IdHasVal = false;
        public bool IdSpecified { get { int val = this.Id; return IdHasVal; } } 
    }

    //守皇玺 请求激活
    [global::MessageAttribute(1592)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestActiveShouHuangXi_Ask
    {
        /// <summary>
        /// No members; the request is identified solely by its id.
        /// </summary>
        public CG_RequestActiveShouHuangXi_Ask() {}
    }

    //守皇玺 激活回包
    [global::MessageAttribute(1593)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ActiveShouHuangXi_Ret
    {
        /// <summary>
        /// Reply with two optional integers at tags 1 and 2.
        /// </summary>
        public GC_ActiveShouHuangXi_Ret() {}
        
        /// <summary>
        /// An int, not a long, so any value stored here must fit in 32 bits.
        /// </summary>
        public int _ActiveTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ActiveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ActiveTime
        {
            get { return _ActiveTime; }
            set { _ActiveTime = value; ActiveTimeHasVal = true; }
        }
        private bool ActiveTimeHasVal = false;
        public bool ActiveTimeSpecified { get { int val = this.ActiveTime; return ActiveTimeHasVal; } } 

        /// <summary>
        /// Tag 2; when it is unassigned a reader sees 0 with LevelSpecified false.
        /// </summary>
        public int _Level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        private bool LevelHasVal = false;
        public bool LevelSpecified { get { int val = this.Level; return LevelHasVal; } } 
    }

    //装备 升阶请求
    [global::MessageAttribute(1594)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_EquipStepUp_Ask
    {
        /// <summary>
        /// Request with a 64-bit id at tag 1 and an integer target at tag 2, both marked required.
        /// </summary>
        public CG_EquipStepUp_Ask() {}
        
        /// <summary>
        /// The 64-bit Guid field is separate from System.Guid; within this class the name Guid
        /// refers to the property.
        /// </summary>
        public long _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        private bool GuidHasVal = false;
        public bool GuidSpecified { get { long val = this.Guid; return GuidHasVal; } } 

        /// <summary>
        /// Tag 2, written once TargetId has been assigned through the property.
        /// </summary>
        public int _TargetId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TargetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TargetId
        {
            get { return _TargetId; }
            set { _TargetId = value; TargetIdHasVal = true; }
        }
        private bool TargetIdHasVal = false;
        public bool TargetIdSpecified { get { int val = this.TargetId; return TargetIdHasVal; } } 
    }

    //装备 升阶拆解的请求
    [global::MessageAttribute(1595)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_EquipStepUpChaiJie_Ask
    {
        /// <summary>
        /// Request carrying a single 64-bit id at tag 1.
        /// </summary>
        public CG_EquipStepUpChaiJie_Ask() {}
        
        public long _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        private bool GuidHasVal = false;
        public bool GuidSpecified { get { long val = this.Guid; return GuidHasVal; } } 
    }

    //更新装备消息
    [global::MessageAttribute(1596)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_UpdateItem_Ret
    {
        /// <summary>
        /// Reply carrying one optional nested equipment message at tag 1.
        /// </summary>
        public GC_UpdateItem_Ret() {}
        
        public SMDEquipItem _Equip;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SMDEquipItem Equip
        {
            get { return _Equip; }
            set { _Equip = value; EquipHasVal = true; }
        }
        private bool EquipHasVal = false;
        /// <summary>
        /// False for a null Equip, so an assigned null leaves the message empty.
        /// </summary>
        public bool EquipSpecified { get { return this.Equip != null && EquipHasVal; } } 
    }

    //装备 钻石淬炼传送
    [global::MessageAttribute(1597)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_DiamondCuiLian_Ask
    {
        /// <summary>
        /// Request with four required integers at tags 1 to 4; each one must be assigned through
        /// its property to be written.
        /// </summary>
        public CG_DiamondCuiLian_Ask() {}
        
        public int _DiamondId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"DiamondId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DiamondId
        {
            get { return _DiamondId; }
            set { _DiamondId = value; DiamondIdHasVal = true; }
        }
        private bool DiamondIdHasVal = false;
        public bool DiamondIdSpecified { get { int val = this.DiamondId; return DiamondIdHasVal; } } 

        public int _EquipPoint;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"EquipPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int EquipPoint
        {
            get { return _EquipPoint; }
            set { _EquipPoint = value; EquipPointHasVal = true; }
        }
        private bool EquipPointHasVal = false;
        public bool EquipPointSpecified { get { int val = this.EquipPoint; return EquipPointHasVal; } } 

        /// <summary>
        /// Tag 3; an explicitly assigned 0 is written and stays distinct from a slot that was never
        /// set.
        /// </summary>
        public int _SlotIndex;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"SlotIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SlotIndex
        {
            get { return _SlotIndex; }
            set { _SlotIndex = value; SlotIndexHasVal = true; }
        }
        private bool SlotIndexHasVal = false;
        public bool SlotIndexSpecified { get { int val = this.SlotIndex; return SlotIndexHasVal; } } 

        public int _Level;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        private bool LevelHasVal = false;
        public bool LevelSpecified { get { int val = this.Level; return LevelHasVal; } } 
    }

    //装备 钻石淬炼传送回包
    [global::MessageAttribute(1598)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_DiamondCuiLian_Ret
    {
        /// <summary>
        /// Reply using the same four names at the same tags 1 to 4 as message 1597.
        /// </summary>
        public GC_DiamondCuiLian_Ret() {}
        
        public int _DiamondId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"DiamondId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DiamondId
        {
            get { return _DiamondId; }
            set { _DiamondId = value; DiamondIdHasVal = true; }
        }
        private bool DiamondIdHasVal = false;
        public bool DiamondIdSpecified { get { int val = this.DiamondId; return DiamondIdHasVal; } } 

        public int _EquipPoint;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"EquipPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int EquipPoint
        {
            get { return _EquipPoint; }
            set { _EquipPoint = value; EquipPointHasVal = true; }
        }
        private bool EquipPointHasVal = false;
        public bool EquipPointSpecified { get { int val = this.EquipPoint; return EquipPointHasVal; } } 

        public int _SlotIndex;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"SlotIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SlotIndex
        {
            get { return _SlotIndex; }
            set { _SlotIndex = value; SlotIndexHasVal = true; }
        }
        private bool SlotIndexHasVal = false;
        public bool SlotIndexSpecified { get { int val = this.SlotIndex; return SlotIndexHasVal; } } 

        public int _Level;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        private bool LevelHasVal = false;
        public bool LevelSpecified { get { int val = this.Level; return LevelHasVal; } } 
    }

    //装备 同步淬炼等级
    [global::MessageAttribute(1599)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_DiamondCuiLianLevelSync
    {
        /// <summary>
        /// Carries a 64-bit id at tag 1 and an integer level at tag 2, both marked required.
        /// </summary>
        public GC_DiamondCuiLianLevelSync() {}
        
        public long _DiamondGuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"DiamondGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long DiamondGuid
        {
            get { return _DiamondGuid; }
            set { _DiamondGuid = value; DiamondGuidHasVal = true; }
        }
        private bool DiamondGuidHasVal = false;
        public bool DiamondGuidSpecified { get { long val = this.DiamondGuid; return DiamondGuidHasVal; } } 

        /// <summary>
        /// Tag 2, written only after CuiLianLevel has been assigned.
        /// </summary>
        public int _CuiLianLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CuiLianLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CuiLianLevel
        {
            get { return _CuiLianLevel; }
            set { _CuiLianLevel = value; CuiLianLevelHasVal = true; }
        }
        private bool CuiLianLevelHasVal = false;
        public bool CuiLianLevelSpecified { get { int val = this.CuiLianLevel; return CuiLianLevelHasVal; } } 
    }

    //装备 钻石拆解请求
    [global::MessageAttribute(1600)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_DiamondChaiJie_Ask
    {
        /// <summary>
        /// Request with the four fields of message 1597 at tags 1 to 4, plus DiamondGuid at tag 5.
        /// </summary>
        public CG_DiamondChaiJie_Ask() {}
        
        public int _DiamondId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"DiamondId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DiamondId
        {
            get { return _DiamondId; }
            set { _DiamondId = value; DiamondIdHasVal = true; }
        }
        private bool DiamondIdHasVal = false;
        public bool DiamondIdSpecified { get { int val = this.DiamondId; return DiamondIdHasVal; } } 

        public int _EquipPoint;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"EquipPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int EquipPoint
        {
            get { return _EquipPoint; }
            set { _EquipPoint = value; EquipPointHasVal = true; }
        }
        private bool EquipPointHasVal = false;
        public bool EquipPointSpecified { get { int val = this.EquipPoint; return EquipPointHasVal; } } 

        public int _SlotIndex;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"SlotIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SlotIndex
        {
            get { return _SlotIndex; }
            set { _SlotIndex = value; SlotIndexHasVal = true; }
        }
        private bool SlotIndexHasVal = false;
        public bool SlotIndexSpecified { get { int val = this.SlotIndex; return SlotIndexHasVal; } } 

        public int _Level;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        private bool LevelHasVal = false;
        public bool LevelSpecified { get { int val = this.Level; return LevelHasVal; } } 

        /// <summary>
        /// Tag 5 here; the same name sits at tag 4 in reply 1601, so values must be matched by each
        /// class's own tags, not by name.
        /// </summary>
        public long _DiamondGuid;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"DiamondGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long DiamondGuid
        {
            get { return _DiamondGuid; }
            set { _DiamondGuid = value; DiamondGuidHasVal = true; }
        }
        private bool DiamondGuidHasVal = false;
        public bool DiamondGuidSpecified { get { long val = this.DiamondGuid; return DiamondGuidHasVal; } } 
    }

    //装备 钻石拆解回包
    [global::MessageAttribute(1601)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_DiamondChaiJie_Ret
    {
        /// <summary>
        /// Reply without a Level field: DiamondId, EquipPoint and SlotIndex keep tags 1 to 3, and
        /// DiamondGuid moves to tag 4.
        /// </summary>
        public GC_DiamondChaiJie_Ret() {}
        
        public int _DiamondId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"DiamondId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DiamondId
        {
            get { return _DiamondId; }
            set { _DiamondId = value; DiamondIdHasVal = true; }
        }
        private bool DiamondIdHasVal = false;
        public bool DiamondIdSpecified { get { int val = this.DiamondId; return DiamondIdHasVal; } } 

        public int _EquipPoint;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"EquipPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int EquipPoint
        {
            get { return _EquipPoint; }
            set { _EquipPoint = value; EquipPointHasVal = true; }
        }
        private bool EquipPointHasVal = false;
        public bool EquipPointSpecified { get { int val = this.EquipPoint; return EquipPointHasVal; } } 

        public int _SlotIndex;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"SlotIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SlotIndex
        {
            get { return _SlotIndex; }
            set { _SlotIndex = value; SlotIndexHasVal = true; }
        }
        private bool SlotIndexHasVal = false;
        public bool SlotIndexSpecified { get { int val = this.SlotIndex; return SlotIndexHasVal; } } 

        /// <summary>
        /// Tag 4 in this class, unlike tag 5 in request 1600.
        /// </summary>
        public long _DiamondGuid;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"DiamondGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long DiamondGuid
        {
            get { return _DiamondGuid; }
            set { _DiamondGuid = value; DiamondGuidHasVal = true; }
        }
        private bool DiamondGuidHasVal = false;
        public bool DiamondGuidSpecified { get { long val = this.DiamondGuid; return DiamondGuidHasVal; } } 
    }

    //神之境升级返回数据
    [global::MessageAttribute(1602)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_RequrestShenZhiTelvarelLevelUp_Ret
    {
        /// <summary>
        /// Message 1602. This is the reply, and its ID is one below its request,
        /// CG_RequestShenZhiTelvarelLevelUp_Ask (1603).
        /// </summary>
        public GC_RequrestShenZhiTelvarelLevelUp_Ret() {}
        
        /// <summary>
        /// Writing this field directly skips ShenZhiTelvarelUnitHasVal and keeps the nested data
        /// out of the output.
        /// </summary>
        public SMDShenZhiTelvarelUnit _ShenZhiTelvarelUnit;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ShenZhiTelvarelUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SMDShenZhiTelvarelUnit ShenZhiTelvarelUnit
        {
            get { return _ShenZhiTelvarelUnit; }
            set { _ShenZhiTelvarelUnit = value; ShenZhiTelvarelUnitHasVal = true; }
        }
        private bool ShenZhiTelvarelUnitHasVal = false;
        /// <summary>
        /// ShenZhiTelvarelUnit is marked required, but it is still only written when it was assigned
        /// and is non-null.
        /// </summary>
        public bool ShenZhiTelvarelUnitSpecified { get { return this.ShenZhiTelvarelUnit != null && ShenZhiTelvarelUnitHasVal; } } 
    }

    //神之境升级请求
    [global::MessageAttribute(1603)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestShenZhiTelvarelLevelUp_Ask
    {
        /// <summary>
        /// Request with a single required integer at tag 1.
        /// </summary>
        public CG_RequestShenZhiTelvarelLevelUp_Ask() {}
        
        public int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        private bool IdHasVal = false;
        /// <summary>
        /// True after any assignment to Id, including 0, so tag 1 is written whenever the property
        /// was set.
        /// </summary>
        public bool IdSpecified { get { int val = this.Id; return IdHasVal; } } 
    }
}
