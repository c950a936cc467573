/*
 * Reply numbered 1483 with the same members and field numbers as the reply numbered 1486: a list
 * of SMDZhanJiaPlayerData as field 1, then a required player guid, rank id and world as fields 2
 * to 4.
 */
using ProtoBuf;
using System.Collections.Generic;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1483)]
[global::ProtoBuf.ProtoContract()]
public class LGC_LookZhanJiaRank_Ret
	{
		public   long _PlayerGuid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long PlayerGuid
		{
			get { return _PlayerGuid; }
			set { _PlayerGuid = value; PlayerGuidHasVal = true;}
		}
		public bool PlayerGuidSpecified { get { bool _x = PlayerGuid != null; return _x && PlayerGuidHasVal; } }
		private   bool PlayerGuidHasVal = false;
		/// <summary>
		/// Created empty with each instance, with no flag or setter; entries are added to the
		/// existing list.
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
		/// <summary>
		/// Setting PlayerRankId = 0 still makes this true, since for an int only the flag decides.
		/// </summary>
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
