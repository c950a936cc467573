/*
 * Declares message classes as protobuf-net contracts, each tagged through MessageAttribute with a
 * ushort id; the ids run one after another from 1242 to 1279 in declaration order. Every scalar or
 * nested member follows one pattern: a public backing field, a property carrying the ProtoMember
 * tag whose setter also raises a private has-value flag, and a read-only XSpecified property that
 * reports the flag. For class-typed members the XSpecified check also requires a non-null value,
 * while repeated members are bare public lists created empty and carry no flag. The classes hold
 * only data, with no methods and no shared state, so an instance is filled simply by assigning its
 * properties.
 */
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;
using System;
using System.Collections.Generic;
namespace Shark
{
        /// <summary>
    /// 解锁护将上阵 MessageType.GC_UnLockHunJiangShangZhen_Ret = 1242 
    /// </summary>
    [global::MessageAttribute((ushort)1242)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_UnLockHunJiangShangZhen_Ret
    {

        /// <summary>
        /// 激活的护将的位置
        /// </summary>
        public int _Index;
        /// <summary>
        /// 激活的护将的位置
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            // Returns the backing field unchanged; before any assignment this is the int default
            // 0, which cannot be told apart from a real position 0 except by checking
            // IndexSpecified.
            get { return _Index; }
            // ProtoMember sits on this property, so both caller code and protobuf-net while
            // decoding go through this setter, and a decoded Index is flagged just like one set by
            // hand; writing _Index directly stores the value but skips the flag.
            set { _Index = value; IndexHasVal = true;}
        }
        /// <summary>
        /// Named to fit the XSpecified pattern that protobuf-net can consult when deciding whether
        /// to write a member; it reflects only whether the setter ran, not whether the value
        /// differs from its default.
        /// </summary>
        public bool IndexSpecified
        {
            // Example: a fresh instance yields false; after Index = 0 it yields true, because the
            // setter flags every assignment, including one of the default value.
            get { var val = Index; return IndexHasVal; }
        }
        /// <summary>
        /// Starts false and only the setter above writes it; nothing in the class resets it, so
        /// once Index is assigned it stays marked for the life of the instance.
        /// </summary>
        private bool IndexHasVal = false; 

        /// <summary>
        /// 是否激活
        /// </summary>
        public bool _IsActive;
        /// <summary>
        /// 是否激活
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool IsActive
        {
            // Unassigned, this reads false, the same as an explicit false; only IsActiveSpecified
            // separates "set to false" from "never set".
            get { return _IsActive; }
            // Assigning false still sets IsActiveHasVal to true, so an explicit false is recorded
            // as present rather than treated as absent.
            set { _IsActive = value; IsActiveHasVal = true;}
        }
        public bool IsActiveSpecified
        {
            get { var val = IsActive; return IsActiveHasVal; }
        }
        /// <summary>
        /// Kept apart from IndexHasVal; each member has its own flag, so a message can have Index
        /// marked while IsActive is not, and the two checks must be made separately.
        /// </summary>
        private bool IsActiveHasVal = false; 
    }

        /// <summary>
    /// 穿上护将装备 Ask MessageType.CG_HunJiangEquip_Ask = 1243 
    /// </summary>
    [global::MessageAttribute((ushort)1243)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_HunJiangEquip_Ask
    {

        /// <summary>
        /// 护将的位置
        /// </summary>
        public int _Index;
        /// <summary>
        /// 护将的位置
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            // Same flag-on-assign rule as elsewhere; a request built with only Guid set still
            // reports IndexSpecified false even though Index reads 0.
            set { _Index = value; IndexHasVal = true;}
        }
        public bool IndexSpecified
        {
            get { var val = Index; return IndexHasVal; }
        }
        private bool IndexHasVal = false; 

        /// <summary>
        /// 装备的guid （-1表示全部穿上）
        /// </summary>
        public long _Guid;
        /// <summary>
        /// 装备的guid （-1表示全部穿上）
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long Guid
        {
            // The value is stored and returned as given, with no range check, so a negative
            // sentinel such as -1 passes through untouched and any meaning is left to whoever
            // reads it.
            get { return _Guid; }
            // Setting Guid = -1 raises GuidHasVal exactly as a positive id would, so the sentinel
            // counts as a specified value rather than an empty one.
            set { _Guid = value; GuidHasVal = true;}
        }
        public bool GuidSpecified
        {
            // Reports the flag only: with Guid = 0 assigned this is true, with Guid never assigned
            // it is false, though both read 0 through the getter.
            get { var val = Guid; return GuidHasVal; }
        }
        private bool GuidHasVal = false; 
    }

