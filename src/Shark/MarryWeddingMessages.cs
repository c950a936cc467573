/*
 * Declares protobuf-net message contracts, and the Message attribute tags each one with its own
 * numeric id from 1014 to 1048. The SS_ messages carry world server lists, island travel requests
 * and results, saved player data, and wrapped payloads for other worlds. The CG_ and GC_ messages
 * carry marriage, divorce and wedding asks and replies. Each scalar or object member uses the same
 * three parts: a public backing field, a ProtoMember property whose setter also raises a private
 * HasVal flag, and a read-only Specified property that reports that flag. Lists are plain public
 * fields with no flag.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Shark
{
	/// <summary>
	/// Sends a list of WorldServerInfo entries as tag 1, plus a required WorldServerType as tag 2.
	/// </summary>
	[Message((ushort)1014)]
	[ProtoContract]
	public class SS_SyncWorldInfo
	{
		/// <summary>
		/// Writing this backing field directly leaves WorldServerTypeHasVal false.
		/// WorldServerTypeSpecified then stays false even though the value changed, so go through
		/// the property.
		/// </summary>
		public int _WorldServerType;
		/// <summary>
		/// Starts as an empty list, so readers can iterate it without a null check. An empty list
		/// writes no tag-1 entries.
		/// </summary>
		[ProtoMember(1, TypeName = "Shark.WorldServerInfo")]
		public List<WorldServerInfo> WorldServerList = new List<WorldServerInfo>();
		[ProtoMember(2, IsRequired = true)]
		public int WorldServerType{
			get{return this._WorldServerType;}
			// The ProtoMember sits on the property, so deserialization also goes through this
			// setter and marks the member present. Assigning 0 still sets the flag, which keeps an
			// explicit zero apart from a member that was never set.
			set { this._WorldServerType = value; this.WorldServerTypeHasVal = true; }
		}
		public bool WorldServerTypeSpecified
		{
			// The result comes from the flag alone, never from the value. A new instance reports
			// false, and it reports true after any assignment, even WorldServerType = 0.
			get { var param = this.WorldServerType; return this.WorldServerTypeHasVal; }
		}

		/// <summary>
		/// Starts false and becomes true on the first assignment through the property. Nothing in
		/// this class clears it again.
		/// </summary>
		bool WorldServerTypeHasVal = false;
	}

	/// <summary>
	/// Every member here is optional (IsRequired = false). A zero or null read back can mean "never
	/// sent", and only the matching Specified property tells the two cases apart.
	/// </summary>
	[Message((ushort)1015)]
	[ProtoContract]
	public class SS_ReqGoIsland
	{
		public string _GuildName;
		public int _GuildPosition;
		/// <summary>
		/// Nested SMDFullUserData message, carried as tag 3. It stays null when the sender never
		/// set it.
		/// </summary>
		public SMDFullUserData _PlayerData;
		public int _SceneId;
		public string _PlayerSession;
		public int _WorldId;
		public int _BattleCamp;
		public int _WorldServerType;
		[ProtoMember(1, IsRequired = false)]
		public string GuildName{
			get{return this._GuildName;}
			set { this._GuildName = value; this.GuildNameHasVal = true; }
		}
		public bool GuildNameSpecified
		{
			// A reference-type member needs both the flag and a non-null value. Assigning null
			// through the setter raises the flag, yet this still returns false, so a null is never
			// reported as present.
			get { return this.GuildName != null && this.GuildNameHasVal; }
		}
		[ProtoMember(2, IsRequired = false)]
		public int GuildPosition{
			get{return this._GuildPosition;}
			set { this._GuildPosition = value; this.GuildPositionHasVal = true; }
		}
		public bool GuildPositionSpecified
		{
			get { var param = this.GuildPosition; return this.GuildPositionHasVal; }
		}
		[ProtoMember(3, IsRequired = false)]
		public SMDFullUserData PlayerData{
			get{return this._PlayerData;}
			set { this._PlayerData = value; this.PlayerDataHasVal = true; }
		}
		public bool PlayerDataSpecified
		{
			get { return this.PlayerData != null && this.PlayerDataHasVal; }
		}

		/// <summary>
		/// This flag is declared in the middle of the class, apart from the block below. All flags
		/// start false from their initializers, so where they are declared has no effect.
		/// </summary>
		bool PlayerDataHasVal = false;
		[ProtoMember(4, IsRequired = false)]
		public int SceneId{
			get{return this._SceneId;}
			set { this._SceneId = value; this.SceneIdHasVal = true; }
		}
		public bool SceneIdSpecified
		{
			// For int members, 0 is both the default and a valid value, so this flag is the only
			// way to see whether SceneId was supplied.
			get { var param = this.SceneId; return this.SceneIdHasVal; }
		}
		[ProtoMember(5, IsRequired = false)]
		public string PlayerSession{
			get{return this._PlayerSession;}
			set { this._PlayerSession = value; this.PlayerSessionHasVal = true; }
		}
		public bool PlayerSessionSpecified
		{
			get { return this.PlayerSession != null && this.PlayerSessionHasVal; }
		}
		[ProtoMember(6, IsRequired = false)]
		public int WorldId{
			get{return this._WorldId;}
			set { this._WorldId = value; this.WorldIdHasVal = true; }
		}
		public bool WorldIdSpecified
		{
			get { var param = this.WorldId; return this.WorldIdHasVal; }
		}
		[ProtoMember(7, IsRequired = false)]
		public int BattleCamp{
			get{return this._BattleCamp;}
			set { this._BattleCamp = value; this.BattleCampHasVal = true; }
		}
		public bool BattleCampSpecified
		{
			get { var param = this.BattleCamp; return this.BattleCampHasVal; }
		}
		[ProtoMember(8, IsRequired = false)]
		public int WorldServerType{
			get{return this._WorldServerType;}
			set { this._WorldServerType = value; this.WorldServerTypeHasVal = true; }
		}
		public bool WorldServerTypeSpecified
		{
			get { var param = this.WorldServerType; return this.WorldServerTypeHasVal; }
		}

		/// <summary>
		/// These flags back the Specified properties above. Each one turns true only through its
		/// own property setter.
		/// </summary>
		bool GuildNameHasVal = false;
		bool GuildPositionHasVal = false;
		bool SceneIdHasVal = false;
		bool PlayerSessionHasVal = false;
		bool WorldIdHasVal = false;
		bool BattleCampHasVal = false;
		bool WorldServerTypeHasVal = false;
	}

	/// <summary>
	/// Pairs a full player data snapshot with a NextStep code, and both are marked required. This
	/// class does not define what the NextStep values mean.
	/// </summary>
	[Message((ushort)1016)]
	[ProtoContract]
	public class SS_SaveDataToNativeServer
	{
		public SMDFullUserData _PlayerData;
		public int _NextStep;
		[ProtoMember(1, IsRequired = true)]
		public SMDFullUserData PlayerData{
			get{return this._PlayerData;}
			set { this._PlayerData = value; this.PlayerDataHasVal = true; }
		}
		public bool PlayerDataSpecified
		{
			// PlayerData is required on the wire, but this still returns false when it is null or
			// was never assigned.
			get { return this.PlayerData != null && this.PlayerDataHasVal; }
		}

		bool PlayerDataHasVal = false;
		[ProtoMember(2, IsRequired = true)]
		public int NextStep{
			get{return this._NextStep;}
			set { this._NextStep = value; this.NextStepHasVal = true; }
		}
		public bool NextStepSpecified
		{
			get { var param = this.NextStep; return this.NextStepHasVal; }
		}

		bool NextStepHasVal = false;
	}

	/// <summary>
	/// Carries a required bool and a required character id as a long.
	/// </summary>
	[Message((ushort)1017)]
	[ProtoContract]
	public class SS_GoBackToNativeServer
	{
		public bool _IsSafeGoBack;
		public long _Charguid;
		[ProtoMember(1, IsRequired = true)]
		public bool IsSafeGoBack{
			get{return this._IsSafeGoBack;}
			set { this._IsSafeGoBack = value; this.IsSafeGoBackHasVal = true; }
		}
		public bool IsSafeGoBackSpecified
		{
			// False is the bool default, so only the flag separates an explicit IsSafeGoBack =
			// false from a member that was never set.
			get { var param = this.IsSafeGoBack; return this.IsSafeGoBackHasVal; }
		}

		bool IsSafeGoBackHasVal = false;
		[ProtoMember(2, IsRequired = true)]
		public long Charguid{
			get{return this._Charguid;}
			set { this._Charguid = value; this.CharguidHasVal = true; }
		}
		public bool CharguidSpecified
		{
			get { var param = this.Charguid; return this.CharguidHasVal; }
		}

		bool CharguidHasVal = false;
	}

	/// <summary>
	/// Result, Charguid and WorldServerType (tag 6) are required. WorldId, ServerIp and ServerPort
	/// (tags 3 to 5) are optional. For example, a reply that sets only Result, Charguid and
	/// WorldServerType leaves ServerIpSpecified and ServerPortSpecified false, and the receiver
	/// reads ServerPort as 0.
	/// </summary>
	[Message((ushort)1018)]
	[ProtoContract]
	public class SS_RetGoIsland
	{
		public int _Result;
		public long _Charguid;
		public int _WorldId;
		/// <summary>
		/// Kept as a plain string and sent as-is, with no parsing or validation in this class.
		/// </summary>
		public string _ServerIp;
		public int _ServerPort;
		public int _WorldServerType;
		[ProtoMember(1, IsRequired = true)]
		public int Result{
			get{return this._Result;}
			set { this._Result = value; this.ResultHasVal = true; }
		}
		public bool ResultSpecified
		{
			get { var param = this.Result; return this.ResultHasVal; }
		}

		bool ResultHasVal = false;
		[ProtoMember(2, IsRequired = true)]
		public long Charguid{
			get{return this._Charguid;}
			set { this._Charguid = value; this.CharguidHasVal = true; }
		}
		public bool CharguidSpecified
		{
			get { var param = this.Charguid; return this.CharguidHasVal; }
		}

		bool CharguidHasVal = false;
		[ProtoMember(3, IsRequired = false)]
		public int WorldId{
			get{return this._WorldId;}
			set { this._WorldId = value; this.WorldIdHasVal = true; }
		}
		public bool WorldIdSpecified
		{
			get { var param = this.WorldId; return this.WorldIdHasVal; }
		}
		[ProtoMember(4, IsRequired = false)]
		public string ServerIp{
			get{return this._ServerIp;}
			set { this._ServerIp = value; this.ServerIpHasVal = true; }
		}
		public bool ServerIpSpecified
		{
			// A reply whose ServerIp was set to null reports false here, even though
			// ServerIpHasVal is true.
			get { return this.ServerIp != null && this.ServerIpHasVal; }
		}
		[ProtoMember(5, IsRequired = false)]
		public int ServerPort{
			get{return this._ServerPort;}
			set { this._ServerPort = value; this.ServerPortHasVal = true; }
		}
		public bool ServerPortSpecified
		{
			get { var param = this.ServerPort; return this.ServerPortHasVal; }
		}
		[ProtoMember(6, IsRequired = true)]
		public int WorldServerType{
			get{return this._WorldServerType;}
			set { this._WorldServerType = value; this.WorldServerTypeHasVal = true; }
		}
		public bool WorldServerTypeSpecified
		{
			get { var param = this.WorldServerType; return this.WorldServerTypeHasVal; }
		}

		/// <summary>
		/// These flags cover the optional members and WorldServerType. The flags for Result and
		/// Charguid are declared next to their own properties.
		/// </summary>
		bool WorldIdHasVal = false;
		bool ServerIpHasVal = false;
		bool ServerPortHasVal = false;
		bool WorldServerTypeHasVal = false;
	}

	/// <summary>
	/// Wraps bytes that are already serialized, together with a target WorldId and WorldServerType.
	/// The bytes travel as one length-delimited field, and this class never interprets them.
	/// </summary>
	[Message((ushort)1019)]
	[ProtoContract]
	public class SS_TransToOtherWorldMsg
	{
		public int _WorldId;
		/// <summary>
		/// The setter stores the array reference itself. Changing the array's contents after
		/// assignment therefore changes what gets serialized.
		/// </summary>
		public Byte[] _MsgBytes;
		public int _WorldServerType;
		[ProtoMember(1, IsRequired = true)]
		public int WorldId{
			get{return this._WorldId;}
			set { this._WorldId = value; this.WorldIdHasVal = true; }
		}
		public bool WorldIdSpecified
		{
			get { var param = this.WorldId; return this.WorldIdHasVal; }
		}

		bool WorldIdHasVal = false;
		[ProtoMember(2, IsRequired = true)]
		public Byte[] MsgBytes{
			get{return this._MsgBytes;}
			set { this._MsgBytes = value; this.MsgBytesHasVal = true; }
		}
		public bool MsgBytesSpecified
		{
			// A null array reports false here, and so does an array that was never assigned
			// through MsgBytes. An empty, non-null array reports true.
			get { return this.MsgBytes != null && this.MsgBytesHasVal; }
		}

		bool MsgBytesHasVal = false;
		[ProtoMember(3, IsRequired = true)]
		public int WorldServerType{
			get{return this._WorldServerType;}
			set { this._WorldServerType = value; this.WorldServerTypeHasVal = true; }
		}
		public bool WorldServerTypeSpecified
		{
			get { var param = this.WorldServerType; return this.WorldServerTypeHasVal; }
		}

		bool WorldServerTypeHasVal = false;
	}

	/// <summary>
	/// Same shape as SS_TransToOtherWorldMsg, but without WorldServerType. It carries only the
	/// WorldId and the opaque MsgBytes.
	/// </summary>
	[Message((ushort)1020)]
	[ProtoContract]
	public class SS_TransToShenYuCampMsg
	{
		public int _WorldId;
		public Byte[] _MsgBytes;
		[ProtoMember(1, IsRequired = true)]
		public int WorldId{
			get{return this._WorldId;}
			set { this._WorldId = value; this.WorldIdHasVal = true; }
		}
		public bool WorldIdSpecified
		{
			get { var param = this.WorldId; return this.WorldIdHasVal; }
		}

		bool WorldIdHasVal = false;
		[ProtoMember(2, IsRequired = true)]
		public Byte[] MsgBytes{
			get{return this._MsgBytes;}
			set { this._MsgBytes = value; this.MsgBytesHasVal = true; }
		}
		public bool MsgBytesSpecified
		{
			get { return this.MsgBytes != null && this.MsgBytesHasVal; }
		}

		bool MsgBytesHasVal = false;
	}

	/// <summary>
	/// Embeds a complete GC_ChatGetMsg as nested message tag 1, with an optional long target id as
	/// tag 2.
	/// </summary>
	[Message((ushort)1021)]
	[ProtoContract]
	public class SS_OtherWorldChatMsg
	{
		public GC_ChatGetMsg _ChatMsg;
		public long _lTargetId;
		[ProtoMember(1, IsRequired = true)]
		public GC_ChatGetMsg ChatMsg{
			get{return this._ChatMsg;}
			set { this._ChatMsg = value; this.ChatMsgHasVal = true; }
		}
		public bool ChatMsgSpecified
		{
			get { return this.ChatMsg != null && this.ChatMsgHasVal; }
		}

		bool ChatMsgHasVal = false;
		[ProtoMember(2, IsRequired = false)]
		public long lTargetId{
			get{return this._lTargetId;}
			set { this._lTargetId = value; this.lTargetIdHasVal = true; }
		}
		public bool lTargetIdSpecified
		{
			// When no target id was sent, this returns false and lTargetId reads as 0. Check this
			// property before treating 0 as a real id.
			get { var param = this.lTargetId; return this.lTargetIdHasVal; }
		}

		bool lTargetIdHasVal = false;
	}

	/// <summary>
	/// Embeds a complete GC_SystemBroadcastMsg as its only, required, member.
	/// </summary>
	[Message((ushort)1022)]
	[ProtoContract]
	public class SS_OtherWorlSystemMsg
	{
		public GC_SystemBroadcastMsg _SystemMsg;
		[ProtoMember(1, IsRequired = true)]
		public GC_SystemBroadcastMsg SystemMsg{
			get{return this._SystemMsg;}
			set { this._SystemMsg = value; this.SystemMsgHasVal = true; }
		}
		public bool SystemMsgSpecified
		{
			get { return this.SystemMsg != null && this.SystemMsgHasVal; }
		}

		bool SystemMsgHasVal = false;
	}

	/// <summary>
	/// Carries a marriage type code and the other party's guid, and both are required. This class
	/// does not define the values of MarryType.
	/// </summary>
	[Message((ushort)1023)]
	[ProtoContract]
	public class CG_MyMarry_Ask
	{
		public int _MarryType;
		public long _OtherGuid;
		[ProtoMember(1, IsRequired = true)]
		public int MarryType{
			get{return this._MarryType;}
			set { this._MarryType = value; this.MarryTypeHasVal = true; }
		}
		public bool MarryTypeSpecified
		{
			get { var param = this.MarryType; return this.MarryTypeHasVal; }
		}

		bool MarryTypeHasVal = false;
		[ProtoMember(2, IsRequired = true)]
		public long OtherGuid{
			get{return this._OtherGuid;}
			set { this._OtherGuid = value; this.OtherGuidHasVal = true; }
		}
		public bool OtherGuidSpecified
		{
			get { var param = this.OtherGuid; return this.OtherGuidHasVal; }
		}

		bool OtherGuidHasVal = false;
	}

	/// <summary>
	/// Reply holding a single integer result code. The code's meanings are not defined in this
	/// class.
	/// </summary>
	[Message((ushort)1024)]
	[ProtoContract]
	public class GC_MyMarry_Ret
	{
		public int _Ret_Type;
		[ProtoMember(1, IsRequired = true)]
		public int Ret_Type{
			get{return this._Ret_Type;}
			set { this._Ret_Type = value; this.Ret_TypeHasVal = true; }
		}
		public bool Ret_TypeSpecified
		{
			get { var param = this.Ret_Type; return this.Ret_TypeHasVal; }
		}

		bool Ret_TypeHasVal = false;
	}

	/// <summary>
	/// Carries the requesting player's name, guid and marriage type, all required, as tags 1 to 3.
	/// </summary>
	[Message((ushort)1025)]
	[ProtoContract]
	public class GC_RequestMarry_Ask
	{
		public string _RequestUserName;
		public long _RequestUserGuid;
		public int _RequestMarryType;
		[ProtoMember(1, IsRequired = true)]
		public string RequestUserName{
			get{return this._RequestUserName;}
			set { this._RequestUserName = value; this.RequestUserNameHasVal = true; }
		}
		public bool RequestUserNameSpecified
		{
			// Returns false when RequestUserName is null, even if the required flag was raised by
			// assigning null.
			get { return this.RequestUserName != null && this.RequestUserNameHasVal; }
		}
		[ProtoMember(2, IsRequired = true)]
		public long RequestUserGuid{
			get{return this._RequestUserGuid;}
			set { this._RequestUserGuid = value; this.RequestUserGuidHasVal = true; }
		}
		public bool RequestUserGuidSpecified
		{
			get { var param = this.RequestUserGuid; return this.RequestUserGuidHasVal; }
		}
		[ProtoMember(3, IsRequired = true)]
		public int RequestMarryType{
			get{return this._RequestMarryType;}
			set { this._RequestMarryType = value; this.RequestMarryTypeHasVal = true; }
		}
		public bool RequestMarryTypeSpecified
		{
			get { var param = this.RequestMarryType; return this.RequestMarryTypeHasVal; }
		}

		bool RequestUserNameHasVal = false;
		bool RequestUserGuidHasVal = false;
		bool RequestMarryTypeHasVal = false;
	}

	/// <summary>
	/// The result property here is named RetType, without the underscore used by the sibling
	/// replies. Code written against Ret_Type will not compile against this class.
	/// </summary>
	[Message((ushort)1026)]
	[ProtoContract]
	public class CG_RequestMarry_Ret
	{
		public int _RetType;
		[ProtoMember(1, IsRequired = true)]
		public int RetType{
			get{return this._RetType;}
			set { this._RetType = value; this.RetTypeHasVal = true; }
		}
		public bool RetTypeSpecified
		{
			get { var param = this.RetType; return this.RetTypeHasVal; }
		}

		bool RetTypeHasVal = false;
	}

	/// <summary>
	/// Reply holding one required integer result code at tag 1.
	/// </summary>
	[Message((ushort)1027)]
	[ProtoContract]
	public class GC_RequestMarry_Ret
	{
		public int _Ret_Type;
		[ProtoMember(1, IsRequired = true)]
		public int Ret_Type{
			get{return this._Ret_Type;}
			set { this._Ret_Type = value; this.Ret_TypeHasVal = true; }
		}
		public bool Ret_TypeSpecified
		{
			get { var param = this.Ret_Type; return this.Ret_TypeHasVal; }
		}

		bool Ret_TypeHasVal = false;
	}

	/// <summary>
	/// Reply holding one required integer result code at tag 1.
	/// </summary>
	[Message((ushort)1028)]
	[ProtoContract]
	public class GC_RequestDivorce_Ret
	{
		public int _Ret_Type;
		[ProtoMember(1, IsRequired = true)]
		public int Ret_Type{
			get{return this._Ret_Type;}
			set { this._Ret_Type = value; this.Ret_TypeHasVal = true; }
		}
		public bool Ret_TypeSpecified
		{
			get { var param = this.Ret_Type; return this.Ret_TypeHasVal; }
		}

		bool Ret_TypeHasVal = false;
	}

	/// <summary>
	/// Despite the Ask suffix, its only member is a Ret_Type code at tag 1.
	/// </summary>
	[Message((ushort)1029)]
	[ProtoContract]
	public class CG_RequestDivorce_Ask
	{
		public int _Ret_Type;
		[ProtoMember(1, IsRequired = true)]
		public int Ret_Type{
			get{return this._Ret_Type;}
			set { this._Ret_Type = value; this.Ret_TypeHasVal = true; }
		}
		public bool Ret_TypeSpecified
		{
			get { var param = this.Ret_Type; return this.Ret_TypeHasVal; }
		}

		bool Ret_TypeHasVal = false;
	}

	/// <summary>
	/// Has no members, so an instance serializes to zero bytes. Its meaning rests entirely on its
	/// message id.
	/// </summary>
	[Message((ushort)1030)]
	[ProtoContract]
	public class GC_RequestDivorce_Ask
	{
	}

	/// <summary>
	/// Carries a single required Ret_Type code at tag 1.
	/// </summary>
	[Message((ushort)1031)]
	[ProtoContract]
	public class CG_RequestDivorce_Ret
	{
		public int _Ret_Type;
		[ProtoMember(1, IsRequired = true)]
		public int Ret_Type{
			get{return this._Ret_Type;}
			set { this._Ret_Type = value; this.Ret_TypeHasVal = true; }
		}
		public bool Ret_TypeSpecified
		{
			get { var param = this.Ret_Type; return this.Ret_TypeHasVal; }
		}

		bool Ret_TypeHasVal = false;
	}

	/// <summary>
	/// Carries a single required TimeId. This class does not define the range of valid TimeId
	/// values.
	/// </summary>
	[Message((ushort)1032)]
	[ProtoContract]
	public class CG_OrderWedding_Ask
	{
		public int _TimeId;
		[ProtoMember(1, IsRequired = true)]
		public int TimeId{
			get{return this._TimeId;}
			set { this._TimeId = value; this.TimeIdHasVal = true; }
		}
		public bool TimeIdSpecified
		{
			get { var param = this.TimeId; return this.TimeIdHasVal; }
		}

		bool TimeIdHasVal = false;
	}

	/// <summary>
	/// Returns a result code together with a HunLiId. Both are required and are written as tags 1
	/// and 2.
	/// </summary>
	[Message((ushort)1033)]
	[ProtoContract]
	public class GC_OrderWedding_Ret
	{
		public int _Ret_Type;
		public int _HunLiId;
		[ProtoMember(1, IsRequired = true)]
		public int Ret_Type{
			get{return this._Ret_Type;}
			set { this._Ret_Type = value; this.Ret_TypeHasVal = true; }
		}
		public bool Ret_TypeSpecified
		{
			get { var param = this.Ret_Type; return this.Ret_TypeHasVal; }
		}
		[ProtoMember(2, IsRequired = true)]
		public int HunLiId{
			get{return this._HunLiId;}
			set { this._HunLiId = value; this.HunLiIdHasVal = true; }
		}
		public bool HunLiIdSpecified
		{
			get { var param = this.HunLiId; return this.HunLiIdHasVal; }
		}

		/// <summary>
		/// Both flags for this reply are declared together here, after the two properties.
		/// </summary>
		bool Ret_TypeHasVal = false;
		bool HunLiIdHasVal = false;
	}

	/// <summary>
	/// Carries the HunLiId of the wedding being applied to.
	/// </summary>
	[Message((ushort)1034)]
	[ProtoContract]
	public class CG_ApplyJoinHunLi_Ask
	{
		public int _HunLiId;
		[ProtoMember(1, IsRequired = true)]
		public int HunLiId{
			get{return this._HunLiId;}
			set { this._HunLiId = value; this.HunLiIdHasVal = true; }
		}
		public bool HunLiIdSpecified
		{
			get { var param = this.HunLiId; return this.HunLiIdHasVal; }
		}

		bool HunLiIdHasVal = false;
	}

	/// <summary>
	/// Reply holding one required integer result code.
	/// </summary>
	[Message((ushort)1035)]
	[ProtoContract]
	public class GC_ApplyJoinHunLi_Ret
	{
		public int _Ret_Type;
		[ProtoMember(1, IsRequired = true)]
		public int Ret_Type{
			get{return this._Ret_Type;}
			set { this._Ret_Type = value; this.Ret_TypeHasVal = true; }
		}
		public bool Ret_TypeSpecified
		{
			get { var param = this.Ret_Type; return this.Ret_TypeHasVal; }
		}

		bool Ret_TypeHasVal = false;
	}

	/// <summary>
	/// Names the invited player by both guid (tag 1) and name (tag 2). Both are required.
	/// </summary>
	[Message((ushort)1036)]
	[ProtoContract]
	public class CG_InviteGuest_Ask
	{
		public long _PlayerGuid;
		public string _PlayerName;
		[ProtoMember(1, IsRequired = true)]
		public long PlayerGuid{
			get{return this._PlayerGuid;}
			set { this._PlayerGuid = value; this.PlayerGuidHasVal = true; }
		}
		public bool PlayerGuidSpecified
		{
			get { var param = this.PlayerGuid; return this.PlayerGuidHasVal; }
		}
		[ProtoMember(2, IsRequired = true)]
		public string PlayerName{
			get{return this._PlayerName;}
			set { this._PlayerName = value; this.PlayerNameHasVal = true; }
		}
		public bool PlayerNameSpecified
		{
			// Returns false for a null name, so an invitation that carries only a guid shows
			// PlayerNameSpecified as false.
			get { return this.PlayerName != null && this.PlayerNameHasVal; }
		}

		bool PlayerGuidHasVal = false;
		bool PlayerNameHasVal = false;
	}

	/// <summary>
	/// Reply holding one required integer result code.
	/// </summary>
	[Message((ushort)1037)]
	[ProtoContract]
	public class GC_InviteGuest_Ret
	{
		public int _Ret_Type;
		[ProtoMember(1, IsRequired = true)]
		public int Ret_Type{
			get{return this._Ret_Type;}
			set { this._Ret_Type = value; this.Ret_TypeHasVal = true; }
		}
		public bool Ret_TypeSpecified
		{
			get { var param = this.Ret_Type; return this.Ret_TypeHasVal; }
		}

		bool Ret_TypeHasVal = false;
	}

	/// <summary>
	/// Has no members and serializes to zero bytes, so only its message id carries meaning.
	/// </summary>
	[Message((ushort)1038)]
	[ProtoContract]
	public class CG_AddWeddingMaxNum_Ask
	{
	}

	/// <summary>
	/// Reply holding one required integer result code.
	/// </summary>
	[Message((ushort)1039)]
	[ProtoContract]
	public class GC_AddWeddingMaxNum_Ret
	{
		public int _Ret_Type;
		[ProtoMember(1, IsRequired = true)]
		public int Ret_Type{
			get{return this._Ret_Type;}
			set { this._Ret_Type = value; this.Ret_TypeHasVal = true; }
		}
		public bool Ret_TypeSpecified
		{
			get { var param = this.Ret_Type; return this.Ret_TypeHasVal; }
		}

		bool Ret_TypeHasVal = false;
	}

	/// <summary>
	/// Has no members, so its message id alone identifies the request.
	/// </summary>
	[Message((ushort)1040)]
	[ProtoContract]
	public class CG_ForceDivorce_Ask
	{
	}

	/// <summary>
	/// Has no members, so its message id alone identifies the request.
	/// </summary>
	[Message((ushort)1041)]
	[ProtoContract]
	public class CG_UpdateYuYueList_Ask
	{
	}

	/// <summary>
	/// Holds only a list of SMDMarryInfo, at tag 2. Tag 1 is unused. The receiver matches on the
	/// tag number, so the 2 must stay in step with the other side. An empty list sends no entries.
	/// </summary>
	[Message((ushort)1042)]
	[ProtoContract]
	public class GC_UpdateYuYueList_Ret
	{
		[ProtoMember(2, TypeName = "Shark.SMDMarryInfo")]
		public List<SMDMarryInfo> vInfo = new List<SMDMarryInfo>();
	}

	/// <summary>
	/// Describes one wedding with two SMDMarryPlayerInfo entries, a HunLiId and a MaxNum, all
	/// required, as tags 1 to 4.
	/// </summary>
	[Message((ushort)1043)]
	[ProtoContract]
	public class GC_HunLiInfo
	{
		public SMDMarryPlayerInfo _XinRen_1;
		public SMDMarryPlayerInfo _XinRen_2;
		public int _HunLiId;
		public int _MaxNum;
		[ProtoMember(1, IsRequired = true)]
		public SMDMarryPlayerInfo XinRen_1{
			get{return this._XinRen_1;}
			set { this._XinRen_1 = value; this.XinRen_1HasVal = true; }
		}
		public bool XinRen_1Specified
		{
			// Returns false when XinRen_1 is null, even though the member is marked required.
			get { return this.XinRen_1 != null && this.XinRen_1HasVal; }
		}

		bool XinRen_1HasVal = false;
		[ProtoMember(2, IsRequired = true)]
		public SMDMarryPlayerInfo XinRen_2{
			get{return this._XinRen_2;}
			set { this._XinRen_2 = value; this.XinRen_2HasVal = true; }
		}
		public bool XinRen_2Specified
		{
			// Same rule for XinRen_2: it must be non-null and set through the property to count as
			// present.
			get { return this.XinRen_2 != null && this.XinRen_2HasVal; }
		}

		bool XinRen_2HasVal = false;
		[ProtoMember(3, IsRequired = true)]
		public int HunLiId{
			get{return this._HunLiId;}
			set { this._HunLiId = value; this.HunLiIdHasVal = true; }
		}
		public bool HunLiIdSpecified
		{
			get { var param = this.HunLiId; return this.HunLiIdHasVal; }
		}

		bool HunLiIdHasVal = false;
		[ProtoMember(4, IsRequired = true)]
		public int MaxNum{
			get{return this._MaxNum;}
			set { this._MaxNum = value; this.MaxNumHasVal = true; }
		}
		public bool MaxNumSpecified
		{
			get { var param = this.MaxNum; return this.MaxNumHasVal; }
		}

		bool MaxNumHasVal = false;
	}

	/// <summary>
	/// Has no members, so its message id alone identifies the request.
	/// </summary>
	[Message((ushort)1044)]
	[ProtoContract]
	public class CG_OpenYaoQingBinKePanel_Ask
	{
	}

	/// <summary>
	/// The only member uses tag 3, not 1. Peers must read it from tag 3, and renumbering it would
	/// make existing senders' values unreadable.
	/// </summary>
	[Message((ushort)1045)]
	[ProtoContract]
	public class GC_OpenYaoQingBinKePanel_Ret
	{
		public int _Ret_Type;
		[ProtoMember(3, IsRequired = true)]
		public int Ret_Type{
			get{return this._Ret_Type;}
			set { this._Ret_Type = value; this.Ret_TypeHasVal = true; }
		}
		public bool Ret_TypeSpecified
		{
			get { var param = this.Ret_Type; return this.Ret_TypeHasVal; }
		}

		bool Ret_TypeHasVal = false;
	}

	/// <summary>
	/// Tags interleave scalars and lists: HunLiId is tag 1, ApplyList tag 2, MaxNum tag 3,
	/// BinKeList tag 4. Declaration order differs from that, and the tag numbers, not the field
	/// order, identify each member.
	/// </summary>
	[Message((ushort)1046)]
	[ProtoContract]
	public class GC_InitMyHunLiId
	{
		public int _HunLiId;
		/// <summary>
		/// Starts empty, so a wedding with no applicants sends no tag-2 entries and the receiver
		/// still gets a usable list.
		/// </summary>
		[ProtoMember(2, TypeName = "Shark.SMDMarryPlayerInfo")]
		public List<SMDMarryPlayerInfo> ApplyList = new List<SMDMarryPlayerInfo>();
		public int _MaxNum;
		[ProtoMember(4, TypeName = "Shark.SMDMarryPlayerInfo")]
		public List<SMDMarryPlayerInfo> BinKeList = new List<SMDMarryPlayerInfo>();
		[ProtoMember(1, IsRequired = true)]
		public int HunLiId{
			get{return this._HunLiId;}
			set { this._HunLiId = value; this.HunLiIdHasVal = true; }
		}
		public bool HunLiIdSpecified
		{
			get { var param = this.HunLiId; return this.HunLiIdHasVal; }
		}

		bool HunLiIdHasVal = false;
		[ProtoMember(3, IsRequired = true)]
		public int MaxNum{
			get{return this._MaxNum;}
			set { this._MaxNum = value; this.MaxNumHasVal = true; }
		}
		public bool MaxNumSpecified
		{
			get { var param = this.MaxNum; return this.MaxNumHasVal; }
		}

		bool MaxNumHasVal = false;
	}

	/// <summary>
	/// Carries the HunLiId of the wedding whose scene is requested.
	/// </summary>
	[Message((ushort)1047)]
	[ProtoContract]
	public class CG_ChangeMarryScene_Ask
	{
		public int _HunLiId;
		[ProtoMember(1, IsRequired = true)]
		public int HunLiId{
			get{return this._HunLiId;}
			set { this._HunLiId = value; this.HunLiIdHasVal = true; }
		}
		public bool HunLiIdSpecified
		{
			get { var param = this.HunLiId; return this.HunLiIdHasVal; }
		}

		bool HunLiIdHasVal = false;
	}

	/// <summary>
	/// Reply holding one required integer result code.
	/// </summary>
	[Message((ushort)1048)]
	[ProtoContract]
	public class GC_ChangeMarryScene_Ret
	{
		public int _Ret_Type;
		[ProtoMember(1, IsRequired = true)]
		public int Ret_Type{
			get{return this._Ret_Type;}
			set { this._Ret_Type = value; this.Ret_TypeHasVal = true; }
		}
		public bool Ret_TypeSpecified
		{
			get { var param = this.Ret_Type; return this.Ret_TypeHasVal; }
		}

		bool Ret_TypeHasVal = false;
	}
}
