/*
 * Defines a protobuf-net message describing one guild entry: its 64-bit GuildGuid, a repeated list
 * of item ids, WinCount and ServerLevel integers, and two nested messages, a leader avatar and
 * QQData. Scalar and nested members follow the set-flag pattern. The nested members also report
 * unspecified when they are null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [global::MessageAttribute((ushort)1934)]
	[global::ProtoBuf.ProtoContract()]
	public  class SMDGuildBattleChampion 
	{
           public long _GuildGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long GuildGuid
		{
			get { return _GuildGuid; }
			set { _GuildGuid = value; GuildGuidHasVal=true;}
		}
		public bool GuildGuidSpecified { get { var x =GuildGuid; return GuildGuidHasVal ;} }
		 private bool GuildGuidHasVal;
        /// <summary>
        /// Tags run 1, 11, 9, 10, 12, 13 in declaration order; the wire format matches members by
        /// tag, so declaration order does not matter, and tags 2 to 8 are not used by this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, TypeName = "Shark.int")]
		public  global::System.Collections.Generic.List<int> ItemIdList = new global::System.Collections.Generic.List<int>();

           public int _WinCount;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true)]
		public int WinCount
		{
			get { return _WinCount; }
			set { _WinCount = value; WinCountHasVal=true;}
		}
		public bool WinCountSpecified { get { var x =WinCount; return WinCountHasVal ;} }
		 private bool WinCountHasVal;
           public int _ServerLevel;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true)]
		public int ServerLevel
		{
			get { return _ServerLevel; }
			set { _ServerLevel = value; ServerLevelHasVal=true;}
		}
		public bool ServerLevelSpecified { get { var x =ServerLevel; return ServerLevelHasVal ;} }
		 private bool ServerLevelHasVal;
           public SMDKingAvatarData _LeaderAvatarData;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true)]
		public SMDKingAvatarData LeaderAvatarData
		{
			get { return _LeaderAvatarData; }
			set { _LeaderAvatarData = value; LeaderAvatarDataHasVal=true;}
		}
		/// <summary>
		/// Assigning null still raises the flag, yet this returns false, because both the non-null
		/// check and the flag must hold.
		/// </summary>
		public bool LeaderAvatarDataSpecified { get { var x =LeaderAvatarData; return x!=null && LeaderAvatarDataHasVal ;} }
		 private bool LeaderAvatarDataHasVal;
           public SMDQQGameData _QQData;
		/// <summary>
		/// Tag 13 is the only member of this class marked not required.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, IsRequired = false)]
		public SMDQQGameData QQData
		{
			get { return _QQData; }
			set { _QQData = value; QQDataHasVal=true;}
		}
		public bool QQDataSpecified { get { var x =QQData; return x!=null && QQDataHasVal ;} }
		 private bool QQDataHasVal;
	}
}
