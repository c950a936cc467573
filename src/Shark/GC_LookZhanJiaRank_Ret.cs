/*
 * Reply numbered 1486 carrying a list of SMDZhanJiaPlayerData entries plus a required player guid,
 * rank id and world string.
 */
using ProtoBuf;
using System.Collections.Generic;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1486)]
[global::ProtoBuf.ProtoContract()]
public class GC_LookZhanJiaRank_Ret
	{
		public   long _PlayerGuid;
		/// <summary>
		/// Field numbers do not follow declaration order: PlayerGuid is field 2 while the list
		/// declared after it is field 1, so the tags, not the positions, fix the wire layout.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long PlayerGuid
		{
			get { return _PlayerGuid; }
			set { _PlayerGuid = value; PlayerGuidHasVal = true;}
		}
		public bool PlayerGuidSpecified { get { bool _x = PlayerGuid != null; return _x && PlayerGuidHasVal; } }
		private   bool PlayerGuidHasVal = false;
		/// <summary>
		/// The list is created empty with the object and has no flag or Specified property; entries
		/// are added to it in place.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDZhanJiaPlayerData")]
		public   System.Collections.Generic.List<SMDZhanJiaPlayerData> PlayerList = new System.Collections.Generic.List<SMDZhanJiaPlayerData>();
		public   int _PlayerRankId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int PlayerRankId
		{
			get { return _PlayerRankId; }
			set { _PlayerRankId = value; PlayerRankIdHasVal = true;}
		}
		public bool PlayerRankIdSpecified { get { bool _x = PlayerRankId != null; return _x && PlayerRankIdHasVal; } }
		private   bool PlayerRankIdHasVal = false;
		public   string _World;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public string World
		{
			get { return _World; }
			set { _World = value; WorldHasVal = true;}
		}
		public bool WorldSpecified { get { bool _x = World != null; return _x && WorldHasVal; } }
		private   bool WorldHasVal = false;
}
}
