/*
 * Defines the guild message contracts that protobuf-net serializes: 27 classes, each tagged with
 * its own MessageAttribute number from 251 to 277. Most pair a CG_ request with a GC_..._Ret reply
 * on the next number. Each scalar member has a public backing field, a property carrying the
 * ProtoMember tag and wire format, a private HasVal flag raised only by the property setter, and a
 * read-only Specified property built from that flag. The serializer goes through the tagged
 * properties, so values set or decoded there mark themselves present. Repeated data uses plain
 * list fields created empty with each instance.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;


namespace Shark
{
    //帮会相关协议
    //帮会酒楼链接请求
    [MessageAttribute(251), ProtoContract()]
    public class CG_ClickGuildDinnerUrl
    {
        /// <summary>
        /// CG_ClickGuildDinnerUrl carries three required scalar members on tags 1 to 3. A new
        /// instance holds 0 in all three, and all three HasVal flags are false, so every Specified
        /// property reads false until a setter runs.
        /// </summary>
        public  CG_ClickGuildDinnerUrl() { }
        /// <summary>
        /// This is the public backing field for Type. Assigning it directly skips the setter, so
        /// TypeHasVal and TypeSpecified stay false even though the value changed.
        /// </summary>
        public int _Type = default;
        /// <summary>
        /// TwosComplement writes the int as a plain varint. A small non-negative value such as 3
        /// takes one byte, but a negative value such as -1 is sign-extended and takes ten bytes.
        /// IsRequired = true keeps the member in the output even when it holds its default of 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type; }
            // The setter stores the value and raises the flag in one step. Assigning 0 still marks
            // the member present, so "present" and "non-zero" are different questions for this
            // class.
            set { _Type = value; TypeHasVal = true; }
        }
        /// <summary>
        /// Type is an int and can never be null, so the comparison always takes the false branch.
        /// The result is exactly TypeHasVal: false on a fresh instance, and true after any
        /// assignment through the Type property.
        /// </summary>
        public bool TypeSpecified => (null == this.Type) ? false : TypeHasVal;
        /// <summary>
        /// CreatorId and EndTime are 64-bit varints. A value up to 127 fits in one byte, and each
        /// further 7 bits costs another byte. For example, 300 takes two bytes, and the largest
        /// values take ten.
        /// </summary>
        public long _CreatorId = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"CreatorId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CreatorId
        {
            get { return _CreatorId; }
            set { _CreatorId = value; CreatorIdHasVal = true; }
        }
        public bool CreatorIdSpecified => (null == this.CreatorId) ? false : CreatorIdHasVal;
        public long _EndTime = default;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"EndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; EndTimeHasVal = true; }
        }
        public bool EndTimeSpecified => (null == this.EndTime) ? false : EndTimeHasVal;
        /// <summary>
        /// These three flags are ordinary instance fields with no ProtoMember tag, so they are
        /// never written. They only feed the Specified properties and start false on every new
        /// instance.
        /// </summary>
        private bool TypeHasVal = false;
        private bool CreatorIdHasVal = false;
        private bool EndTimeHasVal = false;
    }

    //帮会酒楼链接返回
    [MessageAttribute(252), ProtoContract()]
    public class GC_ClickGuildDinnerUrl_Ret
    {
        /// <summary>
        /// The reply holds an int Result on tag 1 and an int Type on tag 2, the same type and
        /// format as the request's Type on tag 1. The meanings of the Result values are not defined
        /// in this class.
        /// </summary>
        public  GC_ClickGuildDinnerUrl_Ret() { }
        public int _Result = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        /// <summary>
        /// Result is a non-nullable int, so this reduces to ResultHasVal. A reply whose Result was
        /// set to 0 through the property still reports true.
        /// </summary>
        public bool ResultSpecified => (null == this.Result) ? false : ResultHasVal;
        public int _Type = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified => (null == this.Type) ? false : TypeHasVal;
        private bool ResultHasVal = false;
        private bool TypeHasVal = false;
    }

    //创建帮会
    [MessageAttribute(253), ProtoContract()]
    public class CG_CreateGuild
    {
        /// <summary>
        /// Both members of CG_CreateGuild are strings. Unlike the numeric members, these Specified
        /// properties can be false for two reasons: a null value or an unset flag.
        /// </summary>
        public  CG_CreateGuild() { }
        public string _GuildName = default;
        /// <summary>
        /// DataFormat.Default on a string means UTF-8 bytes with a length prefix. For example, a
        /// four-letter ASCII name takes six bytes: one tag byte, one length byte of 4, then four
        /// bytes of text.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"GuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string GuildName
        {
            get { return _GuildName; }
            set { _GuildName = value; GuildNameHasVal = true; }
        }
        /// <summary>
        /// The null test comes first. Setting GuildName to null raises the flag but still reports
        /// false. A non-null name reports whatever the flag holds, so true needs both a non-null
        /// value and an assignment through the setter.
        /// </summary>
        public bool GuildNameSpecified => (null != this.GuildName) ? GuildNameHasVal : false;
        public string _GuildDesc = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"GuildDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string GuildDesc
        {
            get { return _GuildDesc; }
            set { _GuildDesc = value; GuildDescHasVal = true; }
        }
        /// <summary>
        /// GuildDesc follows the same two-condition rule. A description assigned through the
        /// property as non-null text reports true, and one assigned as null reports false.
        /// </summary>
        public bool GuildDescSpecified => (null != this.GuildDesc) ? GuildDescHasVal : false;
        private bool GuildNameHasVal = false;
        private bool GuildDescHasVal = false;
    }

    //创建帮会返回
    [MessageAttribute(254), ProtoContract()]
    public class GC_CreateGuild_Ret
    {
        /// <summary>
        /// This reply pairs a Result code with a nested SMDGuildData on tag 2. DataFormat.Default
        /// on a class-typed member writes it as a length-prefixed embedded message.
        /// </summary>
        public  GC_CreateGuild_Ret() { }
        public int _Result = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified => (null == this.Result) ? false : ResultHasVal;
        /// <summary>
        /// _GuildData starts null. A reply that never had GuildData assigned holds a null reference
        /// here, so readers must check GuildDataSpecified or test for null before dereferencing.
        /// </summary>
        public SMDGuildData _GuildData = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"GuildData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SMDGuildData GuildData
        {
            get { return _GuildData; }
            set { _GuildData = value; GuildDataHasVal = true; }
        }
        /// <summary>
        /// For this reference-typed member the null check does real work. A reply given GuildData =
        /// null reports false even though the setter raised GuildDataHasVal.
        /// </summary>
        public bool GuildDataSpecified => (null != this.GuildData) ? GuildDataHasVal : false;
        private bool ResultHasVal = false;
        private bool GuildDataHasVal = false;
    }

    //解散帮会
    [MessageAttribute(255), ProtoContract()]
    public class CG_DisbandGuild
    {
        /// <summary>
        /// This request has a single member: the guild id, a required long on tag 1.
        /// </summary>
        public  CG_DisbandGuild() { }
        public long _GuildId = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"GuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GuildId
        {
            get { return _GuildId; }
            set { _GuildId = value; GuildIdHasVal = true; }
        }
        /// <summary>
        /// GuildId is a long, so the result equals GuildIdHasVal. An id of 0 assigned through the
        /// property counts as specified.
        /// </summary>
        public bool GuildIdSpecified => (null == this.GuildId) ? false : GuildIdHasVal;
        private bool GuildIdHasVal = false;
    }

    //解散帮会返回
    [MessageAttribute(256), ProtoContract()]
    public class GC_DisbandGuild_Ret
    {
        /// <summary>
        /// The reply carries the GuildId on tag 2 next to Result on tag 1, so the reply names the
        /// guild itself.
        /// </summary>
        public  GC_DisbandGuild_Ret() { }
        public int _Result = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified => (null == this.Result) ? false : ResultHasVal;
        public long _GuildId = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"GuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GuildId
        {
            get { return _GuildId; }
            set { _GuildId = value; GuildIdHasVal = true; }
        }
        public bool GuildIdSpecified => (null == this.GuildId) ? false : GuildIdHasVal;
        private bool ResultHasVal = false;
        private bool GuildIdHasVal = false;
    }

    //申请加入帮会
    [MessageAttribute(257), ProtoContract()]
    public class CG_ApplyPlayerGuild
    {
        /// <summary>
        /// CG_ApplyPlayerGuild has the same one-member layout as CG_DisbandGuild. The two classes
        /// differ only in their MessageAttribute numbers, 257 here and 255 there.
        /// </summary>
        public  CG_ApplyPlayerGuild() { }
        public long _GuildId = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"GuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GuildId
        {
            get { return _GuildId; }
            set { _GuildId = value; GuildIdHasVal = true; }
        }
        public bool GuildIdSpecified => (null == this.GuildId) ? false : GuildIdHasVal;
        private bool GuildIdHasVal = false;
    }

    //申请加入帮会返回
    [MessageAttribute(258), ProtoContract()]
    public class GC_ApplyPlayerGuild_Ret
    {
        /// <summary>
        /// This reply has Result on tag 1 and an optional GuildName on tag 2. In this file, only
        /// GuildName here and blank in CG_QuickApplyGuild are optional scalar members.
        /// </summary>
        public  GC_ApplyPlayerGuild_Ret() { }
        public int _Result = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified => (null == this.Result) ? false : ResultHasVal;
        public string _GuildName = default;
        /// <summary>
        /// IsRequired = false lets the member be left out. When the string is null there is nothing
        /// to write, and GuildNameSpecified also reads false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"GuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string GuildName
        {
            get { return _GuildName; }
            set { _GuildName = value; GuildNameHasVal = true; }
        }
        public bool GuildNameSpecified => (null != this.GuildName) ? GuildNameHasVal : false;
        private bool ResultHasVal = false;
        private bool GuildNameHasVal = false;
    }

    //邀请加入帮会
    [MessageAttribute(259), ProtoContract()]
    public class CG_InvitePlayerGuild
    {
        /// <summary>
        /// The request names both a guild and a target player. Each is a required long varint with
        /// its own flag.
        /// </summary>
        public  CG_InvitePlayerGuild() { }
        public long _GuildId = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"GuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GuildId
        {
            get { return _GuildId; }
            set { _GuildId = value; GuildIdHasVal = true; }
        }
        public bool GuildIdSpecified => (null == this.GuildId) ? false : GuildIdHasVal;
        public long _PlayerId = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"PlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long PlayerId
        {
            get { return _PlayerId; }
            set { _PlayerId = value; PlayerIdHasVal = true; }
        }
        /// <summary>
        /// The two flags are independent. Setting PlayerId leaves GuildIdSpecified false until
        /// GuildId is also assigned through its property.
        /// </summary>
        public bool PlayerIdSpecified => (null == this.PlayerId) ? false : PlayerIdHasVal;
        private bool GuildIdHasVal = false;
        private bool PlayerIdHasVal = false;
    }

    //邀请加入帮会返回
    [MessageAttribute(260), ProtoContract()]
    public class GC_InvitePlayerGuild_Ret
    {
        /// <summary>
        /// This reply carries no ids, only the Result code on tag 1. Nothing in the message
        /// identifies the guild or player it refers to.
        /// </summary>
        public  GC_InvitePlayerGuild_Ret() { }
        public int _Result = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified => (null == this.Result) ? false : ResultHasVal;
        private bool ResultHasVal = false;
    }

    /// <summary>
    /// Message 261 has no CG_ partner in this file. It carries guild details (name, level, id) on
    /// tags 1 to 3 and player details (id, name, MemPai, level, sex) on tags 4 to 8, eight required
    /// members in all.
    /// </summary>
    [MessageAttribute(261), ProtoContract()]
    public class GC_InviteGuildToPlayer_Ret
    {
        public  GC_InviteGuildToPlayer_Ret() { }
        public string _GuildName = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"GuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string GuildName
        {
            get { return _GuildName; }
            set { _GuildName = value; GuildNameHasVal = true; }
        }
        public bool GuildNameSpecified => (null != this.GuildName) ? GuildNameHasVal : false;
        public int _GuildLevel = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"GuildLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GuildLevel
        {
            get { return _GuildLevel; }
            set { _GuildLevel = value; GuildLevelHasVal = true; }
        }
        /// <summary>
        /// GuildLevel on tag 2 and the player's Level on tag 7 are separate members with separate
        /// flags. Both default to 0, and both report specified only after assignment.
        /// </summary>
        public bool GuildLevelSpecified => (null == this.GuildLevel) ? false : GuildLevelHasVal;
        public long _GuildId = default;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"GuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GuildId
        {
            get { return _GuildId; }
            set { _GuildId = value; GuildIdHasVal = true; }
        }
        public bool GuildIdSpecified => (null == this.GuildId) ? false : GuildIdHasVal;
        public long _PlayerId = default;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"PlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long PlayerId
        {
            get { return _PlayerId; }
            set { _PlayerId = value; PlayerIdHasVal = true; }
        }
        public bool PlayerIdSpecified => (null == this.PlayerId) ? false : PlayerIdHasVal;
        /// <summary>
        /// Name on tag 5 is separate from GuildName on tag 1. Each string has its own flag and its
        /// own null test in its Specified property.
        /// </summary>
        public string _Name = default;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; NameHasVal = true; }
        }
        public bool NameSpecified => (null != this.Name) ? NameHasVal : false;
        public int _MemPai = default;
        /// <summary>
        /// MemPai is a plain int on tag 6. The setter does no range check, so any int, including a
        /// negative one, is stored and marks the member present. A negative value takes ten bytes
        /// on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"MemPai", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MemPai
        {
            get { return _MemPai; }
            set { _MemPai = value; MemPaiHasVal = true; }
        }
        public bool MemPaiSpecified => (null == this.MemPai) ? false : MemPaiHasVal;
        public int _Level = default;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified => (null == this.Level) ? false : LevelHasVal;
        public int _Sex = default;
        /// <summary>
        /// Sex is an int, not an enum, so the setter accepts any value unchecked and raises
        /// SexHasVal.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Sex
        {
            get { return _Sex; }
            set { _Sex = value; SexHasVal = true; }
        }
        public bool SexSpecified => (null == this.Sex) ? false : SexHasVal;
        /// <summary>
        /// There are eight flags, one per member, and all start false. A partly filled instance
        /// therefore reports a mix of true and false Specified values, following which setters ran.
        /// </summary>
        private bool GuildNameHasVal = false;
        private bool GuildLevelHasVal = false;
        private bool GuildIdHasVal = false;
        private bool PlayerIdHasVal = false;
        private bool NameHasVal = false;
        private bool MemPaiHasVal = false;
        private bool LevelHasVal = false;
        private bool SexHasVal = false;
    }

    //同意加入帮会
    [MessageAttribute(262), ProtoContract()]
    public class CG_AgreeInviteGuild
    {
        /// <summary>
        /// The request carries a guild id, a bool decision and a player id on tags 1 to 3, all
        /// required.
        /// </summary>
        public  CG_AgreeInviteGuild() { }
        public long _GuildId = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"GuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GuildId
        {
            get { return _GuildId; }
            set { _GuildId = value; GuildIdHasVal = true; }
        }
        public bool GuildIdSpecified => (null == this.GuildId) ? false : GuildIdHasVal;
        public bool _AgreeJoin = default;
        /// <summary>
        /// A bool with DataFormat.Default is written as a varint of 0 or 1. Because it is required,
        /// a false value still takes two bytes: the tag byte and a zero byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"AgreeJoin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool AgreeJoin
        {
            get { return _AgreeJoin; }
            set { _AgreeJoin = value; AgreeJoinHasVal = true; }
        }
        /// <summary>
        /// AgreeJoin is a non-nullable bool, so this equals AgreeJoinHasVal. Assigning false counts
        /// as specified, the same as assigning true.
        /// </summary>
        public bool AgreeJoinSpecified => (null == this.AgreeJoin) ? false : AgreeJoinHasVal;
        public long _PlayerId = default;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"PlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long PlayerId
        {
            get { return _PlayerId; }
            set { _PlayerId = value; PlayerIdHasVal = true; }
        }
        public bool PlayerIdSpecified => (null == this.PlayerId) ? false : PlayerIdHasVal;
        private bool GuildIdHasVal = false;
        private bool AgreeJoinHasVal = false;
        private bool PlayerIdHasVal = false;
    }

    //同意加入帮会返回
    [MessageAttribute(263), ProtoContract()]
    public class GC_AgreeInviteGuild_Ret
    {
        /// <summary>
        /// This reply has the same single-member layout as GC_InvitePlayerGuild_Ret. Only the
        /// MessageAttribute number differs: 263 against 260.
        /// </summary>
        public  GC_AgreeInviteGuild_Ret() { }
        public int _Result = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified => (null == this.Result) ? false : ResultHasVal;
        private bool ResultHasVal = false;
    }

    /// <summary>
    /// Like 261, message 264 has no request class in this file. It carries the bool decision on tag
    /// 1 and a name string on tag 2.
    /// </summary>
    [MessageAttribute(264), ProtoContract()]
    public class GC_AgreeInviteGuildToPlayer_Ret
    {
        public  GC_AgreeInviteGuildToPlayer_Ret() { }
        public bool _AgreeJoin = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"AgreeJoin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool AgreeJoin
        {
            get { return _AgreeJoin; }
            set { _AgreeJoin = value; AgreeJoinHasVal = true; }
        }
        public bool AgreeJoinSpecified => (null == this.AgreeJoin) ? false : AgreeJoinHasVal;
        public string _Name = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; NameHasVal = true; }
        }
        /// <summary>
        /// NameSpecified needs both a non-null Name and a raised flag. AgreeJoinSpecified needs
        /// only its flag.
        /// </summary>
        public bool NameSpecified => (null != this.Name) ? NameHasVal : false;
        private bool AgreeJoinHasVal = false;
        private bool NameHasVal = false;
    }

    //添加成员
    [MessageAttribute(265), ProtoContract()]
    public class CG_AddPlayerGuild
    {
        /// <summary>
        /// The request names a guild and the player to add, both as required longs on tags 1 and 2.
        /// </summary>
        public  CG_AddPlayerGuild() { }
        public long _GuildId = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"GuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GuildId
        {
            get { return _GuildId; }
            set { _GuildId = value; GuildIdHasVal = true; }
        }
        public bool GuildIdSpecified => (null == this.GuildId) ? false : GuildIdHasVal;
        public long _AddedPlayerId = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"AddedPlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long AddedPlayerId
        {
            get { return _AddedPlayerId; }
            set { _AddedPlayerId = value; AddedPlayerIdHasVal = true; }
        }
        public bool AddedPlayerIdSpecified => (null == this.AddedPlayerId) ? false : AddedPlayerIdHasVal;
        private bool GuildIdHasVal = false;
        private bool AddedPlayerIdHasVal = false;
    }

    //添加成员返回
    [MessageAttribute(266), ProtoContract()]
    public class GC_AddPlayerGuild_Ret
    {
        /// <summary>
        /// The reply repeats GuildId on tag 2 and AddedPlayerId on tag 4, with SMDGuildData on tag
        /// 3 between them. Result stays on tag 1.
        /// </summary>
        public  GC_AddPlayerGuild_Ret() { }
        public int _Result = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified => (null == this.Result) ? false : ResultHasVal;
        public long _GuildId = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"GuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GuildId
        {
            get { return _GuildId; }
            set { _GuildId = value; GuildIdHasVal = true; }
        }
        public bool GuildIdSpecified => (null == this.GuildId) ? false : GuildIdHasVal;
        public SMDGuildData _GuildData = default;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"GuildData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SMDGuildData GuildData
        {
            get { return _GuildData; }
            set { _GuildData = value; GuildDataHasVal = true; }
        }
        /// <summary>
        /// This property stays false when GuildData is null, whether it was never set or was set to
        /// null. Checking it first avoids dereferencing a null embedded object.
        /// </summary>
        public bool GuildDataSpecified => (null != this.GuildData) ? GuildDataHasVal : false;
        public long _AddedPlayerId = default;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"AddedPlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long AddedPlayerId
        {
            get { return _AddedPlayerId; }
            set { _AddedPlayerId = value; AddedPlayerIdHasVal = true; }
        }
        public bool AddedPlayerIdSpecified => (null == this.AddedPlayerId) ? false : AddedPlayerIdHasVal;
        private bool ResultHasVal = false;
        private bool GuildIdHasVal = false;
        private bool GuildDataHasVal = false;
        private bool AddedPlayerIdHasVal = false;
    }

    //拒绝成员
    [MessageAttribute(267), ProtoContract()]
    public class CG_RefusePlayerGuild
    {
        /// <summary>
        /// The request names the guild and the refused player id, both as required longs.
        /// </summary>
        public  CG_RefusePlayerGuild() { }
        public long _GuildId = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"GuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GuildId
        {
            get { return _GuildId; }
            set { _GuildId = value; GuildIdHasVal = true; }
        }
        public bool GuildIdSpecified => (null == this.GuildId) ? false : GuildIdHasVal;
        public long _RefusedPlayerId = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"RefusedPlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long RefusedPlayerId
        {
            get { return _RefusedPlayerId; }
            set { _RefusedPlayerId = value; RefusedPlayerIdHasVal = true; }
        }
        public bool RefusedPlayerIdSpecified => (null == this.RefusedPlayerId) ? false : RefusedPlayerIdHasVal;
        private bool GuildIdHasVal = false;
        private bool RefusedPlayerIdHasVal = false;
    }

    //拒绝成员返回
    [MessageAttribute(268), ProtoContract()]
    public class GC_RefusePlayerGuild_Ret
    {
        /// <summary>
        /// This reply mixes the flag pattern with a repeated member. Result and RefusedPlayerId
        /// have flags, while Proposers on tag 3 is a bare list with no flag or Specified property.
        /// </summary>
        public  GC_RefusePlayerGuild_Ret() { }
        public int _Result = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified => (null == this.Result) ? false : ResultHasVal;
        public long _RefusedPlayerId = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"RefusedPlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long RefusedPlayerId
        {
            get { return _RefusedPlayerId; }
            set { _RefusedPlayerId = value; RefusedPlayerIdHasVal = true; }
        }
        public bool RefusedPlayerIdSpecified => (null == this.RefusedPlayerId) ? false : RefusedPlayerIdHasVal;
        private bool ResultHasVal = false;
        private bool RefusedPlayerIdHasVal = false;
        /// <summary>
        /// Proposers starts as an empty list, so it is not null on a newly constructed instance. An
        /// empty list writes nothing for tag 3. Each element is written as its own tag-3 entry
        /// holding an embedded SMDGuildProposer, so three proposers give three entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Proposers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SMDGuildProposer> Proposers = new List<SMDGuildProposer>();
    }

    //踢出成员
    [MessageAttribute(269), ProtoContract()]
    public class CG_DeletePlayerGuild
    {
        /// <summary>
        /// The request names the guild and the removed player id, both as required longs on tags 1
        /// and 2.
        /// </summary>
        public  CG_DeletePlayerGuild() { }
        public long _GuildId = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"GuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GuildId
        {
            get { return _GuildId; }
            set { _GuildId = value; GuildIdHasVal = true; }
        }
        public bool GuildIdSpecified => (null == this.GuildId) ? false : GuildIdHasVal;
        public long _DeletedPlayerId = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"DeletedPlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long DeletedPlayerId
        {
            get { return _DeletedPlayerId; }
            set { _DeletedPlayerId = value; DeletedPlayerIdHasVal = true; }
        }
        public bool DeletedPlayerIdSpecified => (null == this.DeletedPlayerId) ? false : DeletedPlayerIdHasVal;
        private bool GuildIdHasVal = false;
        private bool DeletedPlayerIdHasVal = false;
    }

    //踢出成员返回
    [MessageAttribute(270), ProtoContract()]
    public class GC_DeletePlayerGuild_Ret
    {
        /// <summary>
        /// This reply has the same four-member layout as GC_AddPlayerGuild_Ret, with
        /// DeletedPlayerId in place of AddedPlayerId on tag 4.
        /// </summary>
        public  GC_DeletePlayerGuild_Ret() { }
        public int _Result = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified => (null == this.Result) ? false : ResultHasVal;
        public long _GuildId = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"GuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GuildId
        {
            get { return _GuildId; }
            set { _GuildId = value; GuildIdHasVal = true; }
        }
        public bool GuildIdSpecified => (null == this.GuildId) ? false : GuildIdHasVal;
        public SMDGuildData _GuildData = default;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"GuildData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SMDGuildData GuildData
        {
            get { return _GuildData; }
            set { _GuildData = value; GuildDataHasVal = true; }
        }
        public bool GuildDataSpecified => (null != this.GuildData) ? GuildDataHasVal : false;
        public long _DeletedPlayerId = default;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"DeletedPlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long DeletedPlayerId
        {
            get { return _DeletedPlayerId; }
            set { _DeletedPlayerId = value; DeletedPlayerIdHasVal = true; }
        }
        public bool DeletedPlayerIdSpecified => (null == this.DeletedPlayerId) ? false : DeletedPlayerIdHasVal;
        private bool ResultHasVal = false;
        private bool GuildIdHasVal = false;
        private bool GuildDataHasVal = false;
        private bool DeletedPlayerIdHasVal = false;
    }

    //改变成员职位
    [MessageAttribute(271), ProtoContract()]
    public class CG_ChangePositionGuild
    {
        /// <summary>
        /// The request carries a guild id, an int GuildPosition and two player ids, UpPlayerId and
        /// DownPlayerId, on tags 1 to 4. The class sets no rule linking the two ids, so they may be
        /// equal or 0.
        /// </summary>
        public  CG_ChangePositionGuild() { }
        public long _GuildId = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"GuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GuildId
        {
            get { return _GuildId; }
            set { _GuildId = value; GuildIdHasVal = true; }
        }
        public bool GuildIdSpecified => (null == this.GuildId) ? false : GuildIdHasVal;
        public int _GuildPosition = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"GuildPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GuildPosition
        {
            get { return _GuildPosition; }
            set { _GuildPosition = value; GuildPositionHasVal = true; }
        }
        public bool GuildPositionSpecified => (null == this.GuildPosition) ? false : GuildPositionHasVal;
        public long _UpPlayerId = default;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"UpPlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UpPlayerId
        {
            get { return _UpPlayerId; }
            set { _UpPlayerId = value; UpPlayerIdHasVal = true; }
        }
        public bool UpPlayerIdSpecified => (null == this.UpPlayerId) ? false : UpPlayerIdHasVal;
        public long _DownPlayerId = default;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"DownPlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long DownPlayerId
        {
            get { return _DownPlayerId; }
            set { _DownPlayerId = value; DownPlayerIdHasVal = true; }
        }
        public bool DownPlayerIdSpecified => (null == this.DownPlayerId) ? false : DownPlayerIdHasVal;
        private bool GuildIdHasVal = false;
        private bool GuildPositionHasVal = false;
        private bool UpPlayerIdHasVal = false;
        private bool DownPlayerIdHasVal = false;
    }

    //改变成员职位返回
    [MessageAttribute(272), ProtoContract()]
    public class GC_ChangePositionGuild_Ret
    {
        /// <summary>
        /// The reply holds the request's four members, each one tag higher, with Result on tag 1:
        /// GuildId on 2, GuildPosition on 3, UpPlayerId on 4 and DownPlayerId on 5. Tags must be
        /// edited in each class separately.
        /// </summary>
        public  GC_ChangePositionGuild_Ret() { }
        public int _Result = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified => (null == this.Result) ? false : ResultHasVal;
        public long _GuildId = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"GuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GuildId
        {
            get { return _GuildId; }
            set { _GuildId = value; GuildIdHasVal = true; }
        }
        public bool GuildIdSpecified => (null == this.GuildId) ? false : GuildIdHasVal;
        public int _GuildPosition = default;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"GuildPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GuildPosition
        {
            get { return _GuildPosition; }
            set { _GuildPosition = value; GuildPositionHasVal = true; }
        }
        public bool GuildPositionSpecified => (null == this.GuildPosition) ? false : GuildPositionHasVal;
        public long _UpPlayerId = default;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"UpPlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UpPlayerId
        {
            get { return _UpPlayerId; }
            set { _UpPlayerId = value; UpPlayerIdHasVal = true; }
        }
        public bool UpPlayerIdSpecified => (null == this.UpPlayerId) ? false : UpPlayerIdHasVal;
        public long _DownPlayerId = default;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"DownPlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long DownPlayerId
        {
            get { return _DownPlayerId; }
            set { _DownPlayerId = value; DownPlayerIdHasVal = true; }
        }
        public bool DownPlayerIdSpecified => (null == this.DownPlayerId) ? false : DownPlayerIdHasVal;
        private bool ResultHasVal = false;
        private bool GuildIdHasVal = false;
        private bool GuildPositionHasVal = false;
        private bool UpPlayerIdHasVal = false;
        private bool DownPlayerIdHasVal = false;
    }

    //设置自动开启帮会
    [MessageAttribute(273), ProtoContract()]
    public class CG_SetGuildAutoAccept
    {
        /// <summary>
        /// This request carries only the guild id on tag 1. It has no bool member, while its reply
        /// carries IsAutoAccept.
        /// </summary>
        public  CG_SetGuildAutoAccept() { }
        public long _GuildId = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"GuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GuildId
        {
            get { return _GuildId; }
            set { _GuildId = value; GuildIdHasVal = true; }
        }
        public bool GuildIdSpecified => (null == this.GuildId) ? false : GuildIdHasVal;
        private bool GuildIdHasVal = false;
    }

    //设置自动开启帮会返回
    [MessageAttribute(274), ProtoContract()]
    public class GC_SetGuildAutoAccept_Ret
    {
        public  GC_SetGuildAutoAccept_Ret() { }
        public int _Result = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified => (null == this.Result) ? false : ResultHasVal;
        /// <summary>
        /// IsAutoAccept is a required bool on tag 2, written as a varint of 0 or 1. Its Specified
        /// value equals its flag, because a bool is never null.
        /// </summary>
        public bool _IsAutoAccept = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"IsAutoAccept", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsAutoAccept
        {
            get { return _IsAutoAccept; }
            set { _IsAutoAccept = value; IsAutoAcceptHasVal = true; }
        }
        public bool IsAutoAcceptSpecified => (null == this.IsAutoAccept) ? false : IsAutoAcceptHasVal;
        private bool ResultHasVal = false;
        private bool IsAutoAcceptHasVal = false;
    }

    //搜索帮会
    [MessageAttribute(275), ProtoContract()]
    public class CG_SearchGuild
    {
        /// <summary>
        /// The request pairs a search string on tag 1 with an int SearchType on tag 2. The class
        /// does not check that the two agree, and an unset SearchString stays null, which makes
        /// SearchStringSpecified false.
        /// </summary>
        public  CG_SearchGuild() { }
        public string _SearchString = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"SearchString", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SearchString
        {
            get { return _SearchString; }
            set { _SearchString = value; SearchStringHasVal = true; }
        }
        public bool SearchStringSpecified => (null != this.SearchString) ? SearchStringHasVal : false;
        public int _SearchType = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"SearchType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SearchType
        {
            get { return _SearchType; }
            set { _SearchType = value; SearchTypeHasVal = true; }
        }
        /// <summary>
        /// SearchType is an int, so this is just SearchTypeHasVal. A type of 0 assigned through the
        /// property counts as specified.
        /// </summary>
        public bool SearchTypeSpecified => (null == this.SearchType) ? false : SearchTypeHasVal;
        private bool SearchStringHasVal = false;
        private bool SearchTypeHasVal = false;
    }

    //搜索帮会
    [MessageAttribute(276), ProtoContract()]
    public class GC_SearchGuild_Ret
    {
        /// <summary>
        /// This reply has Result on tag 1 and a repeated list of guild ids on tag 2. The list has
        /// no flag, so whether it was filled is judged by its count.
        /// </summary>
        public  GC_SearchGuild_Ret() { }
        public int _Result = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified => (null == this.Result) ? false : ResultHasVal;
        private bool ResultHasVal = false;
        /// <summary>
        /// The long list is not marked packed, so each id is written with its own tag. For example,
        /// three ids produce three tag-2 entries. The list starts empty, so a reply with no ids
        /// reads as an empty list rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"GuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<long> GuildId = new List<long>();
    }

    //快速申请加入帮会
    [MessageAttribute(277), ProtoContract()]
    public class CG_QuickApplyGuild
    {
        /// <summary>
        /// Message 277 has no reply class in this file. Its only member is the optional string
        /// blank.
        /// </summary>
        public  CG_QuickApplyGuild() { }
        public string _blank = default;
        /// <summary>
        /// blank is optional and starts null, so a default instance has nothing to write for tag 1
        /// and produces an empty message body.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"blank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string blank
        {
            get { return _blank; }
            set { _blank = value; blankHasVal = true; }
        }
        /// <summary>
        /// blankSpecified reads false unless blank was given a non-null value through the property.
        /// Writing to _blank directly leaves the flag down.
        /// </summary>
        public bool blankSpecified => (null != this.blank) ? blankHasVal : false;
        private bool blankHasVal = false;
    }
}