        /// <summary>
    /// 穿上护将装备 Ret MessageType.GC_HunJiangEquip_Ret = 1244 
    /// </summary>
    [global::MessageAttribute((ushort)1244)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_HunJiangEquip_Ret
    {

        /// <summary>
        /// 护将的位置
        /// </summary>
        public int _Index;
        /// <summary>
        /// 护将的位置
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            // Index and Guid use tags 1 and 2 here as in CG_HunJiangEquip_Ask; tag numbers are
            // scoped to each contract, so the matching numbers do not tie the two types together.
            get { return _Index; }
            set { _Index = value; IndexHasVal = true;}
        }
        public bool IndexSpecified
        {
            get { var val = Index; return IndexHasVal; }
        }
        private bool IndexHasVal = false; 

        /// <summary>
        /// 装备的guid
        /// </summary>
        public long _Guid;
        /// <summary>
        /// 装备的guid
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            // A decoded reply with Guid present passes through this setter and leaves
            // GuidSpecified true; if the field was absent, the flag stays false and Guid stays 0.
            set { _Guid = value; GuidHasVal = true;}
        }
        public bool GuidSpecified
        {
            get { var val = Guid; return GuidHasVal; }
        }
        private bool GuidHasVal = false; 
    }

        /// <summary>
    /// 脱下护将装备 Ask MessageType.CG_HunJiangUnEquip_Ask = 1245 
    /// </summary>
    [global::MessageAttribute((ushort)1245)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_HunJiangUnEquip_Ask
    {

        /// <summary>
        /// 护将的位置
        /// </summary>
        public int _Index;
        /// <summary>
        /// 护将的位置
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            // This request matches CG_HunJiangEquip_Ask member for member and tag for tag; only
            // its MessageAttribute id differs, so that id is the only thing telling the two
            // request types apart.
            set { _Index = value; IndexHasVal = true;}
        }
        public bool IndexSpecified
        {
            get { var val = Index; return IndexHasVal; }
        }
        private bool IndexHasVal = false; 

        /// <summary>
        /// 装备的guid （-1表示全部脱下）
        /// </summary>
        public long _Guid;
        /// <summary>
        /// 装备的guid （-1表示全部脱下）
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            // As with the equip request, -1 in Guid is stored and flagged like any other number;
            // the class itself never branches on it.
            set { _Guid = value; GuidHasVal = true;}
        }
        public bool GuidSpecified
        {
            get { var val = Guid; return GuidHasVal; }
        }
        private bool GuidHasVal = false; 
    }

        /// <summary>
    /// 脱下护将装备 Ret MessageType.GC_HunJiangUnEquip_Ret = 1246 
    /// </summary>
    [global::MessageAttribute((ushort)1246)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_HunJiangUnEquip_Ret
    {

        /// <summary>
        /// 护将的位置
        /// </summary>
        public int _Index;
        /// <summary>
        /// 护将的位置
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            // Flags the position on any assignment, 0 included, exactly as the equip reply does.
            set { _Index = value; IndexHasVal = true;}
        }
        public bool IndexSpecified
        {
            get { var val = Index; return IndexHasVal; }
        }
        private bool IndexHasVal = false; 

        /// <summary>
        /// 装备的guid
        /// </summary>
        public long _Guid;
        /// <summary>
        /// 装备的guid
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            // Guid and Index are flagged independently, so a reply can report GuidSpecified true
            // while IndexSpecified is false.
            set { _Guid = value; GuidHasVal = true;}
        }
        public bool GuidSpecified
        {
            get { var val = Guid; return GuidHasVal; }
        }
        private bool GuidHasVal = false; 
    }

        /// <summary>
    /// 增加护将装备信息 MessageType.GC_AddHunJiangItem_Ret = 1247 
    /// </summary>
    [global::MessageAttribute((ushort)1247)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_AddHunJiangItem_Ret
    {

        /// <summary>
        /// 装备列表
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDHunJiangItemUnit")]
        public System.Collections.Generic.List<SMDHunJiangItemUnit> ItemList = new System.Collections.Generic.List<SMDHunJiangItemUnit>();
    }

        /// <summary>
    /// 删除护将装备信息 MessageType.GC_DeleteHunJiangItem_Ret = 1248 
    /// </summary>
    [global::MessageAttribute((ushort)1248)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_DeleteHunJiangItem_Ret
    {

        /// <summary>
        /// 装备guid列表
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.long")]
        public System.Collections.Generic.List<long> ItemGuid = new System.Collections.Generic.List<long>();
    }

        /// <summary>
    /// 显示护将信息模块 Ask MessageType.CG_ShowHunJiangModel_Ask = 1249 
    /// </summary>
    [global::MessageAttribute((ushort)1249)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ShowHunJiangModel_Ask
    {

        /// <summary>
        /// 护将的id
        /// </summary>
        public int _Id;
        /// <summary>
        /// 护将的id
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            // The id is read back verbatim; 0 is both the default and a legal assignment, so
            // IdSpecified is the only test for whether an id was supplied.
            get { return _Id; }
            set { _Id = value; IdHasVal = true;}
        }
        public bool IdSpecified
        {
            // Example: new CG_ShowHunJiangModel_Ask() gives false here; after Id = 5 it gives true
            // and Id returns 5.
            get { var val = Id; return IdHasVal; }
        }
        private bool IdHasVal = false; 
    }

        /// <summary>
    /// 激活护将羁绊 Ask MessageType.CG_UnLockHunJiangJiBan_Ask = 1250 
    /// </summary>
    [global::MessageAttribute((ushort)1250)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_UnLockHunJiangJiBan_Ask
    {

        /// <summary>
        /// 护将羁绊的id
        /// </summary>
        public int _Id;
        /// <summary>
        /// 护将羁绊的id
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            // Each assignment overwrites the previous id and leaves the flag true; setting Id
            // twice keeps only the last value.
            set { _Id = value; IdHasVal = true;}
        }
        public bool IdSpecified
        {
            get { var val = Id; return IdHasVal; }
        }
        private bool IdHasVal = false; 
    }

        /// <summary>
    /// 增加护将羁绊信息 MessageType.GC_AddHunJiangJiBan_Ret = 1251 
    /// </summary>
    [global::MessageAttribute((ushort)1251)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_AddHunJiangJiBan_Ret
    {

        /// <summary>
        /// 羁绊列表
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDHunJiangJiBanUnit")]
        public System.Collections.Generic.List<SMDHunJiangJiBanUnit> JiBanList = new System.Collections.Generic.List<SMDHunJiangJiBanUnit>();
    }

        /// <summary>
    /// 护将羁绊升级 Ask MessageType.CG_HunJiangJiBanLevelUp_Ask = 1252 
    /// </summary>
    [global::MessageAttribute((ushort)1252)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_HunJiangJiBanLevelUp_Ask
    {

        /// <summary>
        /// 羁绊的id
        /// </summary>
        public int _Id;
        /// <summary>
        /// 羁绊的id
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            // Repeats the single-id shape of CG_UnLockHunJiangJiBan_Ask under its own message id;
            // the flag starts false per instance and is not shared with any other message.
            set { _Id = value; IdHasVal = true;}
        }
        public bool IdSpecified
        {
            get { var val = Id; return IdHasVal; }
        }
        private bool IdHasVal = false; 
    }

        /// <summary>
    /// 护将羁绊升级返回 Ret MessageType.GC_HunJiangJiBanLevelUp_Ret = 1253 
    /// </summary>
    [global::MessageAttribute((ushort)1253)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_HunJiangJiBanLevelUp_Ret
    {

        /// <summary>
        /// 羁绊的id
        /// </summary>
        public int _Id;
        /// <summary>
        /// 羁绊的id
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            // Id and Level are flagged separately; a reply with only Id decoded reports
            // LevelSpecified false while Level reads 0.
            get { return _Id; }
            set { _Id = value; IdHasVal = true;}
        }
        public bool IdSpecified
        {
            get { var val = Id; return IdHasVal; }
        }
        private bool IdHasVal = false; 

        /// <summary>
        /// 羁绊的等级
        /// </summary>
        public int _Level;
        /// <summary>
        /// 羁绊的等级
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Level
        {
            // Level is a plain int with no bound enforced here; whatever value is assigned or
            // decoded is returned as is.
            get { return _Level; }
            set { _Level = value; LevelHasVal = true;}
        }
        public bool LevelSpecified
        {
            // Becomes true on the first assignment, including Level = 0, and stays true
            // afterwards.
            get { var val = Level; return LevelHasVal; }
        }
        private bool LevelHasVal = false; 
    }

        /// <summary>
    /// 刷新护将羁绊全体状态 Ret MessageType.GC_RefreshHunJiangJiBanAllInState = 1254 
    /// </summary>
    [global::MessageAttribute((ushort)1254)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_RefreshHunJiangJiBanAllInState
    {

        /// <summary>
        /// 羁绊的id
        /// </summary>
        public int _Id;
        /// <summary>
        /// 羁绊的id
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true;}
        }
        public bool IdSpecified
        {
            get { var val = Id; return IdHasVal; }
        }
        private bool IdHasVal = false; 

        /// <summary>
        /// 状态
        /// </summary>
        public bool _State;
        /// <summary>
        /// 状态
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool State
        {
            get { return _State; }
            // Assigning State = false still flags it, so a decoded false state counts as specified
            // and differs from a missing one only through StateSpecified.
            set { _State = value; StateHasVal = true;}
        }
        public bool StateSpecified
        {
            get { var val = State; return StateHasVal; }
        }
        private bool StateHasVal = false; 
    }

        /// <summary>
    /// 护将聚魂 Ask MessageType.CG_HunJiangJuHun_Ask = 1255 
    /// </summary>
    [global::MessageAttribute((ushort)1255)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_HunJiangJuHun_Ask
    {

        /// <summary>
        /// 佩戴护将
        /// </summary>
        public bool _Have;
        /// <summary>
        /// 佩戴护将
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool Have
        {
            // Have, Free, Id and Count are tagged 1 to 4 and each carries its own flag, so a
            // request can be partly filled, with the unset members reporting false from their
            // XSpecified checks.
            get { return _Have; }
            set { _Have = value; HaveHasVal = true;}
        }
        public bool HaveSpecified
        {
            get { var val = Have; return HaveHasVal; }
        }
        private bool HaveHasVal = false; 

        /// <summary>
        /// 免费
        /// </summary>
        public bool _Free;
        /// <summary>
        /// 免费
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool Free
        {
            get { return _Free; }
            // Free = false is recorded as present just like Free = true, since the setter flags
            // the assignment rather than the value.
            set { _Free = value; FreeHasVal = true;}
        }
        public bool FreeSpecified
        {
            get { var val = Free; return FreeHasVal; }
        }
        private bool FreeHasVal = false; 

        /// <summary>
        /// Carries tag 3 and follows the same rule as the commented members: reading Id before
        /// assignment returns 0 with IdSpecified false.
        /// </summary>
        public int _Id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true;}
        }
        public bool IdSpecified
        {
            get { var val = Id; return IdHasVal; }
        }
        private bool IdHasVal = false; 

        /// <summary>
        /// 次数
        /// </summary>
        public int _Count;
        /// <summary>
        /// 次数
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int Count
        {
            // Count is an int with no check for zero or negative values; it returns whatever was
            // last assigned.
            get { return _Count; }
            set { _Count = value; CountHasVal = true;}
        }
        public bool CountSpecified
        {
            // Example: after Count = 10 this is true and Count reads 10; on a fresh request it is
            // false and Count reads 0.
            get { var val = Count; return CountHasVal; }
        }
        private bool CountHasVal = false; 
    }

        /// <summary>
    /// 护将聚魂 Ret MessageType.GC_HunJiangJuHun_Ret = 1256 
    /// </summary>
    [global::MessageAttribute((ushort)1256)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_HunJiangJuHun_Ret
    {

        /// <summary>
        /// 获得道具Id
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int")]
        public System.Collections.Generic.List<int> ItemId = new System.Collections.Generic.List<int>();

        /// <summary>
        /// 获得道具数量
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
        public System.Collections.Generic.List<int> ItemCount = new System.Collections.Generic.List<int>();

        /// <summary>
        /// 获得装备列表
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDEquipItem")]
        public System.Collections.Generic.List<SMDEquipItem> EquipItem = new System.Collections.Generic.List<SMDEquipItem>();
    }

        /// <summary>
    /// 护将寻宝 Ask MessageType.CG_HunJiangXunBao_Ask = 1257 
    /// </summary>
    [global::MessageAttribute((ushort)1257)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_HunJiangXunBao_Ask
    {

        /// <summary>
        /// 寻宝页签
        /// </summary>
        public int _PageId;
        /// <summary>
        /// 寻宝页签
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int PageId
        {
            // PageId and Type have separate flags; setting PageId alone leaves TypeSpecified false
            // and Type at 0, which lies outside the 1 to 4 range the comment lists.
            get { return _PageId; }
            set { _PageId = value; PageIdHasVal = true;}
        }
        public bool PageIdSpecified
        {
            get { var val = PageId; return PageIdHasVal; }
        }
        private bool PageIdHasVal = false; 

        /// <summary>
        /// 1策划推荐，2.广告，3.免费,4.高价
        /// </summary>
        public int _Type;
        /// <summary>
        /// 1策划推荐，2.广告，3.免费,4.高价
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            // Type is stored as a plain int, not an enum, so any integer, including values outside
            // the listed 1 to 4, is accepted and flagged.
            set { _Type = value; TypeHasVal = true;}
        }
        public bool TypeSpecified
        {
            get { var val = Type; return TypeHasVal; }
        }
        private bool TypeHasVal = false; 
    }

        /// <summary>
    /// 护将寻宝 Ret MessageType.GC_HunJiangXunBao_Ret = 1258 
    /// </summary>
    [global::MessageAttribute((ushort)1258)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_HunJiangXunBao_Ret
    {

        /// <summary>
        /// 刷新页签方式 1策划推荐，2.广告，3.免费,4.高价
        /// </summary>
        public int _XunBaoType;
        /// <summary>
        /// 刷新页签方式 1策划推荐，2.广告，3.免费,4.高价
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int XunBaoType
        {
            // XunBaoType uses the same 1 to 4 coding as the request's Type but is a separate
            // member under tag 1 here; nothing in the code links the two values.
            get { return _XunBaoType; }
            set { _XunBaoType = value; XunBaoTypeHasVal = true;}
        }
        public bool XunBaoTypeSpecified
        {
            get { var val = XunBaoType; return XunBaoTypeHasVal; }
        }
        /// <summary>
        /// The flag covers only XunBaoType; the ItemId and ItemCount lists that follow have no flag
        /// and are paired by position only through their comments, with nothing in the class
        /// keeping their lengths equal.
        /// </summary>
        private bool XunBaoTypeHasVal = false; 

        /// <summary>
        /// 获得道具Id
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
        public System.Collections.Generic.List<int> ItemId = new System.Collections.Generic.List<int>();

        /// <summary>
        /// 获得道具数量
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.int")]
        public System.Collections.Generic.List<int> ItemCount = new System.Collections.Generic.List<int>();

        /// <summary>
        /// Int under tag 4, placed between the item lists and EquipItem; it follows the same
        /// set-marks-present pattern as every other scalar here.
        /// </summary>
        public int _AddTreasureMoney;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int AddTreasureMoney
        {
            get { return _AddTreasureMoney; }
            // An assignment of 0 is flagged, so AddTreasureMoneySpecified becomes true even when
            // the amount is zero.
            set { _AddTreasureMoney = value; AddTreasureMoneyHasVal = true;}
        }
        public bool AddTreasureMoneySpecified
        {
            get { var val = AddTreasureMoney; return AddTreasureMoneyHasVal; }
        }
        private bool AddTreasureMoneyHasVal = false; 

        /// <summary>
        /// 获得装备列表
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, TypeName = "Shark.SMDEquipItem")]
        public System.Collections.Generic.List<SMDEquipItem> EquipItem = new System.Collections.Generic.List<SMDEquipItem>();

        /// <summary>
        /// 当前寻宝币
        /// </summary>
        public int _TreasureValue;
        /// <summary>
        /// 当前寻宝币
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int TreasureValue
        {
            // TreasureValue sits under tag 6 after the EquipItem list at tag 5; the tag numbers,
            // not declaration order, identify each member in the encoded message.
            get { return _TreasureValue; }
            set { _TreasureValue = value; TreasureValueHasVal = true;}
        }
        public bool TreasureValueSpecified
        {
            get { var val = TreasureValue; return TreasureValueHasVal; }
        }
        private bool TreasureValueHasVal = false; 
    }

        /// <summary>
    /// 打开次档寻宝界面 MessageType.CG_OpenHunJiangXunBao_Ask = 1259 
    /// </summary>
    [global::MessageAttribute((ushort)1259)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_OpenHunJiangXunBao_Ask
    {

        /// <summary>
        /// 寻宝页签
        /// </summary>
        public int _PageId;
        /// <summary>
        /// 寻宝页签
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int PageId
        {
            // Same PageId member and tag as in CG_HunJiangXunBao_Ask, but on its own instance and
            // flag; setting one message's PageId does nothing to the other.
            get { return _PageId; }
            set { _PageId = value; PageIdHasVal = true;}
        }
        public bool PageIdSpecified
        {
            get { var val = PageId; return PageIdHasVal; }
        }
        private bool PageIdHasVal = false; 
    }

        /// <summary>
    /// 打开次档寻宝界面 Ret MessageType.GC_OpenHunJiangXunBao_Ret = 1260 
    /// </summary>
    [global::MessageAttribute((ushort)1260)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_OpenHunJiangXunBao_Ret
    {

        /// <summary>
        /// 道具ID
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int")]
        public System.Collections.Generic.List<int> ItemIdList = new System.Collections.Generic.List<int>();

        /// <summary>
        /// 道具数量
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
        public System.Collections.Generic.List<int> ItemNumList = new System.Collections.Generic.List<int>();
    }

        /// <summary>
    /// 发送护将寻宝进度，只有进度改变和登录的时候才发送 MessageType.GC_SendHunJiangXunBaoValue = 1261 
    /// </summary>
    [global::MessageAttribute((ushort)1261)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SendHunJiangXunBaoValue
    {

        /// <summary>
        /// Both members of this class are IsRequired = false, unlike most members in the file; the
        /// Specified property is what reports whether a value was actually assigned.
        /// </summary>
        public int _HunJiangXunBaoValue;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int HunJiangXunBaoValue
        {
            get { return _HunJiangXunBaoValue; }
            set { _HunJiangXunBaoValue = value; HunJiangXunBaoValueHasVal = true;}
        }
        public bool HunJiangXunBaoValueSpecified
        {
            // Example: a decoded message carrying only tag 2 leaves this false and
            // HunJiangXunBaoValue at 0, while HunJiangXunBaoAdvanceValueSpecified becomes true.
            get { var val = HunJiangXunBaoValue; return HunJiangXunBaoValueHasVal; }
        }
        private bool HunJiangXunBaoValueHasVal = false; 

        /// <summary>
        /// 次档寻宝进度
        /// </summary>
        public int _HunJiangXunBaoAdvanceValue;
        /// <summary>
        /// 次档寻宝进度
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int HunJiangXunBaoAdvanceValue
        {
            get { return _HunJiangXunBaoAdvanceValue; }
            // Optional like the member above and flagged on its own; assigning 0 still marks it
            // present.
            set { _HunJiangXunBaoAdvanceValue = value; HunJiangXunBaoAdvanceValueHasVal = true;}
        }
        public bool HunJiangXunBaoAdvanceValueSpecified
        {
            get { var val = HunJiangXunBaoAdvanceValue; return HunJiangXunBaoAdvanceValueHasVal; }
        }
        private bool HunJiangXunBaoAdvanceValueHasVal = false; 
    }

        /// <summary>
    /// 发送护将寻宝冷却时间，只在寻宝类别请2之后发送 MessageType.GC_SendHunJiangXunBaoFreeCount = 1262 
    /// </summary>
    [global::MessageAttribute((ushort)1262)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SendHunJiangXunBaoFreeCount
    {

        /// <summary>
        /// 冷却之后的次数
        /// </summary>
        public int _FreeCount;
        /// <summary>
        /// 冷却之后的次数
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int FreeCount
        {
            // Returns the last assigned count; the class does not derive it from LastFreeTime or
            // any other member.
            get { return _FreeCount; }
            set { _FreeCount = value; FreeCountHasVal = true;}
        }
        public bool FreeCountSpecified
        {
            get { var val = FreeCount; return FreeCountHasVal; }
        }
        private bool FreeCountHasVal = false; 

        /// <summary>
        /// 冷却结束时间戳
        /// </summary>
        public long _LastFreeTime;
        /// <summary>
        /// 冷却结束时间戳
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long LastFreeTime
        {
            // Held as a long with no unit or epoch conversion in this class; the value is stored
            // and returned exactly as set.
            get { return _LastFreeTime; }
            set { _LastFreeTime = value; LastFreeTimeHasVal = true;}
        }
        public bool LastFreeTimeSpecified
        {
            get { var val = LastFreeTime; return LastFreeTimeHasVal; }
        }
        private bool LastFreeTimeHasVal = false; 
    }

        /// <summary>
    /// 发送护将聚魂数据 MessageType.GC_SendHunJiangJuHunInfo = 1263 
    /// </summary>
    [global::MessageAttribute((ushort)1263)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SendHunJiangJuHunInfo
    {

        /// <summary>
        /// Count under tag 1, optional like the other two members; the private flag, not the value
        /// 0, marks it as present.
        /// </summary>
        public int _FreeCount;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int FreeCount
        {
            get { return _FreeCount; }
            set { _FreeCount = value; FreeCountHasVal = true;}
        }
        public bool FreeCountSpecified
        {
            get { var val = FreeCount; return FreeCountHasVal; }
        }
        private bool FreeCountHasVal = false; 

        /// <summary>
        /// Count under tag 2 with its own flag; FreeCount and LeftCount are not related by any code
        /// in the class.
        /// </summary>
        public int _LeftCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int LeftCount
        {
            get { return _LeftCount; }
            set { _LeftCount = value; LeftCountHasVal = true;}
        }
        public bool LeftCountSpecified
        {
            get { var val = LeftCount; return LeftCountHasVal; }
        }
        private bool LeftCountHasVal = false; 

        /// <summary>
        /// 是否每日刷新
        /// </summary>
        public bool _DaliyRefresh;
        /// <summary>
        /// 是否每日刷新
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public bool DaliyRefresh
        {
            get { return _DaliyRefresh; }
            // The member name is DaliyRefresh as spelled, and other code must use that exact name;
            // setting it to false still marks it present.
            set { _DaliyRefresh = value; DaliyRefreshHasVal = true;}
        }
        public bool DaliyRefreshSpecified
        {
            get { var val = DaliyRefresh; return DaliyRefreshHasVal; }
        }
        private bool DaliyRefreshHasVal = false; 
    }

        /// <summary>
    /// 强化玉玺项链升级 Ask MessageType.CG_HunJiangItemLevelUp_Ask = 1264 
    /// </summary>
    [global::MessageAttribute((ushort)1264)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_HunJiangItemLevelUp_Ask
    {

        /// <summary>
        /// 玉玺的死制
        /// </summary>
        public int _SZIdx;
        /// <summary>
        /// 玉玺的死制
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int SZIdx
        {
            // SZIdx is a plain int with its own flag; the class does not check it against any
            // range.
            get { return _SZIdx; }
            set { _SZIdx = value; SZIdxHasVal = true;}
        }
        public bool SZIdxSpecified
        {
            get { var val = SZIdx; return SZIdxHasVal; }
        }
        private bool SZIdxHasVal = false; 

        /// <summary>
        /// 装备的guid
        /// </summary>
        public long _Guid;
        /// <summary>
        /// 装备的guid
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long Guid
        {
            // Any long is accepted and flagged; SZIdx and Guid must each be assigned for both
            // Specified checks to report true.
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true;}
        }
        public bool GuidSpecified
        {
            get { var val = Guid; return GuidHasVal; }
        }
        /// <summary>
        /// Only SZIdx and Guid have flags; the List of material guids below has none, so an empty
        /// List looks the same whether it was cleared or never touched, and the class does not
        /// reject duplicate guids in it.
        /// </summary>
        private bool GuidHasVal = false; 

        /// <summary>
        /// 其他作为材料的装备的GUID列表
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.long")]
        public System.Collections.Generic.List<long> List = new System.Collections.Generic.List<long>();
    }

        /// <summary>
    /// 强化玉玺项链升级 Ret MessageType.GC_HunJiangItemLevelUp_Ret = 1265 
    /// </summary>
    [global::MessageAttribute((ushort)1265)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_HunJiangItemLevelUp_Ret
    {

        /// <summary>
        /// 装备数据
        /// </summary>
        public SMDHunJiangItemUnit _Item;
        /// <summary>
        /// 装备数据
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public SMDHunJiangItemUnit Item
        {
            // Returns the stored SMDHunJiangItemUnit reference itself, so changes made through the
            // returned object show up in this message.
            get { return _Item; }
            // Assigning null still sets ItemHasVal to true; the null case is filtered out by
            // ItemSpecified instead.
            set { _Item = value; ItemHasVal = true;}
        }
        public bool ItemSpecified
        {
            // Unlike the int and bool members, this check also needs a non-null value: Item = null
            // gives false, assigning a unit instance gives true, and no assignment gives false.
            get { var val = Item; return val != null && ItemHasVal; }
        }
        private bool ItemHasVal = false; 

        /// <summary>
        /// 被删除的列表
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.long")]
        public System.Collections.Generic.List<long> DeleteList = new System.Collections.Generic.List<long>();
    }

        /// <summary>
    /// 护将熔炼 Ask MessageType.CG_HunJiangRongLian_Ask = 1266 
    /// </summary>
    [global::MessageAttribute((ushort)1266)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_HunJiangRongLian_Ask
    {

        /// <summary>
        /// 1-熔炼，2-洗练
        /// </summary>
        public int _Type;
        /// <summary>
        /// 1-熔炼，2-洗练
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            // Type is an int, not an enum; values other than 1 or 2 are stored and flagged without
            // complaint.
            get { return _Type; }
            set { _Type = value; TypeHasVal = true;}
        }
        public bool TypeSpecified
        {
            get { var val = Type; return TypeHasVal; }
        }
        private bool TypeHasVal = false; 

        /// <summary>
        /// 消耗的东西
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
        public System.Collections.Generic.List<int> ItemIdList = new System.Collections.Generic.List<int>();

        /// <summary>
        /// 消耗的东西
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.int")]
        public System.Collections.Generic.List<int> ItemCountList = new System.Collections.Generic.List<int>();

        /// <summary>
        /// 补充值。1-补充，0 - 不补充
        /// </summary>
        public bool _IsPatch;
        /// <summary>
        /// 补充值。1-补充，0 - 不补充
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public bool IsPatch
        {
            // IsPatch is optional (IsRequired = false) while Type is required; both still use the
            // same flag-on-assign rule.
            get { return _IsPatch; }
            set { _IsPatch = value; IsPatchHasVal = true;}
        }
        public bool IsPatchSpecified
        {
            // Example: a request that sets only Type and the two lists reports false here, and
            // IsPatch reads false exactly as it would after IsPatch = false; only this property
            // separates the two cases.
            get { var val = IsPatch; return IsPatchHasVal; }
        }
        private bool IsPatchHasVal = false; 
    }

        /// <summary>
    /// 护将熔炼 Ret MessageType.GC_HunJiangRongLian_Ret = 1267 
    /// </summary>
    [global::MessageAttribute((ushort)1267)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_HunJiangRongLian_Ret
    {

        /// <summary>
        /// 结果的道具
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int")]
        public System.Collections.Generic.List<int> ItemIdList = new System.Collections.Generic.List<int>();
    }

        /// <summary>
    /// 护将装备出售 Ask MessageType.CG_HunJiangSell_Ask = 1268 
    /// </summary>
    [global::MessageAttribute((ushort)1268)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_HunJiangSell_Ask
    {

        /// <summary>
        /// 装备列表
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.long")]
        public System.Collections.Generic.List<long> SellList = new System.Collections.Generic.List<long>();
    }

        /// <summary>
    /// 护将添加技能 Ask MessageType.CG_HunJiangLearnSkill_Ask = 1269 
    /// </summary>
    [global::MessageAttribute((ushort)1269)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_HunJiangLearnSkill_Ask
    {

        /// <summary>
        /// 护将的Id
        /// </summary>
        public int _HunJiangId;
        /// <summary>
        /// 护将的Id
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int HunJiangId
        {
            // HunJiangId and ItemId are flagged independently; a request missing either one
            // reports false from that member's Specified check.
            get { return _HunJiangId; }
            set { _HunJiangId = value; HunJiangIdHasVal = true;}
        }
        public bool HunJiangIdSpecified
        {
            get { var val = HunJiangId; return HunJiangIdHasVal; }
        }
        private bool HunJiangIdHasVal = false; 

        /// <summary>
        /// 技能书的id
        /// </summary>
        public int _ItemId;
        /// <summary>
        /// 技能书的id
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ItemId
        {
            // Any int is stored; the class does not check that the id refers to anything.
            get { return _ItemId; }
            set { _ItemId = value; ItemIdHasVal = true;}
        }
        public bool ItemIdSpecified
        {
            get { var val = ItemId; return ItemIdHasVal; }
        }
        private bool ItemIdHasVal = false; 
    }

        /// <summary>
    /// 护将添加技能 Ret MessageType.GC_HunJiangLearnSkill_Ret = 1270 
    /// </summary>
    [global::MessageAttribute((ushort)1270)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_HunJiangLearnSkill_Ret
    {

        /// <summary>
        /// 护将Id
        /// </summary>
        public int _HunJiangId;
        /// <summary>
        /// 护将Id
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int HunJiangId
        {
            get { return _HunJiangId; }
            set { _HunJiangId = value; HunJiangIdHasVal = true;}
        }
        public bool HunJiangIdSpecified
        {
            get { var val = HunJiangId; return HunJiangIdHasVal; }
        }
        /// <summary>
        /// Only HunJiangId has a flag; the SkillList that follows is a bare list created empty, so
        /// a Count of 0 is the only sign that no skills were supplied.
        /// </summary>
        private bool HunJiangIdHasVal = false; 

        /// <summary>
        /// 护将额外技能
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
        public System.Collections.Generic.List<int> SkillList = new System.Collections.Generic.List<int>();
    }

        /// <summary>
    /// 同步护将发型信息 Ask MessageType.CG_UpdatePartnerHairInfo_Ask = 1271 
    /// </summary>
    [global::MessageAttribute((ushort)1271)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_UpdatePartnerHairInfo_Ask
    {
    }

        /// <summary>
    /// 同步护将发型信息 Ret MessageType.GC_UpdatePartnerHairInfo_Ret = 1272 
    /// </summary>
    [global::MessageAttribute((ushort)1272)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_UpdatePartnerHairInfo_Ret
    {

        /// <summary>
        /// 发型Id
        /// </summary>
        public int _HairId;
        /// <summary>
        /// 发型Id
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int HairId
        {
            // HairId is flagged on any assignment, including 0.
            get { return _HairId; }
            set { _HairId = value; HairIdHasVal = true;}
        }
        public bool HairIdSpecified
        {
            get { var val = HairId; return HairIdHasVal; }
        }
        private bool HairIdHasVal = false; 

        /// <summary>
        /// 发型颜色方案
        /// </summary>
        public AvatarColorInfo _HairColorInfo;
        /// <summary>
        /// 发型颜色方案
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public AvatarColorInfo HairColorInfo
        {
            // Returns the stored AvatarColorInfo reference itself, so edits made through the
            // returned object change this message.
            get { return _HairColorInfo; }
            // Assigning null flags the member, but HairColorInfoSpecified still returns false
            // because of its null test.
            set { _HairColorInfo = value; HairColorInfoHasVal = true;}
        }
        public bool HairColorInfoSpecified
        {
            // HairId and HairColorInfo are checked differently: HairId counts as present after any
            // assignment, HairColorInfo only after a non-null one.
            get { var val = HairColorInfo; return val != null && HairColorInfoHasVal; }
        }
        private bool HairColorInfoHasVal = false; 
    }

        /// <summary>
    /// 解锁命格信息 Ret MessageType.GC_UnlockDestinyPatch = 1273 
    /// </summary>
    [global::MessageAttribute((ushort)1273)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_UnlockDestinyPatch
    {

        /// <summary>
        /// 命格数据
        /// </summary>
        public SMDDestinyLevelUpData _DestinyLevelUpData;
        /// <summary>
        /// 命格数据
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public SMDDestinyLevelUpData DestinyLevelUpData
        {
            // Optional class-typed member; the setter flags it whether or not the value is null.
            get { return _DestinyLevelUpData; }
            set { _DestinyLevelUpData = value; DestinyLevelUpDataHasVal = true;}
        }
        public bool DestinyLevelUpDataSpecified
        {
            // Example: a fresh message gives false; after DestinyLevelUpData = null it is still
            // false; after assigning an SMDDestinyLevelUpData instance it becomes true.
            get { var val = DestinyLevelUpData; return val != null && DestinyLevelUpDataHasVal; }
        }
        private bool DestinyLevelUpDataHasVal = false; 
    }

        /// <summary>
    /// 命格升级请求 MessageType.CG_LevelUpDestiny = 1274 
    /// </summary>
    [global::MessageAttribute((ushort)1274)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_LevelUpDestiny
    {

        /// <summary>
        /// 命格表id
        /// </summary>
        public int _tabId;
        /// <summary>
        /// 命格表id
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int tabId
        {
            // The member is named tabId in lower camel case with flag tabIdHasVal, so its
            // Specified property is tabIdSpecified; it is optional (IsRequired = false).
            get { return _tabId; }
            set { _tabId = value; tabIdHasVal = true;}
        }
        public bool tabIdSpecified
        {
            // True only once tabId has been assigned; tabId = 0 counts.
            get { var val = tabId; return tabIdHasVal; }
        }
        private bool tabIdHasVal = false; 
    }

        /// <summary>
    /// 命格升级返回 Ret MessageType.GC_LevelUpDestiny = 1275 
    /// </summary>
    [global::MessageAttribute((ushort)1275)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_LevelUpDestiny
    {

        /// <summary>
        /// 命格数据
        /// </summary>
        public SMDDestinyLevelUpData _LevelUpData;
        /// <summary>
        /// 命格数据
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public SMDDestinyLevelUpData LevelUpData
        {
            get { return _LevelUpData; }
            set { _LevelUpData = value; LevelUpDataHasVal = true;}
        }
        public bool LevelUpDataSpecified
        {
            // Same null-aware check as the other class-typed members: true only when LevelUpData
            // was assigned and is not null.
            get { var val = LevelUpData; return val != null && LevelUpDataHasVal; }
        }
        private bool LevelUpDataHasVal = false; 
    }

        /// <summary>
    /// 进阶解锁请求 MessageType.CG_UnlockNewBlood = 1276 
    /// </summary>
    [global::MessageAttribute((ushort)1276)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_UnlockNewBlood
    {

        /// <summary>
        /// 进阶表id
        /// </summary>
        public int _tabId;
        /// <summary>
        /// 进阶表id
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int tabId
        {
            // Same shape, tag and optional setting as the tabId of CG_LevelUpDestiny; only the
            // message id separates the two.
            get { return _tabId; }
            set { _tabId = value; tabIdHasVal = true;}
        }
        public bool tabIdSpecified
        {
            get { var val = tabId; return tabIdHasVal; }
        }
        private bool tabIdHasVal = false; 
    }

        /// <summary>
    /// 进阶解锁返回 Ret MessageType.GC_UnlockNewBlood = 1277 
    /// </summary>
    [global::MessageAttribute((ushort)1277)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_UnlockNewBlood
    {

        /// <summary>
        /// 血脉数据
        /// </summary>
        public SMDNewBloodData _NewBloodData;
        /// <summary>
        /// 血脉数据
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public SMDNewBloodData NewBloodData
        {
            get { return _NewBloodData; }
            set { _NewBloodData = value; NewBloodDataHasVal = true;}
        }
        public bool NewBloodDataSpecified
        {
            // True only when NewBloodData was assigned and is not null; assigning null leaves it
            // false even though the flag is raised.
            get { var val = NewBloodData; return val != null && NewBloodDataHasVal; }
        }
        private bool NewBloodDataHasVal = false; 
    }

        /// <summary>
    /// 血脉升级请求 MessageType.CG_LevelUpBlood = 1278 
    /// </summary>
    [global::MessageAttribute((ushort)1278)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_LevelUpBlood
    {

        /// <summary>
        /// 血脉表id
        /// </summary>
        public int _tabId;
        /// <summary>
        /// 血脉表id
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int tabId
        {
            // A third request with the same single optional tabId under tag 1; each instance keeps
            // its own flag.
            get { return _tabId; }
            set { _tabId = value; tabIdHasVal = true;}
        }
        public bool tabIdSpecified
        {
            get { var val = tabId; return tabIdHasVal; }
        }
        private bool tabIdHasVal = false; 
    }

        /// <summary>
    /// 血脉升级返回 Ret MessageType.GC_LevelUpBlood = 1279 
    /// </summary>
    [global::MessageAttribute((ushort)1279)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_LevelUpBlood
    {

        /// <summary>
        /// 血脉数据
        /// </summary>
        public SMDNewBloodData _LevelUpData;
        /// <summary>
        /// 血脉数据
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public SMDNewBloodData LevelUpData
        {
            // Same type and tag as NewBloodData in GC_UnlockNewBlood, under a different member
            // name; the member name matters only to code, the tag to the encoded form.
            get { return _LevelUpData; }
            set { _LevelUpData = value; LevelUpDataHasVal = true;}
        }
        public bool LevelUpDataSpecified
        {
            get { var val = LevelUpData; return val != null && LevelUpDataHasVal; }
        }
        /// <summary>
        /// Like every other HasVal field here, it starts false and is raised only by its property's
        /// setter.
        /// </summary>
        private bool LevelUpDataHasVal = false; 
    }
}
