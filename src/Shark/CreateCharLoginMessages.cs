/*
 * Defines protobuf-net message contracts for character creation and selection, a transform status
 * update, a GM command, a player info request, a boss tip and login results, each bound to a
 * MessageDef code by the Message attribute. Apart from the skill list, each wire member follows
 * one pattern: a public backing field, a property whose setter stores the value and raises a
 * private has-value flag, and a read-only XxxSpecified property that protobuf-net checks before
 * writing the member. A member is emitted only after its property setter has run; strings and
 * nested messages must also be non-null. The classes share no state and need no call order beyond
 * setting properties before serializing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    /// <summary>
    /// The Message attribute pairs the class with its MessageDef code, while ProtoContract and the
    /// ProtoMember tag numbers fix the wire layout, so renumbering a tag breaks agreement with the
    /// other end even if the property name stays.
    /// </summary>
    [Message((ushort)MessageDef.CG_CREATECHAR)]
    [ProtoContract]
    public class CG_CreateChar
    {
        /// <summary>
        /// These public fields can be written directly, but that skips the has-value flag, so a
        /// value stored only in a field is not serialized; assign through the property instead.
        /// </summary>
        public int _CreateId;
        public string _CharName;
        public string _platformId;
        public string _platformName;
        public string _channelId;
        public string _channelName;
        public string _deviceId;
        public string _deviceName;
        public string _MacAddress;
        public SMDKneadFaceFinalData _KneadFaceFinalData;
        public string _Juhesdkuserid;
        public string _armType;
        /// <summary>
        /// Assigning any int, including 0, marks the member specified, so an explicit zero is
        /// written; a value never assigned through the setter is left out.
        /// </summary>
        [ProtoMember((uint)(1), IsRequired = true)]
        public int CreateId
        {
            get => _CreateId;
            set { _CreateId = value; CreateIdHasVal = true; }
        }
        public bool CreateIdSpecified => CreateIdHasVal;
        private bool CreateIdHasVal = false;

        [ProtoMember((uint)(2), IsRequired = true)]
        public string CharName
        {
            get => _CharName;
            set { _CharName = value; CharNameHasVal = true; }
        }

        /// <summary>
        /// String members need both conditions: CharName = null sets the flag yet still yields
        /// false, so a null name is treated like an unset one and omitted.
        /// </summary>
        public bool CharNameSpecified => CharName != null && CharNameHasVal;
        private bool CharNameHasVal = false;

        [ProtoMember((uint)(3), IsRequired = true)]
        public string platformId
        {
            get => _platformId;
            set { _platformId = value; platformIdHasVal = true; }
        }

        public bool platformIdSpecified => platformId != null && platformIdHasVal;
        private bool platformIdHasVal = false;

        [ProtoMember((uint)(4), IsRequired = true)]
        public string platformName
        {
            get => _platformName;
            set { _platformName = value; platformNameHasVal = true; }
        }

        public bool platformNameSpecified => platformName != null && platformNameHasVal;
        private bool platformNameHasVal = false;

        [ProtoMember((uint)(5), IsRequired = true)]
        public string channelId
        {
            get => _channelId;
            set { _channelId = value; channelIdHasVal = true; }
        }

        public bool channelIdSpecified => channelId != null && channelIdHasVal;
        private bool channelIdHasVal = false;

        [ProtoMember((uint)(6), IsRequired = true)]
        public string channelName
        {
            get => _channelName;
            set { _channelName = value; channelNameHasVal = true; }
        }

        public bool channelNameSpecified => channelName != null && channelNameHasVal;
        private bool channelNameHasVal = false;

        [ProtoMember((uint)(7), IsRequired = true)]
        public string deviceId
        {
            get => _deviceId;
            set { _deviceId = value; deviceIdHasVal = true; }
        }

        public bool deviceIdSpecified => deviceId != null && deviceIdHasVal;
        private bool deviceIdHasVal = false;

        [ProtoMember((uint)(8), IsRequired = true)]
        public string deviceName
        {
            get => _deviceName;
            set { _deviceName = value; deviceNameHasVal = true; }
        }

        public bool deviceNameSpecified => deviceName != null && deviceNameHasVal;
        private bool deviceNameHasVal = false;

        [ProtoMember((uint)(9), IsRequired = true)]
        public string MacAddress
        {
            get => _MacAddress;
            set { _MacAddress = value; MacAddressHasVal = true; }
        }

        public bool MacAddressSpecified => MacAddress != null && MacAddressHasVal;
        private bool MacAddressHasVal = false;

        /// <summary>
        /// Tag 10 is the only member of this message marked not required; the nested face data goes
        /// on the wire only after a non-null instance is assigned through the property.
        /// </summary>
        [ProtoMember((uint)(10), IsRequired = false)]
        public SMDKneadFaceFinalData KneadFaceFinalData
        {
            get => _KneadFaceFinalData;
            set { _KneadFaceFinalData = value; KneadFaceFinalDataHasVal = true; }
        }

        public bool KneadFaceFinalDataSpecified => KneadFaceFinalData != null && KneadFaceFinalDataHasVal;
        private bool KneadFaceFinalDataHasVal = false;

        /// <summary>
        /// Tags 11 and 12 use the same non-null-and-set rule as the other strings, so a null value
        /// here is silently omitted rather than written as empty.
        /// </summary>
        [ProtoMember((uint)(11), IsRequired = true)]
        public string Juhesdkuserid
        {
            get => _Juhesdkuserid;
            set { _Juhesdkuserid = value; JuhesdkuseridHasVal = true; }
        }

        public bool JuhesdkuseridSpecified => Juhesdkuserid != null && JuhesdkuseridHasVal;
        private bool JuhesdkuseridHasVal = false;

        [ProtoMember((uint)(12), IsRequired = true)]
        public string armType
        {
            get => _armType;
            set { _armType = value; armTypeHasVal = true; }
        }

        public bool armTypeSpecified => armType != null && armTypeHasVal;
        private bool armTypeHasVal = false;

    }

    [Message((ushort)MessageDef.GC_RET_CREATECHAR)]
    [ProtoContract]
    public class GC_RetCreateChar
    {
        /// <summary>
        /// The reply pairs an int result code with the created character's list entry; both tags
        /// are marked required, yet each is still written only when its Specified check holds.
        /// </summary>
        public int _CreateResult;
        public CharListUnit _CharData;
        [ProtoMember((uint)(1), IsRequired = true)]
        public int CreateResult
        {
            get => _CreateResult;
            set { _CreateResult = value; CreateResultHasVal = true; }
        }
        public bool CreateResultSpecified => CreateResultHasVal;
        private bool CreateResultHasVal = false;

        [ProtoMember((uint)(2), IsRequired = true)]
        public CharListUnit CharData
        {
            get => _CharData;
            set { _CharData = value; CharDataHasVal = true; }
        }

        /// <summary>
        /// Assigning null to CharData leaves it unspecified, so a reply built with only
        /// CreateResult set encodes just tag 1.
        /// </summary>
        public bool CharDataSpecified => CharData != null && CharDataHasVal;
        private bool CharDataHasVal = false;

    }

    [Message((ushort)MessageDef.GC_BOSS_TIP)]
    [ProtoContract]
    public class GC_BossTip
    {
        public int _nIdBoss;
        public int _nIdString;
        public int _ChannalType;
        public int _Capital;
        public int _Dividend;
        public int _BossRoleBaseId;
        /// <summary>
        /// Only tags 2 and 6 of this message are marked required; the optional ints keep their
        /// flags false until set, so an untouched one adds no bytes, while an explicit 0 is still
        /// written.
        /// </summary>
        [ProtoMember((uint)(1), IsRequired = false)]
        public int nIdBoss
        {
            get => _nIdBoss;
            set { _nIdBoss = value; nIdBossHasVal = true; }
        }
        public bool nIdBossSpecified => nIdBossHasVal;
        private bool nIdBossHasVal = false;

        [ProtoMember((uint)(2), IsRequired = true)]
        public int nIdString
        {
            get => _nIdString;
            set { _nIdString = value; nIdStringHasVal = true; }
        }
        public bool nIdStringSpecified => nIdStringHasVal;
        private bool nIdStringHasVal = false;

        /// <summary>
        /// ChannalType, Capital and Dividend follow the same rule; for example setting only
        /// nIdString = 7 and BossRoleBaseId = 3 encodes tags 2 and 6 alone.
        /// </summary>
        [ProtoMember((uint)(3), IsRequired = false)]
        public int ChannalType
        {
            get => _ChannalType;
            set { _ChannalType = value; ChannalTypeHasVal = true; }
        }
        public bool ChannalTypeSpecified => ChannalTypeHasVal;
        private bool ChannalTypeHasVal = false;

        [ProtoMember((uint)(4), IsRequired = false)]
        public int Capital
        {
            get => _Capital;
            set { _Capital = value; CapitalHasVal = true; }
        }
        public bool CapitalSpecified => CapitalHasVal;
        private bool CapitalHasVal = false;

        [ProtoMember((uint)(5), IsRequired = false)]
        public int Dividend
        {
            get => _Dividend;
            set { _Dividend = value; DividendHasVal = true; }
        }
        public bool DividendSpecified => DividendHasVal;
        private bool DividendHasVal = false;

        [ProtoMember((uint)(6), IsRequired = true)]
        public int BossRoleBaseId
        {
            get => _BossRoleBaseId;
            set { _BossRoleBaseId = value; BossRoleBaseIdHasVal = true; }
        }
        public bool BossRoleBaseIdSpecified => BossRoleBaseIdHasVal;
        private bool BossRoleBaseIdHasVal = false;

    }

    [Message((ushort)MessageDef.CG_SELECT_CHAR)]
    [ProtoContract]
    public class CG_SelectChar
    {
        public long _SelectCharGuid;
        /// <summary>
        /// A single 64-bit identifier is the whole body; as with the int members, an explicit 0
        /// counts as specified and is written.
        /// </summary>
        [ProtoMember((uint)(1), IsRequired = true)]
        public long SelectCharGuid
        {
            get => _SelectCharGuid;
            set { _SelectCharGuid = value; SelectCharGuidHasVal = true; }
        }
        public bool SelectCharGuidSpecified => SelectCharGuidHasVal;
        private bool SelectCharGuidHasVal = false;

    }

    [Message((ushort)MessageDef.GC_TRANSFORM_STATUS)]
    [ProtoContract]
    public class GC_BianShenStatus
    {
        public int _IdBianShen;
        public bool _isUseSkillList;
        public bool _isUpdateLevelupSkill;
        [ProtoMember((uint)(1), IsRequired = true)]
        public int IdBianShen
        {
            get => _IdBianShen;
            set { _IdBianShen = value; IdBianShenHasVal = true; }
        }
        public bool IdBianShenSpecified => IdBianShenHasVal;
        private bool IdBianShenHasVal = false;

        /// <summary>
        /// The skill list has no Specified property, so protobuf-net writes one tag-2 entry per
        /// element and an empty list adds nothing; because the field starts as a non-null list,
        /// deserialized elements are appended to it rather than replacing it.
        /// </summary>
        [ProtoMember((uint)(2), TypeName = "Shark.SMDSkill")]
        public List<SMDSkill> OwnSkills = new List<SMDSkill>();
        [ProtoMember((uint)(3), IsRequired = true)]
        public bool isUseSkillList
        {
            get => _isUseSkillList;
            set { _isUseSkillList = value; isUseSkillListHasVal = true; }
        }
        public bool isUseSkillListSpecified => isUseSkillListHasVal;
        private bool isUseSkillListHasVal = false;

        [ProtoMember((uint)(4), IsRequired = true)]
        public bool isUpdateLevelupSkill
        {
            get => _isUpdateLevelupSkill;
            set { _isUpdateLevelupSkill = value; isUpdateLevelupSkillHasVal = true; }
        }
        public bool isUpdateLevelupSkillSpecified => isUpdateLevelupSkillHasVal;
        private bool isUpdateLevelupSkillHasVal = false;

    }

    /// <summary>
    /// With no members the body encodes to zero bytes, so only the MessageDef code from the
    /// attribute identifies this message.
    /// </summary>
    [Message((ushort)MessageDef.CG_ASKCANCLEBIANSHEN)]
    [ProtoContract]
    public class CG_AskCancleBianShen
    {

    }

    /// <summary>
    /// Only CommandId is marked required; the three parameters are optional, and Param3 is 64-bit
    /// while the others are 32-bit ints.
    /// </summary>
    [Message((ushort)MessageDef.CG_GMCOMMAND)]
    [ProtoContract]
    public class CG_GMCommand
    {
        public int _CommandId;
        public int _Param1;
        public int _Param2;
        public long _Param3;
        [ProtoMember((uint)(1), IsRequired = true)]
        public int CommandId
        {
            get => _CommandId;
            set { _CommandId = value; CommandIdHasVal = true; }
        }
        public bool CommandIdSpecified => CommandIdHasVal;
        private bool CommandIdHasVal = false;

        /// <summary>
        /// Example: setting CommandId = 5 and Param2 = 0 writes tags 1 and 3 only, since Param1 and
        /// Param3 were never assigned and their flags stay false.
        /// </summary>
        [ProtoMember((uint)(2), IsRequired = false)]
        public int Param1
        {
            get => _Param1;
            set { _Param1 = value; Param1HasVal = true; }
        }
        public bool Param1Specified => Param1HasVal;
        private bool Param1HasVal = false;

        [ProtoMember((uint)(3), IsRequired = false)]
        public int Param2
        {
            get => _Param2;
            set { _Param2 = value; Param2HasVal = true; }
        }
        public bool Param2Specified => Param2HasVal;
        private bool Param2HasVal = false;

        [ProtoMember((uint)(4), IsRequired = false)]
        public long Param3
        {
            get => _Param3;
            set { _Param3 = value; Param3HasVal = true; }
        }
        public bool Param3Specified => Param3HasVal;
        private bool Param3HasVal = false;

    }

    [Message((ushort)MessageDef.CG_CHECKOTHERPLAYERINFO)]
    [ProtoContract]
    public class CG_CheckOtherPlayerInfo
    {
        public long _Guid;
        public bool _GuildRequest;
        public bool _isRight;
        /// <summary>
        /// The target identifier is 64-bit and marked required; the two bools after it are optional
        /// and omitted unless set.
        /// </summary>
        [ProtoMember((uint)(1), IsRequired = true)]
        public long Guid
        {
            get => _Guid;
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified => GuidHasVal;
        private bool GuidHasVal = false;

        /// <summary>
        /// Because the flags track assignment, GuildRequest = false set on purpose still reaches
        /// the wire, distinguishing it from an unset member.
        /// </summary>
        [ProtoMember((uint)(2), IsRequired = false)]
        public bool GuildRequest
        {
            get => _GuildRequest;
            set { _GuildRequest = value; GuildRequestHasVal = true; }
        }
        public bool GuildRequestSpecified => GuildRequestHasVal;
        private bool GuildRequestHasVal = false;

        [ProtoMember((uint)(3), IsRequired = false)]
        public bool isRight
        {
            get => _isRight;
            set { _isRight = value; isRightHasVal = true; }
        }
        public bool isRightSpecified => isRightHasVal;
        private bool isRightHasVal = false;

    }

    [Message((ushort)MessageDef.GC_LOGIN_RET)]
    [ProtoContract]
    public class GC_LOGIN_RET
    {
        public int _result;
        public int _validateresult;
        public string _session;
        public int _QueuePos;
        public int _WaitSec;
        /// <summary>
        /// result and validateresult are both ints marked required and emitted once set, zero
        /// included.
        /// </summary>
        [ProtoMember((uint)(1), IsRequired = true)]
        public int result
        {
            get => _result;
            set { _result = value; resultHasVal = true; }
        }
        public bool resultSpecified => resultHasVal;
        private bool resultHasVal = false;

        [ProtoMember((uint)(2), IsRequired = true)]
        public int validateresult
        {
            get => _validateresult;
            set { _validateresult = value; validateresultHasVal = true; }
        }
        public bool validateresultSpecified => validateresultHasVal;
        private bool validateresultHasVal = false;

        [ProtoMember((uint)(3), IsRequired = true)]
        public string session
        {
            get => _session;
            set { _session = value; sessionHasVal = true; }
        }

        /// <summary>
        /// A null session is omitted even after assignment, so a reply can carry the result codes
        /// without a session string.
        /// </summary>
        public bool sessionSpecified => session != null && sessionHasVal;
        private bool sessionHasVal = false;

        /// <summary>
        /// QueuePos and WaitSec are optional; when protobuf-net fills an instance through these
        /// setters, the Specified properties afterwards report which of them actually arrived,
        /// separating an absent value from a received zero.
        /// </summary>
        [ProtoMember((uint)(4), IsRequired = false)]
        public int QueuePos
        {
            get => _QueuePos;
            set { _QueuePos = value; QueuePosHasVal = true; }
        }
        public bool QueuePosSpecified => QueuePosHasVal;
        private bool QueuePosHasVal = false;

        [ProtoMember((uint)(5), IsRequired = false)]
        public int WaitSec
        {
            get => _WaitSec;
            set { _WaitSec = value; WaitSecHasVal = true; }
        }
        public bool WaitSecSpecified => WaitSecHasVal;
        private bool WaitSecHasVal = false;

    }

    [Message((ushort)MessageDef.GC_LOGIN_QUEUE_STATUS)]
    [ProtoContract]
    public class GC_LOGIN_QUEUE_STATUS
    {
        public int _status;
        public int _index;
        public int _WaitSec;
        /// <summary>
        /// status and index are marked required; like every int member here they are written
        /// whenever set, including the value 0.
        /// </summary>
        [ProtoMember((uint)(1), IsRequired = true)]
        public int status
        {
            get => _status;
            set { _status = value; statusHasVal = true; }
        }
        public bool statusSpecified => statusHasVal;
        private bool statusHasVal = false;

        [ProtoMember((uint)(2), IsRequired = true)]
        public int index
        {
            get => _index;
            set { _index = value; indexHasVal = true; }
        }
        public bool indexSpecified => indexHasVal;
        private bool indexHasVal = false;

        /// <summary>
        /// WaitSec is optional, so a status update that never assigns it encodes only tags 1 and 2.
        /// </summary>
        [ProtoMember((uint)(3), IsRequired = false)]
        public int WaitSec
        {
            get => _WaitSec;
            set { _WaitSec = value; WaitSecHasVal = true; }
        }
        public bool WaitSecSpecified => WaitSecHasVal;
        private bool WaitSecHasVal = false;

    }

}
