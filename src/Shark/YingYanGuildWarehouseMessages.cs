/*
 * Declares protobuf-net contracts for request and reply messages, each class tagged with a Message
 * attribute whose ushort ids run without gaps from 639 to 664, one per class. Each scalar member
 * pairs a public backing field with a ProtoMember-tagged property whose setter also raises a
 * private HasVal flag, plus a read-only Specified property reporting that flag. Because the
 * attribute is on the property, deserializing writes through the setter, so members present in the
 * data get flagged and absent ones stay false. Repeated members are plain list fields with no
 * flag, and no class shares state with another.
 */
namespace Shark
{
    using System;
    using System.Runtime.InteropServices;
    using ProtoBuf;
    using System.Collections.Generic;
    using System.Security.Cryptography;
    using ICSharpCode.SharpZipLib.Zip;
    using ICSharpCode.SharpZipLib.GZip;
    /// <summary>
    /// Three required members at tags 1 to 3. Peers match fields by tag number, not by property
    /// order or name, so renumbering a member breaks any reader or writer still using the old
    /// number.
    /// </summary>
    [Message((ushort) 639)]
    [ProtoContract()]
    public class GC_YingYanLevelEnd_Ret
    {


        /// <summary>
        /// The backing field is public, so writing _Money directly stores the value but leaves
        /// MoneyHasVal false, and MoneySpecified keeps reporting the member as unset; assign
        /// through Money to keep the flag in step.
        /// </summary>
        public long _Money;
        /// <summary>
        /// TwosComplement writes the long as a plain varint. For example, 300 becomes the two bytes
        /// 0xAC 0x02, while any negative value such as -1 takes ten bytes because it is
        /// sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Money
        {
            get { return _Money; }
            set
            {
                // The flag is raised on every assignment, including an assignment of 0. An
                // explicit zero set through the property therefore counts as specified, while the
                // default zero of a fresh object does not.
                _Money = value;
                MoneyHasVal = true;
            }
        }
        /// <summary>
        /// Starts false when the object is built, and nothing in the class resets it. A message
        /// object that is reused keeps reporting the member as present after its first assignment.
        /// </summary>
        private bool MoneyHasVal = false;
        /// <summary>
        /// Its result depends only on the flag and never on the stored value, so Money can read 0
        /// while this returns true, or hold 0 while this returns false.
        /// </summary>
        public bool MoneySpecified
        {
            get
            {
                long val = this.Money;
                return MoneyHasVal;
            }
        }


        /// <summary>
        /// Same scheme as Money at tag 2. Setting Exp leaves the Money and Count flags untouched,
        /// because each member keeps its own flag.
        /// </summary>
        public long _Exp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Exp
        {
            get { return _Exp; }
            set
            {
                _Exp = value;
                ExpHasVal = true;
            }
        }
        private bool ExpHasVal = false;
        public bool ExpSpecified
        {
            get
            {
                long val = this.Exp;
                return ExpHasVal;
            }
        }


        /// <summary>
        /// Count is an int, not a long. Under TwosComplement a negative int is still sign-extended,
        /// so Count = -5 also costs ten bytes on the wire.
        /// </summary>
        public int _Count;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Count
        {
            get { return _Count; }
            set
            {
                _Count = value;
                CountHasVal = true;
            }
        }
        private bool CountHasVal = false;
        public bool CountSpecified
        {
            get
            {
                int val = this.Count;
                return CountHasVal;
            }
        }


    }

