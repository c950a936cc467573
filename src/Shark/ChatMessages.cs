/*
 * Protocol-buffer contracts for chat, voice, system-broadcast, diamond-compound and god-equip
 * messages, each class tagged with a Message number from 190 to 205 and a ProtoContract for
 * protobuf-net. Every scalar, string, byte-array or nested member follows one pattern: a public
 * backing field, a property whose setter stores the value and raises a private HasVal flag, and a
 * read-only Specified property that reports that flag. Protobuf-net recognises members named
 * {Name}Specified as presence checks, so these flags tie "was this property ever assigned" to what
 * is encoded. Repeated members are plain List fields with no flag. The same UrlData type is shared
 * by several chat and broadcast messages.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;

namespace Shark
{
    //钻石合成请求
    [Message(190)]
	[global::ProtoBuf.ProtoContract()]
    public class CG_DiamondNormalCompound_Ask
    {
        /// <summary>
        /// Presence flag for targetDiamondId; it starts false, and only the property setter below
        /// ever sets it, so a freshly constructed message reports the field as unset.
        /// </summary>
        private bool targetDiamondIdHasVal = false;
        /// <summary>
        /// Public backing field; assigning it directly stores the value but leaves
        /// targetDiamondIdHasVal false, so targetDiamondIdSpecified still returns false for that
        /// value.
        /// </summary>
        public  int _targetDiamondId = default(int);
		/// <summary>
		/// The tag number, not the member name or declaration order, identifies this field on the
		/// wire, so renumbering it breaks compatibility with the other side of the connection.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int targetDiamondId
		{
			get {return _targetDiamondId;}
			// Any assignment marks the field as present, including the default. For example,
			// setting targetDiamondId = 0 leaves the value at 0 but flips the flag, so Specified
			// changes from false to true.
			set {
			    _targetDiamondId = value;
			    targetDiamondIdHasVal = true;
            }
		}
        /// <summary>
        /// Value-type presence check; it depends only on the flag and not on the stored value, so a
        /// value of 0 can still count as specified.
        /// </summary>
        public bool targetDiamondIdSpecified
        {
            get { var tmp = targetDiamondId;  return targetDiamondIdHasVal; }
        }

        /// <summary>
        /// Amount is an int with no range check here; negative or zero counts are stored and
        /// flagged like any other value.
        /// </summary>
        private bool targetDiamondAmountHasVal = false;
        public  int _targetDiamondAmount = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int targetDiamondAmount
		{
			get {return _targetDiamondAmount;}
			set {
			    _targetDiamondAmount = value;
			    targetDiamondAmountHasVal = true;
            }
		}
        public bool targetDiamondAmountSpecified
        {
            get { var tmp = targetDiamondAmount;  return targetDiamondAmountHasVal; }
        }

        /// <summary>
        /// Tags 3 and 4 hold the source pair. A request that sets only the two target properties
        /// reports sourceDiamodIdSpecified and sourceDiamodAmountSpecified as false.
        /// </summary>
        private bool sourceDiamodIdHasVal = false;
        public  int _sourceDiamodId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int sourceDiamodId
		{
			get {return _sourceDiamodId;}
			set {
			    _sourceDiamodId = value;
			    sourceDiamodIdHasVal = true;
            }
		}
        public bool sourceDiamodIdSpecified
        {
            get { var tmp = sourceDiamodId;  return sourceDiamodIdHasVal; }
        }

        private bool sourceDiamodAmountHasVal = false;
        public  int _sourceDiamodAmount = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int sourceDiamodAmount
		{
			get {return _sourceDiamodAmount;}
			set {
			    _sourceDiamodAmount = value;
			    sourceDiamodAmountHasVal = true;
            }
		}
        public bool sourceDiamodAmountSpecified
        {
            get { var tmp = sourceDiamodAmount;  return sourceDiamodAmountHasVal; }
        }

    }
    //钻石合成回复
    [Message(191)]
	[global::ProtoBuf.ProtoContract()]
    public class GC_DiamondNormalCompound_Ret
    {
        /// <summary>
        /// In this reply, result takes tag 1, which pushes targetDiamondId to tag 2 and
        /// targetDiamondAmount to tag 3, unlike the request. Values must be copied between the two
        /// classes by property, not by tag.
        /// </summary>
        private bool resultHasVal = false;
        public  int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int result
		{
			get {return _result;}
			set {
			    _result = value;
			    resultHasVal = true;
            }
		}
        public bool resultSpecified
        {
            get { var tmp = result;  return resultHasVal; }
        }

        /// <summary>
        /// Has the same name and int type as the request's targetDiamondId, so one can be assigned
        /// straight from the other.
        /// </summary>
        private bool targetDiamondIdHasVal = false;
        public  int _targetDiamondId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int targetDiamondId
		{
			get {return _targetDiamondId;}
			set {
			    _targetDiamondId = value;
			    targetDiamondIdHasVal = true;
            }
		}
        public bool targetDiamondIdSpecified
        {
            get { var tmp = targetDiamondId;  return targetDiamondIdHasVal; }
        }

        private bool targetDiamondAmountHasVal = false;
        public  int _targetDiamondAmount = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int targetDiamondAmount
		{
			get {return _targetDiamondAmount;}
			set {
			    _targetDiamondAmount = value;
			    targetDiamondAmountHasVal = true;
            }
		}
        public bool targetDiamondAmountSpecified
        {
            get { var tmp = targetDiamondAmount;  return targetDiamondAmountHasVal; }
        }

    }

    //点击物品Url请求
    [Message(192)]
	[global::ProtoBuf.ProtoContract()]
    public class CG_ChatClickUrl_Ask
    {
        /// <summary>
        /// Type and Guid are both required members with tags 1 and 2, the same layout used by the
        /// matching reply class below.
        /// </summary>
        private bool TypeHasVal = false;
        public  int _Type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get {return _Type;}
			set {
			    _Type = value;
			    TypeHasVal = true;
            }
		}
        public bool TypeSpecified
        {
            get { var tmp = Type;  return TypeHasVal; }
        }

        private bool GuidHasVal = false;
        /// <summary>
        /// Guid is an unsigned 64-bit value here, whereas CG_ChatUserInfo_Ask declares a signed
        /// long Guid. Passing one to the other needs an explicit conversion.
        /// </summary>
        public  ulong _Guid = default(ulong);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public ulong Guid
		{
			get {return _Guid;}
			set {
			    _Guid = value;
			    GuidHasVal = true;
            }
		}
        public bool GuidSpecified
        {
            get { var tmp = Guid;  return GuidHasVal; }
        }

    }
    //点击物品Url回复
    [Message(193)]
	[global::ProtoBuf.ProtoContract()]
    public class GC_ChatClickUrl_Ret
    {
        private bool TypeHasVal = false;
        public  int _Type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get {return _Type;}
			set {
			    _Type = value;
			    TypeHasVal = true;
            }
		}
        public bool TypeSpecified
        {
            get { var tmp = Type;  return TypeHasVal; }
        }

        /// <summary>
        /// Mirrors the request's Guid as ulong on tag 2, so the two Guid values can be assigned to
        /// each other without a cast.
        /// </summary>
        private bool GuidHasVal = false;
        public  ulong _Guid = default(ulong);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public ulong Guid
		{
			get {return _Guid;}
			set {
			    _Guid = value;
			    GuidHasVal = true;
            }
		}
        public bool GuidSpecified
        {
            get { var tmp = Guid;  return GuidHasVal; }
        }

        private bool EquipHasVal = false;
        /// <summary>
        /// Nested contract member, optional on tag 3; it stays null until assigned.
        /// </summary>
        public  ChatShowEquip _Equip = default(ChatShowEquip);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public ChatShowEquip Equip
		{
			get {return _Equip;}
			set {
			    _Equip = value;
			    EquipHasVal = true;
            }
		}
        public bool EquipSpecified
        {
            // Reference-type presence check: it needs both a non-null value and a raised flag.
            // Assigning Equip = null raises the flag, but this still returns false.
            get { return Equip !=null && EquipHasVal; }
        }

    }
    //玩家信息请求
    [Message(194)]
	[global::ProtoBuf.ProtoContract()]
    public class CG_ChatUserInfo_Ask
    {
        private bool GuidHasVal = false;
        /// <summary>
        /// Signed 64-bit identifier on tag 1; see the ulong Guid in the click-url messages.
        /// </summary>
        public  long _Guid = default(long);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get {return _Guid;}
			set {
			    _Guid = value;
			    GuidHasVal = true;
            }
		}
        public bool GuidSpecified
        {
            get { var tmp = Guid;  return GuidHasVal; }
        }

        private bool MemberRequestHasVal = false;
        public  bool _MemberRequest = default(bool);
		/// <summary>
		/// Optional bool. Because the flag is separate from the value, explicitly setting false is
		/// distinguishable from never setting it: the first gives MemberRequestSpecified true, the
		/// second false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public bool MemberRequest
		{
			get {return _MemberRequest;}
			set {
			    _MemberRequest = value;
			    MemberRequestHasVal = true;
            }
		}
        public bool MemberRequestSpecified
        {
            get { var tmp = MemberRequest;  return MemberRequestHasVal; }
        }

    }
    //发送消息请求
    [Message(195)]
	[global::ProtoBuf.ProtoContract()]
    public class CG_ChatSendMsg
    {
        /// <summary>
        /// Required string. MessageSpecified is false while it is null, even if null was assigned
        /// through the setter.
        /// </summary>
        private bool MessageHasVal = false;
        public  string _Message = default(string);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public string Message
		{
			get {return _Message;}
			set {
			    _Message = value;
			    MessageHasVal = true;
            }
		}
        public bool MessageSpecified
        {
            get { return Message !=null && MessageHasVal; }
        }

        private bool MsgTypeHasVal = false;
        public  int _MsgType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int MsgType
		{
			get {return _MsgType;}
			set {
			    _MsgType = value;
			    MsgTypeHasVal = true;
            }
		}
        public bool MsgTypeSpecified
        {
            get { var tmp = MsgType;  return MsgTypeHasVal; }
        }

		/// <summary>
		/// Repeated member with no presence flag. The field initializer gives every new instance an
		/// empty list, and entries are added to it rather than assigned as a whole.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.UrlData")]
        public System.Collections.Generic.List<UrlData> UrlData = new System.Collections.Generic.List<UrlData>();

        private bool TargetIdHasVal = false;
        /// <summary>
        /// TargetId follows the list on tag 4. The tag gap is filled by the repeated UrlData field,
        /// not left unused.
        /// </summary>
        public  long _TargetId = default(long);
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public long TargetId
		{
			get {return _TargetId;}
			set {
			    _TargetId = value;
			    TargetIdHasVal = true;
            }
		}
        public bool TargetIdSpecified
        {
            get { var tmp = TargetId;  return TargetIdHasVal; }
        }

        private bool EmotionIdHasVal = false;
        public  int _EmotionId = default(int);
		/// <summary>
		/// Optional on tag 5; leaving it unassigned keeps EmotionIdSpecified false, and 0 is the
		/// value read back.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int EmotionId
		{
			get {return _EmotionId;}
			set {
			    _EmotionId = value;
			    EmotionIdHasVal = true;
            }
		}
        public bool EmotionIdSpecified
        {
            get { var tmp = EmotionId;  return EmotionIdHasVal; }
        }

    }
    //发送寻人消息请求
    [Message(196)]
	[global::ProtoBuf.ProtoContract()]
    public class CG_QuickShoutFormTeam
    {
        /// <summary>
        /// Only a text and its UrlData list; there are no type, target or emotion members as in
        /// CG_ChatSendMsg.
        /// </summary>
        private bool MessageHasVal = false;
        public  string _Message = default(string);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public string Message
		{
			get {return _Message;}
			set {
			    _Message = value;
			    MessageHasVal = true;
            }
		}
        public bool MessageSpecified
        {
            get { return Message !=null && MessageHasVal; }
        }

		/// <summary>
		/// Same element type as CG_ChatSendMsg.UrlData but on tag 2 here, because this contract has
		/// no MsgType member.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.UrlData")]
        public System.Collections.Generic.List<UrlData> UrlData = new System.Collections.Generic.List<UrlData>();

    }
    //接收消息回复
    [Message(197)]
	[global::ProtoBuf.ProtoContract()]
    public class GC_ChatGetMsg
    {
        /// <summary>
        /// Tags 1 to 11 of this contract are declared required and tags 12 to 22 optional. Fields
        /// beyond 11 may be left unset, and their Specified properties then return false.
        /// </summary>
        private bool MessageHasVal = false;
        public  string _Message = default(string);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public string Message
		{
			get {return _Message;}
			set {
			    _Message = value;
			    MessageHasVal = true;
            }
		}
        public bool MessageSpecified
        {
            get { return Message !=null && MessageHasVal; }
        }

        private bool MsgTypeHasVal = false;
        public  int _MsgType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int MsgType
		{
			get {return _MsgType;}
			set {
			    _MsgType = value;
			    MsgTypeHasVal = true;
            }
		}
        public bool MsgTypeSpecified
        {
            get { var tmp = MsgType;  return MsgTypeHasVal; }
        }

        private bool SenderIdHasVal = false;
        /// <summary>
        /// SenderId is a signed long, while SoundDataGuid further down is unsigned, so the two
        /// identifiers are not interchangeable without conversion.
        /// </summary>
        public  long _SenderId = default(long);
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public long SenderId
		{
			get {return _SenderId;}
			set {
			    _SenderId = value;
			    SenderIdHasVal = true;
            }
		}
        public bool SenderIdSpecified
        {
            get { var tmp = SenderId;  return SenderIdHasVal; }
        }

        private bool SenderNameHasVal = false;
        /// <summary>
        /// A null SenderName makes SenderNameSpecified false whatever the flag holds.
        /// </summary>
        public  string _SenderName = default(string);
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public string SenderName
		{
			get {return _SenderName;}
			set {
			    _SenderName = value;
			    SenderNameHasVal = true;
            }
		}
        public bool SenderNameSpecified
        {
            get { return SenderName !=null && SenderNameHasVal; }
        }

        private bool MenPaiHasVal = false;
        public  int _MenPai = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int MenPai
		{
			get {return _MenPai;}
			set {
			    _MenPai = value;
			    MenPaiHasVal = true;
            }
		}
        public bool MenPaiSpecified
        {
            get { var tmp = MenPai;  return MenPaiHasVal; }
        }

        private bool LevelHasVal = false;
        public  int _Level = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int Level
		{
			get {return _Level;}
			set {
			    _Level = value;
			    LevelHasVal = true;
            }
		}
        public bool LevelSpecified
        {
            get { var tmp = Level;  return LevelHasVal; }
        }

		/// <summary>
		/// Lower-case list named url on tag 7; like the other lists it starts empty and has no
		/// Specified member.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, TypeName = "Shark.UrlData")]
        public System.Collections.Generic.List<UrlData> url = new System.Collections.Generic.List<UrlData>();

        private bool ResultHasVal = false;
        public  int _Result = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = true)]
		public int Result
		{
			get {return _Result;}
			set {
			    _Result = value;
			    ResultHasVal = true;
            }
		}
        public bool ResultSpecified
        {
            // Reads the property through this but otherwise behaves like every other value-type
            // Specified check: the result is only the flag.
            get { var tmp = this.Result;  return ResultHasVal; }
        }

        private bool SendTimeHasVal = false;
        public  long _SendTime = default(long);
		[global::ProtoBuf.ProtoMember(9, IsRequired = true)]
		public long SendTime
		{
			get {return _SendTime;}
			set {
			    _SendTime = value;
			    SendTimeHasVal = true;
            }
		}
        public bool SendTimeSpecified
        {
            get { var tmp = SendTime;  return SendTimeHasVal; }
        }

        private bool SoundDataGuidHasVal = false;
        /// <summary>
        /// ulong identifier with the same type as CG_RequestSoundData.SoundDataGuid and
        /// GC_SendSoundData.SoundDataGuid, so a value read here can be placed into either without a
        /// cast.
        /// </summary>
        public  ulong _SoundDataGuid = default(ulong);
		[global::ProtoBuf.ProtoMember(10, IsRequired = true)]
		public ulong SoundDataGuid
		{
			get {return _SoundDataGuid;}
			set {
			    _SoundDataGuid = value;
			    SoundDataGuidHasVal = true;
            }
		}
        public bool SoundDataGuidSpecified
        {
            get { var tmp = SoundDataGuid;  return SoundDataGuidHasVal; }
        }

        private bool VipHasVal = false;
        public  int _Vip = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = true)]
		public int Vip
		{
			get {return _Vip;}
			set {
			    _Vip = value;
			    VipHasVal = true;
            }
		}
        public bool VipSpecified
        {
            get { var tmp = Vip;  return VipHasVal; }
        }

        private bool SoundDataHasVal = false;
        /// <summary>
        /// Optional byte array on tag 12. SoundDataSpecified needs it to be non-null and assigned;
        /// an assigned empty array counts as present, null does not.
        /// </summary>
        public  byte[] _SoundData = default(byte[]);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false)]
		public byte[] SoundData
		{
			get {return _SoundData;}
			set {
			    _SoundData = value;
			    SoundDataHasVal = true;
            }
		}
        public bool SoundDataSpecified
        {
            get { return SoundData !=null && SoundDataHasVal; }
        }

        private bool SoundDataLengthHasVal = false;
        /// <summary>
        /// Optional float on tag 13, the same type as the required SoundDataLength in
        /// CG_ChatSoundMsg_Ask.
        /// </summary>
        public  float _SoundDataLength = default(float);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false)]
		public float SoundDataLength
		{
			get {return _SoundDataLength;}
			set {
			    _SoundDataLength = value;
			    SoundDataLengthHasVal = true;
            }
		}
        public bool SoundDataLengthSpecified
        {
            get { var tmp = SoundDataLength;  return SoundDataLengthHasVal; }
        }

        private bool RecIdHasVal = false;
        public  long _RecId = default(long);
		[global::ProtoBuf.ProtoMember(14, IsRequired = false)]
		public long RecId
		{
			get {return _RecId;}
			set {
			    _RecId = value;
			    RecIdHasVal = true;
            }
		}
        public bool RecIdSpecified
        {
            get { var tmp = RecId;  return RecIdHasVal; }
        }

        private bool WorldIdHasVal = false;
        public  int _WorldId = default(int);
		[global::ProtoBuf.ProtoMember(15, IsRequired = false)]
		public int WorldId
		{
			get {return _WorldId;}
			set {
			    _WorldId = value;
			    WorldIdHasVal = true;
            }
		}
        public bool WorldIdSpecified
        {
            get { var tmp = WorldId;  return WorldIdHasVal; }
        }

        private bool ServerNameHasVal = false;
        /// <summary>
        /// Optional string, treated like the other strings: null means not specified.
        /// </summary>
        public  string _ServerName = default(string);
		[global::ProtoBuf.ProtoMember(16, IsRequired = false)]
		public string ServerName
		{
			get {return _ServerName;}
			set {
			    _ServerName = value;
			    ServerNameHasVal = true;
            }
		}
        public bool ServerNameSpecified
        {
            get { return ServerName !=null && ServerNameHasVal; }
        }

        private bool HeadPeiShiIdHasVal = false;
        public  int _HeadPeiShiId = default(int);
		[global::ProtoBuf.ProtoMember(17, IsRequired = false)]
		public int HeadPeiShiId
		{
			get {return _HeadPeiShiId;}
			set {
			    _HeadPeiShiId = value;
			    HeadPeiShiIdHasVal = true;
            }
		}
        public bool HeadPeiShiIdSpecified
        {
            get { var tmp = HeadPeiShiId;  return HeadPeiShiIdHasVal; }
        }

        private bool ChatPeiShiIdHasVal = false;
        public  int _ChatPeiShiId = default(int);
		[global::ProtoBuf.ProtoMember(18, IsRequired = false)]
		public int ChatPeiShiId
		{
			get {return _ChatPeiShiId;}
			set {
			    _ChatPeiShiId = value;
			    ChatPeiShiIdHasVal = true;
            }
		}
        public bool ChatPeiShiIdSpecified
        {
            get { var tmp = ChatPeiShiId;  return ChatPeiShiIdHasVal; }
        }

        private bool EmotionIdHasVal = false;
        public  int _EmotionId = default(int);
		[global::ProtoBuf.ProtoMember(19, IsRequired = false)]
		public int EmotionId
		{
			get {return _EmotionId;}
			set {
			    _EmotionId = value;
			    EmotionIdHasVal = true;
            }
		}
        public bool EmotionIdSpecified
        {
            get { var tmp = EmotionId;  return EmotionIdHasVal; }
        }

        private bool SexHasVal = false;
        public  int _Sex = default(int);
		[global::ProtoBuf.ProtoMember(20, IsRequired = false)]
		public int Sex
		{
			get {return _Sex;}
			set {
			    _Sex = value;
			    SexHasVal = true;
            }
		}
        public bool SexSpecified
        {
            get { var tmp = Sex;  return SexHasVal; }
        }

        private bool YuanShenLevelHasVal = false;
        public  int _YuanShenLevel = default(int);
		[global::ProtoBuf.ProtoMember(21, IsRequired = false)]
		public int YuanShenLevel
		{
			get {return _YuanShenLevel;}
			set {
			    _YuanShenLevel = value;
			    YuanShenLevelHasVal = true;
            }
		}
        public bool YuanShenLevelSpecified
        {
            get { var tmp = this.YuanShenLevel;  return YuanShenLevelHasVal; }
        }

        private bool QQDataHasVal = false;
        /// <summary>
        /// Optional nested contract on tag 22, the last tag in this class; presence requires a
        /// non-null value as well as the flag.
        /// </summary>
        public  SMDQQGameData _QQData = default(SMDQQGameData);
		[global::ProtoBuf.ProtoMember(22, IsRequired = false)]
		public SMDQQGameData QQData
		{
			get {return _QQData;}
			set {
			    _QQData = value;
			    QQDataHasVal = true;
            }
		}
        public bool QQDataSpecified
        {
            get { return QQData !=null && QQDataHasVal; }
        }

    }
    /// <summary>
    /// Carried in lists by several messages, yet it also holds its own Message number, so it sits
    /// in the same numbering as the top-level messages.
    /// </summary>
    [Message(198)]
    [ProtoContract]
    public class UrlData
    {

        private bool UrlTypeHasVal = false;
        public  int _UrlType = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int UrlType
		{
			get {return _UrlType;}
			set {
			    _UrlType = value;
			    UrlTypeHasVal = true;
            }
		}
        public bool UrlTypeSpecified
        {
            get { var tmp = UrlType;  return UrlTypeHasVal; }
        }

		/// <summary>
		/// Declared before tags 2 and 3 but numbered 4. Protobuf identifies fields by tag, so the
		/// declaration order here does not set the field numbering.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, TypeName = "Shark.string")]
        public System.Collections.Generic.List<string> Params = new System.Collections.Generic.List<string>();

        private bool StartPosHasVal = false;
        public  int _StartPos = default(int);
		/// <summary>
		/// Required int on tag 2; no bounds are checked, so negative positions are stored as given.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int StartPos
		{
			get {return _StartPos;}
			set {
			    _StartPos = value;
			    StartPosHasVal = true;
            }
		}
        public bool StartPosSpecified
        {
            get { var tmp = StartPos;  return StartPosHasVal; }
        }

        private bool ShowStrHasVal = false;
        /// <summary>
        /// Required string; ShowStrSpecified is false while it is null.
        /// </summary>
        public  string _ShowStr = default(string);
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public string ShowStr
		{
			get {return _ShowStr;}
			set {
			    _ShowStr = value;
			    ShowStrHasVal = true;
            }
		}
        public bool ShowStrSpecified
        {
            get { return ShowStr !=null && ShowStrHasVal; }
        }

        private bool EquipHasVal = false;
        /// <summary>
        /// Same nested type as GC_ChatClickUrl_Ret.Equip, optional on tag 5, with the same non-null
        /// presence rule.
        /// </summary>
        public  ChatShowEquip _Equip = default(ChatShowEquip);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public ChatShowEquip Equip
		{
			get {return _Equip;}
			set {
			    _Equip = value;
			    EquipHasVal = true;
            }
		}
        public bool EquipSpecified
        {
            get { return Equip !=null && EquipHasVal; }
        }

    }

    //接收语音消息请求
    [Message(199)]
	[global::ProtoBuf.ProtoContract()]
    public class CG_ChatSoundMsg_Ask
    {
        private bool MessageHasVal = false;
        public  string _Message = default(string);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public string Message
		{
			get {return _Message;}
			set {
			    _Message = value;
			    MessageHasVal = true;
            }
		}
        public bool MessageSpecified
        {
            get { return Message !=null && MessageHasVal; }
        }

        private bool SoundHasVal = false;
        /// <summary>
        /// Required byte array. Unlike GC_ChatGetMsg.SoundData it is not optional, yet
        /// SoundSpecified still returns false when the array is null.
        /// </summary>
        public  byte[] _Sound = default(byte[]);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public byte[] Sound
		{
			get {return _Sound;}
			set {
			    _Sound = value;
			    SoundHasVal = true;
            }
		}
        public bool SoundSpecified
        {
            get { return Sound !=null && SoundHasVal; }
        }

        private bool SoundDataLengthHasVal = false;
        public  float _SoundDataLength = default(float);
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public float SoundDataLength
		{
			get {return _SoundDataLength;}
			set {
			    _SoundDataLength = value;
			    SoundDataLengthHasVal = true;
            }
		}
        public bool SoundDataLengthSpecified
        {
            get { var tmp = SoundDataLength;  return SoundDataLengthHasVal; }
        }

        private bool ChannalHasVal = false;
        /// <summary>
        /// Channal is required and typed int, so any channel code is accepted here with no range
        /// check.
        /// </summary>
        public  int _Channal = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int Channal
		{
			get {return _Channal;}
			set {
			    _Channal = value;
			    ChannalHasVal = true;
            }
		}
        public bool ChannalSpecified
        {
            get { var tmp = Channal;  return ChannalHasVal; }
        }

        private bool TargetIdHasVal = false;
        /// <summary>
        /// Signed long target, matching CG_ChatSendMsg.TargetId in type so the same value can feed
        /// either message.
        /// </summary>
        public  long _TargetId = default(long);
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public long TargetId
		{
			get {return _TargetId;}
			set {
			    _TargetId = value;
			    TargetIdHasVal = true;
            }
		}
        public bool TargetIdSpecified
        {
            get { var tmp = TargetId;  return TargetIdHasVal; }
        }

    }
    //请求语音数据请求
    [Message(200)]
	[global::ProtoBuf.ProtoContract()]
    public class CG_RequestSoundData
    {
        private bool SoundDataGuidHasVal = false;
        /// <summary>
        /// The only member of this request; its value is meant to be one carried in
        /// GC_ChatGetMsg.SoundDataGuid, which has the same ulong type.
        /// </summary>
        public  ulong _SoundDataGuid = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public ulong SoundDataGuid
		{
			get {return _SoundDataGuid;}
			set {
			    _SoundDataGuid = value;
			    SoundDataGuidHasVal = true;
            }
		}
        public bool SoundDataGuidSpecified
        {
            get { var tmp = SoundDataGuid;  return SoundDataGuidHasVal; }
        }

    }
    //服务器发送语音数据回复
    [Message(201)]
	[global::ProtoBuf.ProtoContract()]
    public class GC_SendSoundData
    {
        private bool SoundDataGuidHasVal = false;
        /// <summary>
        /// Tag 1 here, against tag 10 in GC_ChatGetMsg; matching by property value works across the
        /// two classes, but their tag layouts differ.
        /// </summary>
        public  ulong _SoundDataGuid = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public ulong SoundDataGuid
		{
			get {return _SoundDataGuid;}
			set {
			    _SoundDataGuid = value;
			    SoundDataGuidHasVal = true;
            }
		}
        public bool SoundDataGuidSpecified
        {
            get { var tmp = SoundDataGuid;  return SoundDataGuidHasVal; }
        }

        private bool SoundDataHasVal = false;
        /// <summary>
        /// Required payload. An assigned empty array is present, but a null one reports
        /// SoundDataSpecified false.
        /// </summary>
        public  byte[] _SoundData = default(byte[]);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public byte[] SoundData
		{
			get {return _SoundData;}
			set {
			    _SoundData = value;
			    SoundDataHasVal = true;
            }
		}
        public bool SoundDataSpecified
        {
            get { return SoundData !=null && SoundDataHasVal; }
        }

    }
    //服务器发送系统消息回复
    [Message(202)]
	[global::ProtoBuf.ProtoContract()]
    public class GC_SystemBroadcastMsg
    {
        /// <summary>
        /// Required int key paired with SystemType; UserName, UserGuid and DicInfo are optional and
        /// may stay unspecified.
        /// </summary>
        private bool DicIdHasVal = false;
        public  int _DicId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int DicId
		{
			get {return _DicId;}
			set {
			    _DicId = value;
			    DicIdHasVal = true;
            }
		}
        public bool DicIdSpecified
        {
            get { var tmp = DicId;  return DicIdHasVal; }
        }

        private bool SystemTypeHasVal = false;
        public  int _SystemType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int SystemType
		{
			get {return _SystemType;}
			set {
			    _SystemType = value;
			    SystemTypeHasVal = true;
            }
		}
        public bool SystemTypeSpecified
        {
            get { var tmp = SystemType;  return SystemTypeHasVal; }
        }

        private bool UserNameHasVal = false;
        public  string _UserName = default(string);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public string UserName
		{
			get {return _UserName;}
			set {
			    _UserName = value;
			    UserNameHasVal = true;
            }
		}
        public bool UserNameSpecified
        {
            get { return UserName !=null && UserNameHasVal; }
        }

        private bool UserGuidHasVal = false;
        /// <summary>
        /// Optional signed long; when unassigned, UserGuidSpecified is false and 0 is read back.
        /// </summary>
        public  long _UserGuid = default(long);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public long UserGuid
		{
			get {return _UserGuid;}
			set {
			    _UserGuid = value;
			    UserGuidHasVal = true;
            }
		}
        public bool UserGuidSpecified
        {
            get { var tmp = UserGuid;  return UserGuidHasVal; }
        }

		/// <summary>
		/// Repeated strings with no presence flag; the initializer keeps it an empty list, never
		/// null, on new instances.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, TypeName = "Shark.string")]
        public System.Collections.Generic.List<string> ParamList = new System.Collections.Generic.List<string>();

		/// <summary>
		/// Same lower-case url list as GC_ChatGetMsg but on tag 6.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, TypeName = "Shark.UrlData")]
        public System.Collections.Generic.List<UrlData> url = new System.Collections.Generic.List<UrlData>();

        private bool DicInfoHasVal = false;
        /// <summary>
        /// Optional string on tag 7; a null value reads as not specified.
        /// </summary>
        public  string _DicInfo = default(string);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public string DicInfo
		{
			get {return _DicInfo;}
			set {
			    _DicInfo = value;
			    DicInfoHasVal = true;
            }
		}
        public bool DicInfoSpecified
        {
            get { return DicInfo !=null && DicInfoHasVal; }
        }

    }
    /// <summary>
    /// No members at all, so an instance holds no fields and the type itself is the whole content
    /// of the message.
    /// </summary>
    [Message(203)]
	[global::ProtoBuf.ProtoContract()]
    public class GC_CleanChat
    {
    }

    //装备神铸打造申请
    [Message(204)]
    [ProtoContract()]
    public class CG_GodEquipStrengthen_Ask
    {
        private bool ItemGuidIdHasVal = false;
        /// <summary>
        /// Signed long item identifier on tag 1, with the same backing-field bypass as elsewhere:
        /// writing _ItemGuidId directly leaves ItemGuidIdSpecified false.
        /// </summary>
        public long _ItemGuidId = default(long);

        [ProtoMember(1, IsRequired = true)]
        public long ItemGuidId
        {
            get { return _ItemGuidId; }
            set
            {
                _ItemGuidId = value;
                ItemGuidIdHasVal = true;
            }
        }

        public bool ItemGuidIdSpecified
        {
            get
            {
                var tmp = ItemGuidId;
                return ItemGuidIdHasVal;
            }
        }

        private bool HaveHopeItemHasVal = false;
        /// <summary>
        /// Required bool. Setting it to false still raises HaveHopeItemHasVal, so false sent on
        /// purpose is distinct from never assigned.
        /// </summary>
        public bool _HaveHopeItem = default(bool);

        [ProtoMember(2, IsRequired = true)]
        public bool HaveHopeItem
        {
            get { return _HaveHopeItem; }
            set
            {
                _HaveHopeItem = value;
                HaveHopeItemHasVal = true;
            }
        }

        public bool HaveHopeItemSpecified
        {
            get
            {
                var tmp = HaveHopeItem;
                return HaveHopeItemHasVal;
            }
        }
    }

    //装备神铸回复
    [Message(205)]
    [ProtoContract()]
    public class GC_GodEquipStrengthen_Ret
    {
        private bool LevelHasVal = false;
        /// <summary>
        /// All six members of this reply are required ints or bools on tags 1 to 6, each with its
        /// own flag.
        /// </summary>
        public int _Level = default(int);

        [ProtoMember(1, IsRequired = true)]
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
                var tmp = Level;
                return LevelHasVal;
            }
        }

        private bool CurHopeExpHasVal = false;
        /// <summary>
        /// Int on tag 2 with no clamping, so any value assigned is kept as given.
        /// </summary>
        public int _CurHopeExp = default(int);

        [ProtoMember(2, IsRequired = true)]
        public int CurHopeExp
        {
            get { return _CurHopeExp; }
            set
            {
                _CurHopeExp = value;
                CurHopeExpHasVal = true;
            }
        }

        public bool CurHopeExpSpecified
        {
            get
            {
                var tmp = CurHopeExp;
                return CurHopeExpHasVal;
            }
        }

        private bool EquipPartHasVal = false;
        /// <summary>
        /// Required int on tag 3; there is no bounds check, so any part number is stored.
        /// </summary>
        public int _EquipPart = default(int);

        [ProtoMember(3, IsRequired = true)]
        public int EquipPart
        {
            get { return _EquipPart; }
            set
            {
                _EquipPart = value;
                EquipPartHasVal = true;
            }
        }

        public bool EquipPartSpecified
        {
            get
            {
                var tmp = EquipPart;
                return EquipPartHasVal;
            }
        }

        private bool SuccHasVal = false;
        /// <summary>
        /// Succ and HopeSucc are separate flags on tags 4 and 5, so either can be true or false
        /// independently of the other.
        /// </summary>
        public bool _Succ = default(bool);

        [ProtoMember(4, IsRequired = true)]
        public bool Succ
        {
            get { return _Succ; }
            set
            {
                _Succ = value;
                SuccHasVal = true;
            }
        }

        public bool SuccSpecified
        {
            get
            {
                var tmp = Succ;
                return SuccHasVal;
            }
        }

        private bool HopeSuccHasVal = false;
        public bool _HopeSucc = default(bool);

        [ProtoMember(5, IsRequired = true)]
        public bool HopeSucc
        {
            get { return _HopeSucc; }
            set
            {
                _HopeSucc = value;
                HopeSuccHasVal = true;
            }
        }

        public bool HopeSuccSpecified
        {
            get
            {
                var tmp = HopeSucc;
                return HopeSuccHasVal;
            }
        }

        private bool StrResultHasVal = false;
        /// <summary>
        /// Int result on the last tag, 6; like Level and CurHopeExp it is stored unchecked and
        /// marked present on any assignment.
        /// </summary>
        public int _StrResult = default(int);

        [ProtoMember(6, IsRequired = true)]
        public int StrResult
        {
            get { return _StrResult; }
            set
            {
                _StrResult = value;
                StrResultHasVal = true;
            }
        }

        public bool StrResultSpecified
        {
            get
            {
                var tmp = StrResult;
                return StrResultHasVal;
            }
        }
    }
}