    /// <summary>
    /// Request carrying one required int, Type, at tag 1. The class accepts any int value and
    /// places no range on it.
    /// </summary>
    [Message((ushort) 640)]
    [ProtoContract()]
    public class CG_YingYanPickPig_Ask
    {


        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }
        private bool TypeHasVal = false;
        public bool TypeSpecified
        {
            get
            {
                int val = this.Type;
                return TypeHasVal;
            }
        }


    }

    /// <summary>
    /// Reply with RewardType and two long values. Nothing in the class links Value or Value2 to a
    /// particular RewardType, so how they are read is up to the code that inspects RewardType.
    /// </summary>
    [Message((ushort) 641)]
    [ProtoContract()]
    public class GC_YingYanPickPig_Ret
    {


        public int _RewardType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RewardType
        {
            get { return _RewardType; }
            set
            {
                _RewardType = value;
                RewardTypeHasVal = true;
            }
        }
        private bool RewardTypeHasVal = false;
        public bool RewardTypeSpecified
        {
            get
            {
                int val = this.RewardType;
                return RewardTypeHasVal;
            }
        }


        /// <summary>
        /// Value and Value2 are separate longs at tags 2 and 3, each with its own flag, so either
        /// one can be flagged without the other.
        /// </summary>
        public long _Value;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Value
        {
            get { return _Value; }
            set
            {
                _Value = value;
                ValueHasVal = true;
            }
        }
        private bool ValueHasVal = false;
        public bool ValueSpecified
        {
            get
            {
                long val = this.Value;
                return ValueHasVal;
            }
        }


        public long _Value2;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Value2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Value2
        {
            get { return _Value2; }
            set
            {
                _Value2 = value;
                Value2HasVal = true;
            }
        }
        private bool Value2HasVal = false;
        public bool Value2Specified
        {
            get
            {
                long val = this.Value2;
                return Value2HasVal;
            }
        }


    }

    /// <summary>
    /// Request whose only member is the required int Type, in the same shape as the request with id
    /// 640.
    /// </summary>
    [Message((ushort) 642)]
    [ProtoContract()]
    public class CG_YingYanGetReward_Ask
    {


        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }
        private bool TypeHasVal = false;
        public bool TypeSpecified
        {
            get
            {
                int val = this.Type;
                return TypeHasVal;
            }
        }


    }

    /// <summary>
    /// Reply holding a single required Type at tag 1, matching the field layout of the request with
    /// id 642.
    /// </summary>
    [Message((ushort) 643)]
    [ProtoContract()]
    public class GC_YingYanGetReward_Ret
    {


        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }
        private bool TypeHasVal = false;
        public bool TypeSpecified
        {
            get
            {
                int val = this.Type;
                return TypeHasVal;
            }
        }


    }

    /// <summary>
    /// Only CopySceneId is required. Level, Type and MoneyAdd are optional, so their Specified
    /// flags are the only way to tell an unset member from an explicit 0.
    /// </summary>
    [Message((ushort) 644)]
    [ProtoContract()]
    public class CG_MopUpCopyScene_Ask
    {


        public int _CopySceneId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CopySceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CopySceneId
        {
            get { return _CopySceneId; }
            set
            {
                _CopySceneId = value;
                CopySceneIdHasVal = true;
            }
        }
        private bool CopySceneIdHasVal = false;
        public bool CopySceneIdSpecified
        {
            get
            {
                int val = this.CopySceneId;
                return CopySceneIdHasVal;
            }
        }


        public int _Level;
        /// <summary>
        /// Optional member. If tag 2 is absent from incoming data, the setter never runs, so _Level
        /// keeps 0 and LevelSpecified returns false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set
            {
                _Level = value;
                LevelHasVal = true;
            }
        }
        private bool LevelHasVal = false;
        public bool LevelSpecified
        {
            get
            {
                int val = this.Level;
                return LevelHasVal;
            }
        }


        /// <summary>
        /// Type and MoneyAdd below behave like Level: each is optional, each is an int, and each
        /// carries a flag that is independent of the others.
        /// </summary>
        public int _Type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }
        private bool TypeHasVal = false;
        public bool TypeSpecified
        {
            get
            {
                int val = this.Type;
                return TypeHasVal;
            }
        }


        public int _MoneyAdd;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"MoneyAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MoneyAdd
        {
            get { return _MoneyAdd; }
            set
            {
                _MoneyAdd = value;
                MoneyAddHasVal = true;
            }
        }
        private bool MoneyAddHasVal = false;
        public bool MoneyAddSpecified
        {
            get
            {
                int val = this.MoneyAdd;
                return MoneyAddHasVal;
            }
        }


    }

    /// <summary>
    /// Reply that mixes three kinds of member: optional scalars at tags 1 to 3 and 8, required
    /// CopySceneId and LevelLimit at tags 6 and 7, and repeated lists at tags 4, 5 and 9.
    /// </summary>
    [Message((ushort)645)]
    [ProtoContract()]
    public class GC_MopUpCopyScene_Ret
    {



        public long _Exp;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name =@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Exp
        {
            get { return _Exp; }
            set
            {
                _Exp = value;
                ExpHasVal = true;
            }
        }
        private bool ExpHasVal = false;
        public bool ExpSpecified
        {
            get
            {
                long val = this.Exp;
                return ExpHasVal;
            }
        }


        /// <summary>
        /// MoneyType is an int, while the amount it goes with, MoneyNUm, is a long at the next tag.
        /// Both are optional, so either can arrive without the other.
        /// </summary>
        public int _MoneyType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name =@"MoneyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MoneyType
        {
            get { return _MoneyType; }
            set
            {
                _MoneyType = value;
                MoneyTypeHasVal = true;
            }
        }
        private bool MoneyTypeHasVal = false;
        public bool MoneyTypeSpecified
        {
            get
            {
                int val = this.MoneyType;
                return MoneyTypeHasVal;
            }
        }


        /// <summary>
        /// The unusual capital letter in MoneyNUm is also used in the ProtoMember Name. The binary
        /// encoding uses only the tag number 3, so changing the spelling does not alter the bytes
        /// written.
        /// </summary>
        public long _MoneyNUm;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name =@"MoneyNUm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MoneyNUm
        {
            get { return _MoneyNUm; }
            set
            {
                _MoneyNUm = value;
                MoneyNUmHasVal = true;
            }
        }
        private bool MoneyNUmHasVal = false;
        public bool MoneyNUmSpecified
        {
            get
            {
                long val = this.MoneyNUm;
                return MoneyNUmHasVal;
            }
        }

        /// <summary>
        /// Repeated members have no flag and no Specified property. An empty list writes nothing
        /// for tag 4, and on read each incoming element is appended to the list created by this
        /// initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"ItemID")]
        public List<int> ItemID = new List<int>();
        /// <summary>
        /// ItemNum is a separate repeated field, and nothing here keeps its length equal to
        /// ItemID's. For example, three ids with two counts leaves ItemID[2] without a matching
        /// ItemNum entry, so code that pairs them by index must check both counts.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"ItemNum")]
        public List<int> ItemNum = new List<int>();

        /// <summary>
        /// Required even though it is declared after optional members. Tag numbers, not declaration
        /// order, fix the field's identity.
        /// </summary>
        public int _CopySceneId;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"CopySceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CopySceneId
        {
            get { return _CopySceneId; }
            set
            {
                _CopySceneId = value;
                CopySceneIdHasVal = true;
            }
        }
        private bool CopySceneIdHasVal = false;
        public bool CopySceneIdSpecified
        {
            get
            {
                int val = this.CopySceneId;
                return CopySceneIdHasVal;
            }
        }


        /// <summary>
        /// LevelLimit is required at tag 7 and, like CopySceneId, is an int with its own flag.
        /// </summary>
        public int _LevelLimit;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"LevelLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LevelLimit
        {
            get { return _LevelLimit; }
            set
            {
                _LevelLimit = value;
                LevelLimitHasVal = true;
            }
        }
        private bool LevelLimitHasVal = false;
        public bool LevelLimitSpecified
        {
            get
            {
                int val = this.LevelLimit;
                return LevelLimitHasVal;
            }
        }


        /// <summary>
        /// BossNum is optional at tag 8 and sits between the required members and the last list.
        /// </summary>
        public int _BossNum;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"BossNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BossNum
        {
            get { return _BossNum; }
            set
            {
                _BossNum = value;
                BossNumHasVal = true;
            }
        }
        private bool BossNumHasVal = false;
        public bool BossNumSpecified
        {
            get
            {
                int val = this.BossNum;
                return BossNumHasVal;
            }
        }

        /// <summary>
        /// Each SMDBenYuanItemUnit element is written as its own nested, length-delimited record
        /// under tag 9. A list of three units therefore produces three separate tag-9 entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name=@"BenYuanList")]
        public List<SMDBenYuanItemUnit> BenYuanList = new List<SMDBenYuanItemUnit>();

    }

    /// <summary>
    /// Request with one required CopySceneId. The reply with id 647 returns that same id together
    /// with IsSuccess.
    /// </summary>
    [Message((ushort) 646)]
    [ProtoContract()]
    public class CG_BuyCopySceneCout_Ask
    {


        public int _CopySceneId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CopySceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CopySceneId
        {
            get { return _CopySceneId; }
            set
            {
                _CopySceneId = value;
                CopySceneIdHasVal = true;
            }
        }
        private bool CopySceneIdHasVal = false;
        public bool CopySceneIdSpecified
        {
            get
            {
                int val = this.CopySceneId;
                return CopySceneIdHasVal;
            }
        }


    }

    [Message((ushort) 647)]
    [ProtoContract()]
    public class GC_BuyCopySceneCount_Ret
    {


        public bool _IsSuccess;
        /// <summary>
        /// Bools use DataFormat.Default and go on the wire as a one-byte varint, 0 or 1. A false
        /// assigned through IsSuccess still marks the member specified.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"IsSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsSuccess
        {
            get { return _IsSuccess; }
            set
            {
                _IsSuccess = value;
                IsSuccessHasVal = true;
            }
        }
        private bool IsSuccessHasVal = false;
        public bool IsSuccessSpecified
        {
            get
            {
                bool val = this.IsSuccess;
                return IsSuccessHasVal;
            }
        }


        /// <summary>
        /// Required at tag 2. Set it together with IsSuccess, because this class does not check
        /// that both are present.
        /// </summary>
        public int _CopySceneId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CopySceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CopySceneId
        {
            get { return _CopySceneId; }
            set
            {
                _CopySceneId = value;
                CopySceneIdHasVal = true;
            }
        }
        private bool CopySceneIdHasVal = false;
        public bool CopySceneIdSpecified
        {
            get
            {
                int val = this.CopySceneId;
                return CopySceneIdHasVal;
            }
        }


    }

    /// <summary>
    /// Request with two required members: Id, an int at tag 1, and IsAll, a bool at tag 2.
    /// </summary>
    [Message((ushort) 648)]
    [ProtoContract()]
    public class CG_AddPetSoulStone_Ask
    {


        public int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        private bool IdHasVal = false;
        public bool IdSpecified
        {
            get
            {
                int val = this.Id;
                return IdHasVal;
            }
        }


        /// <summary>
        /// A bool member, so a default-constructed request reads IsAll as false with IsAllSpecified
        /// also false until the property is assigned.
        /// </summary>
        public bool _IsAll;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"IsAll", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsAll
        {
            get { return _IsAll; }
            set
            {
                _IsAll = value;
                IsAllHasVal = true;
            }
        }
        private bool IsAllHasVal = false;
        public bool IsAllSpecified
        {
            get
            {
                bool val = this.IsAll;
                return IsAllHasVal;
            }
        }


    }

    /// <summary>
    /// Reply carrying Id back together with a Level int, both required.
    /// </summary>
    [Message((ushort) 649)]
    [ProtoContract()]
    public class GC_AddPetSoulStone_Ret
    {


        public int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        private bool IdHasVal = false;
        public bool IdSpecified
        {
            get
            {
                int val = this.Id;
                return IdHasVal;
            }
        }


        public int _Level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set
            {
                _Level = value;
                LevelHasVal = true;
            }
        }
        private bool LevelHasVal = false;
        public bool LevelSpecified
        {
            get
            {
                int val = this.Level;
                return LevelHasVal;
            }
        }


    }

    /// <summary>
    /// Member names here are camelCase, and the ProtoMember Names match them exactly. This request
    /// and the reply with id 651 use the same three tags.
    /// </summary>
    [Message((ushort) 650)]
    [ProtoContract()]
    public class CG_DiamondLevelUp_Ask
    {


        public int _equipPoint;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equipPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int equipPoint
        {
            get { return _equipPoint; }
            set
            {
                _equipPoint = value;
                equipPointHasVal = true;
            }
        }
        private bool equipPointHasVal = false;
        public bool equipPointSpecified
        {
            get
            {
                int val = this.equipPoint;
                return equipPointHasVal;
            }
        }


        /// <summary>
        /// slotIndex is a plain int at tag 2. The class places no bounds on it, so any range check
        /// must happen where it is used.
        /// </summary>
        public int _slotIndex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"slotIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int slotIndex
        {
            get { return _slotIndex; }
            set
            {
                _slotIndex = value;
                slotIndexHasVal = true;
            }
        }
        private bool slotIndexHasVal = false;
        public bool slotIndexSpecified
        {
            get
            {
                int val = this.slotIndex;
                return slotIndexHasVal;
            }
        }


        public int _curDiamondId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"curDiamondId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int curDiamondId
        {
            get { return _curDiamondId; }
            set
            {
                _curDiamondId = value;
                curDiamondIdHasVal = true;
            }
        }
        private bool curDiamondIdHasVal = false;
        public bool curDiamondIdSpecified
        {
            get
            {
                int val = this.curDiamondId;
                return curDiamondIdHasVal;
            }
        }


    }

    /// <summary>
    /// Same three members and tags as the request with id 650. Copying each property across from a
    /// request also raises each flag in the reply.
    /// </summary>
    [Message((ushort) 651)]
    [ProtoContract()]
    public class GC_DiamondLevelUp_Ret
    {


        public int _equipPoint;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equipPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int equipPoint
        {
            get { return _equipPoint; }
            set
            {
                _equipPoint = value;
                equipPointHasVal = true;
            }
        }
        private bool equipPointHasVal = false;
        public bool equipPointSpecified
        {
            get
            {
                int val = this.equipPoint;
                return equipPointHasVal;
            }
        }


        public int _slotIndex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"slotIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int slotIndex
        {
            get { return _slotIndex; }
            set
            {
                _slotIndex = value;
                slotIndexHasVal = true;
            }
        }
        private bool slotIndexHasVal = false;
        public bool slotIndexSpecified
        {
            get
            {
                int val = this.slotIndex;
                return slotIndexHasVal;
            }
        }


        public int _curDiamondId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"curDiamondId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int curDiamondId
        {
            get { return _curDiamondId; }
            set
            {
                _curDiamondId = value;
                curDiamondIdHasVal = true;
            }
        }
        private bool curDiamondIdHasVal = false;
        public bool curDiamondIdSpecified
        {
            get
            {
                int val = this.curDiamondId;
                return curDiamondIdHasVal;
            }
        }


    }

    /// <summary>
    /// Request with a single required GuildId int at tag 1.
    /// </summary>
    [Message((ushort) 652)]
    [ProtoContract()]
    public class CG_OpenGuildWarehouse_Ask
    {


        public int _GuildId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"GuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GuildId
        {
            get { return _GuildId; }
            set
            {
                _GuildId = value;
                GuildIdHasVal = true;
            }
        }
        private bool GuildIdHasVal = false;
        public bool GuildIdSpecified
        {
            get
            {
                int val = this.GuildId;
                return GuildIdHasVal;
            }
        }


    }

    /// <summary>
    /// RetType is the only required member. The warehouse object, DonationIntegral and
    /// GuildWarehouseSize are all optional.
    /// </summary>
    [Message((ushort)653)]
    [ProtoContract()]
    public class GC_OpenGuildWarehouse_Ret
    {


        public int _RetType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RetType
        {
            get { return _RetType; }
            set
            {
                _RetType = value;
                RetTypeHasVal = true;
            }
        }
        private bool RetTypeHasVal = false;
        public bool RetTypeSpecified
        {
            get
            {
                int val = this.RetType;
                return RetTypeHasVal;
            }
        }


        /// <summary>
        /// A reference-typed member can be null, unlike the value-type members, which is why its
        /// Specified property also tests the reference.
        /// </summary>
        public SMDGuildWarehouse _GuildWarehouse;
        /// <summary>
        /// DataFormat.Default on a class-typed member writes the SMDGuildWarehouse as a nested,
        /// length-delimited message under tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"GuildWarehouse", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SMDGuildWarehouse GuildWarehouse
        {
            get { return _GuildWarehouse; }
            set
            {
                _GuildWarehouse = value;
                GuildWarehouseHasVal = true;
            }
        }
        private bool GuildWarehouseHasVal = false;
        public bool GuildWarehouseSpecified
        {
            get
            {
                // A null value overrides the flag. After GuildWarehouse = null the flag is true
                // but this returns false, and before any assignment the flag itself is false. Only
                // a non-null value assigned through the property yields true.
                return (GuildWarehouse == null) ? false : GuildWarehouseHasVal;
            }
        }


        /// <summary>
        /// Optional long at tag 3. The same member name and tag recur in the replies with ids 655
        /// and 659.
        /// </summary>
        public long _DonationIntegral;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"DonationIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long DonationIntegral
        {
            get { return _DonationIntegral; }
            set
            {
                _DonationIntegral = value;
                DonationIntegralHasVal = true;
            }
        }
        private bool DonationIntegralHasVal = false;
        public bool DonationIntegralSpecified
        {
            get
            {
                long val = this.DonationIntegral;
                return DonationIntegralHasVal;
            }
        }


        /// <summary>
        /// Optional int at tag 4. Only this reply in the warehouse group carries it.
        /// </summary>
        public int _GuildWarehouseSize;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"GuildWarehouseSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GuildWarehouseSize
        {
            get { return _GuildWarehouseSize; }
            set
            {
                _GuildWarehouseSize = value;
                GuildWarehouseSizeHasVal = true;
            }
        }
        private bool GuildWarehouseSizeHasVal = false;
        public bool GuildWarehouseSizeSpecified
        {
            get
            {
                int val = this.GuildWarehouseSize;
                return GuildWarehouseSizeHasVal;
            }
        }


    }

    /// <summary>
    /// ItemGuid is a required long carried as a varint. A large positive id, up to 2^63-1, takes
    /// nine bytes.
    /// </summary>
    [Message((ushort) 654)]
    [ProtoContract()]
    public class CG_DonationToGuildWarehouse_Ask
    {


        public long _ItemGuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ItemGuid
        {
            get { return _ItemGuid; }
            set
            {
                _ItemGuid = value;
                ItemGuidHasVal = true;
            }
        }
        private bool ItemGuidHasVal = false;
        public bool ItemGuidSpecified
        {
            get
            {
                long val = this.ItemGuid;
                return ItemGuidHasVal;
            }
        }


    }

    /// <summary>
    /// Same layout as the reply with id 653 without GuildWarehouseSize: required RetType, then the
    /// optional warehouse and DonationIntegral.
    /// </summary>
    [Message((ushort)655)]
    [ProtoContract()]
    public class GC_DonationToGuildWarehouse_Ret
    {


        public int _RetType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RetType
        {
            get { return _RetType; }
            set
            {
                _RetType = value;
                RetTypeHasVal = true;
            }
        }
        private bool RetTypeHasVal = false;
        public bool RetTypeSpecified
        {
            get
            {
                int val = this.RetType;
                return RetTypeHasVal;
            }
        }


        /// <summary>
        /// Follows the null-aware Specified rule of the other warehouse members.
        /// </summary>
        public SMDGuildWarehouse _GuildWarehouse;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"GuildWarehouse", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SMDGuildWarehouse GuildWarehouse
        {
            get { return _GuildWarehouse; }
            set
            {
                _GuildWarehouse = value;
                GuildWarehouseHasVal = true;
            }
        }
        private bool GuildWarehouseHasVal = false;
        public bool GuildWarehouseSpecified
        {
            get
            {
                return (GuildWarehouse == null) ? false : GuildWarehouseHasVal;
            }
        }


        public long _DonationIntegral;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"DonationIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long DonationIntegral
        {
            get { return _DonationIntegral; }
            set
            {
                _DonationIntegral = value;
                DonationIntegralHasVal = true;
            }
        }
        private bool DonationIntegralHasVal = false;
        public bool DonationIntegralSpecified
        {
            get
            {
                long val = this.DonationIntegral;
                return DonationIntegralHasVal;
            }
        }


    }

    /// <summary>
    /// A request can carry the list, the count, both or neither. This class does not choose between
    /// them or reject any combination.
    /// </summary>
    [Message((ushort)656)]
    [ProtoContract()]
    public class CG_CleanUpGuildWarehouse_Ask
    {

        /// <summary>
        /// Without IsPacked, each long is written with its own tag, so three ids produce three
        /// tag-1 entries. On read, the entries are appended to this initially empty list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"ItemList")]
        public List<long> ItemList = new List<long>();


        /// <summary>
        /// Optional. A request built without setting it leaves AutoCleanCountSpecified false and
        /// the value 0.
        /// </summary>
        public int _AutoCleanCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"AutoCleanCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AutoCleanCount
        {
            get { return _AutoCleanCount; }
            set
            {
                _AutoCleanCount = value;
                AutoCleanCountHasVal = true;
            }
        }
        private bool AutoCleanCountHasVal = false;
        public bool AutoCleanCountSpecified
        {
            get
            {
                int val = this.AutoCleanCount;
                return AutoCleanCountHasVal;
            }
        }


    }

    /// <summary>
    /// Reply with a required RetType and an optional warehouse. It has no DonationIntegral, unlike
    /// the replies with ids 655 and 659.
    /// </summary>
    [Message((ushort)657)]
    [ProtoContract()]
    public class GC_CleanUpGuildWarehouse_Ret
    {


        public int _RetType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RetType
        {
            get { return _RetType; }
            set
            {
                _RetType = value;
                RetTypeHasVal = true;
            }
        }
        private bool RetTypeHasVal = false;
        public bool RetTypeSpecified
        {
            get
            {
                int val = this.RetType;
                return RetTypeHasVal;
            }
        }


        public SMDGuildWarehouse _GuildWarehouse;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"GuildWarehouse", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SMDGuildWarehouse GuildWarehouse
        {
            get { return _GuildWarehouse; }
            set
            {
                _GuildWarehouse = value;
                GuildWarehouseHasVal = true;
            }
        }
        private bool GuildWarehouseHasVal = false;
        public bool GuildWarehouseSpecified
        {
            get
            {
                return (GuildWarehouse == null) ? false : GuildWarehouseHasVal;
            }
        }


    }

    /// <summary>
    /// EquipItemId is required while ItemNum is optional. A receiver that must tell "no count sent"
    /// from "count 0" has to test ItemNumSpecified, because the value alone reads 0 in both cases.
    /// </summary>
    [Message((ushort) 658)]
    [ProtoContract()]
    public class CG_ExchangeItemFromGuildWarehouse_Ask
    {


        public long _EquipItemId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"EquipItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long EquipItemId
        {
            get { return _EquipItemId; }
            set
            {
                _EquipItemId = value;
                EquipItemIdHasVal = true;
            }
        }
        private bool EquipItemIdHasVal = false;
        public bool EquipItemIdSpecified
        {
            get
            {
                long val = this.EquipItemId;
                return EquipItemIdHasVal;
            }
        }


        public int _ItemNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemNum
        {
            get { return _ItemNum; }
            set
            {
                _ItemNum = value;
                ItemNumHasVal = true;
            }
        }
        private bool ItemNumHasVal = false;
        public bool ItemNumSpecified
        {
            get
            {
                int val = this.ItemNum;
                return ItemNumHasVal;
            }
        }


    }

    /// <summary>
    /// Same three members and tags as the reply with id 655: RetType, GuildWarehouse and
    /// DonationIntegral.
    /// </summary>
    [Message((ushort)659)]
    [ProtoContract()]
    public class GC_ExchangeItemFromGuildWarehouse_Ret
    {


        public int _RetType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RetType
        {
            get { return _RetType; }
            set
            {
                _RetType = value;
                RetTypeHasVal = true;
            }
        }
        private bool RetTypeHasVal = false;
        public bool RetTypeSpecified
        {
            get
            {
                int val = this.RetType;
                return RetTypeHasVal;
            }
        }


        /// <summary>
        /// A null reference here reports GuildWarehouseSpecified as false even after assignment, as
        /// in the other warehouse replies.
        /// </summary>
        public SMDGuildWarehouse _GuildWarehouse;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"GuildWarehouse", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SMDGuildWarehouse GuildWarehouse
        {
            get { return _GuildWarehouse; }
            set
            {
                _GuildWarehouse = value;
                GuildWarehouseHasVal = true;
            }
        }
        private bool GuildWarehouseHasVal = false;
        public bool GuildWarehouseSpecified
        {
            get
            {
                return (GuildWarehouse == null) ? false : GuildWarehouseHasVal;
            }
        }


        public long _DonationIntegral;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"DonationIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long DonationIntegral
        {
            get { return _DonationIntegral; }
            set
            {
                _DonationIntegral = value;
                DonationIntegralHasVal = true;
            }
        }
        private bool DonationIntegralHasVal = false;
        public bool DonationIntegralSpecified
        {
            get
            {
                long val = this.DonationIntegral;
                return DonationIntegralHasVal;
            }
        }


    }

    /// <summary>
    /// Has no members, so protobuf-net writes an empty body for it and it carries no field data.
    /// </summary>
    [Message((ushort) 660)]
    [ProtoContract()]
    public class GC_YingYanTimeOut
    {


    }

    /// <summary>
    /// Also has no members, and its serialized body is empty in the same way.
    /// </summary>
    [Message((ushort) 661)]
    [ProtoContract()]
    public class GC_SynWishData
    {


    }

    /// <summary>
    /// Request whose only member is the required int RetType at tag 1.
    /// </summary>
    [Message((ushort)662)]
    [ProtoContract()]
    public class CG_Wish_Ask
    {


        public int _RetType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RetType
        {
            get { return _RetType; }
            set
            {
                _RetType = value;
                RetTypeHasVal = true;
            }
        }
        private bool RetTypeHasVal = false;
        public bool RetTypeSpecified
        {
            get
            {
                int val = this.RetType;
                return RetTypeHasVal;
            }
        }


    }

    /// <summary>
    /// Only IsSuccess and NextWishTick are required. The remaining members at tags 3 to 8 are
    /// optional, each with its own flag.
    /// </summary>
    [Message((ushort) 663)]
    [ProtoContract()]
    public class GC_wish_ret
    {


        public bool _IsSuccess;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"IsSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsSuccess
        {
            get { return _IsSuccess; }
            set
            {
                _IsSuccess = value;
                IsSuccessHasVal = true;
            }
        }
        private bool IsSuccessHasVal = false;
        public bool IsSuccessSpecified
        {
            get
            {
                bool val = this.IsSuccess;
                return IsSuccessHasVal;
            }
        }


        /// <summary>
        /// A signed long carried as a varint. The class applies no unit or range to it.
        /// </summary>
        public long _NextWishTick;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"NextWishTick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long NextWishTick
        {
            get { return _NextWishTick; }
            set
            {
                _NextWishTick = value;
                NextWishTickHasVal = true;
            }
        }
        private bool NextWishTickHasVal = false;
        public bool NextWishTickSpecified
        {
            get
            {
                long val = this.NextWishTick;
                return NextWishTickHasVal;
            }
        }


        /// <summary>
        /// Optional long at tag 3, next to NextWishTick. When the tag is absent, the flag stays
        /// false and the value reads 0.
        /// </summary>
        public long _NextxhWishTick;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"NextxhWishTick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long NextxhWishTick
        {
            get { return _NextxhWishTick; }
            set
            {
                _NextxhWishTick = value;
                NextxhWishTickHasVal = true;
            }
        }
        private bool NextxhWishTickHasVal = false;
        public bool NextxhWishTickSpecified
        {
            get
            {
                long val = this.NextxhWishTick;
                return NextxhWishTickHasVal;
            }
        }


        /// <summary>
        /// The 1 and 2 suffixed counts are independent optional ints. Nothing here requires both
        /// members of a pair to be set together.
        /// </summary>
        public int _GetWishCount1;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"GetWishCount1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GetWishCount1
        {
            get { return _GetWishCount1; }
            set
            {
                _GetWishCount1 = value;
                GetWishCount1HasVal = true;
            }
        }
        private bool GetWishCount1HasVal = false;
        public bool GetWishCount1Specified
        {
            get
            {
                int val = this.GetWishCount1;
                return GetWishCount1HasVal;
            }
        }


        public int _GetWishCount2;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"GetWishCount2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GetWishCount2
        {
            get { return _GetWishCount2; }
            set
            {
                _GetWishCount2 = value;
                GetWishCount2HasVal = true;
            }
        }
        private bool GetWishCount2HasVal = false;
        public bool GetWishCount2Specified
        {
            get
            {
                int val = this.GetWishCount2;
                return GetWishCount2HasVal;
            }
        }


        /// <summary>
        /// The addition members follow the same rule as the counts: each is optional, flagged on
        /// its own, and reads 0 when absent.
        /// </summary>
        public int _GetWishAddition1;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"GetWishAddition1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GetWishAddition1
        {
            get { return _GetWishAddition1; }
            set
            {
                _GetWishAddition1 = value;
                GetWishAddition1HasVal = true;
            }
        }
        private bool GetWishAddition1HasVal = false;
        public bool GetWishAddition1Specified
        {
            get
            {
                int val = this.GetWishAddition1;
                return GetWishAddition1HasVal;
            }
        }


        public int _GetWishAddition2;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"GetWishAddition2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GetWishAddition2
        {
            get { return _GetWishAddition2; }
            set
            {
                _GetWishAddition2 = value;
                GetWishAddition2HasVal = true;
            }
        }
        private bool GetWishAddition2HasVal = false;
        public bool GetWishAddition2Specified
        {
            get
            {
                int val = this.GetWishAddition2;
                return GetWishAddition2HasVal;
            }
        }


        /// <summary>
        /// Optional int at tag 8, the highest tag in this reply.
        /// </summary>
        public int _WishType;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"WishType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int WishType
        {
            get { return _WishType; }
            set
            {
                _WishType = value;
                WishTypeHasVal = true;
            }
        }
        private bool WishTypeHasVal = false;
        public bool WishTypeSpecified
        {
            get
            {
                int val = this.WishType;
                return WishTypeHasVal;
            }
        }


    }

    /// <summary>
    /// Message with a single required SkillId at tag 1. Its id, 664, is the highest in this group.
    /// </summary>
    [Message((ushort) 664)]
    [ProtoContract()]
    public class GC_AddNewPassiveSkill
    {


        public int _SkillId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SkillId
        {
            get { return _SkillId; }
            set
            {
                _SkillId = value;
                SkillIdHasVal = true;
            }
        }
        private bool SkillIdHasVal = false;
        public bool SkillIdSpecified
        {
            get
            {
                int val = this.SkillId;
                return SkillIdHasVal;
            }
        }


    }

}
