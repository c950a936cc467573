/*
 * Describes one avatar with an int Id, a long ExpireTime, a list of SMDAvatarPartUnit entries, a
 * LevelUpId and two level counters, under protobuf-net tags 1 to 6. SMDAvatarData holds a list of
 * these, and each unit nests its parts, which in turn nest their colors. Setters flag assignment
 * for the Specified properties.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)1928)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDAvatarUnit
	{
		public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set 
			{ 
				 _Id = value;
				 IdHasVal = true;
			}
		}
		public bool IdSpecified
		 {
			 get { var tmp = Id; return IdHasVal; }
		 }

		/// <summary>
		/// A long, unlike the int members. Its unit of time is not set here, and nothing here
		/// compares it with a clock.
		/// </summary>
		public long _ExpireTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long ExpireTime
		{
			get { return _ExpireTime; }
			set 
			{ 
				 _ExpireTime = value;
				 ExpireTimeHasVal = true;
			}
		}
		public bool ExpireTimeSpecified
		 {
			 get { var tmp = ExpireTime; return ExpireTimeHasVal; }
		 }

		/// <summary>
		/// Starts empty and may hold any number of parts, duplicates included; there is no lookup
		/// by PartId.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDAvatarPartUnit")]
		public List<global::Shark.SMDAvatarPartUnit> AvatarPartUnit = new List<global::Shark.SMDAvatarPartUnit>();
		public int _LevelUpId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int LevelUpId
		{
			get { return _LevelUpId; }
			set 
			{ 
				 _LevelUpId = value;
				 LevelUpIdHasVal = true;
			}
		}
		public bool LevelUpIdSpecified
		 {
			 get { var tmp = LevelUpId; return LevelUpIdHasVal; }
		 }

		public int _SmallLevel;
		/// <summary>
		/// SmallLevel and SmallTotalLevel are the only members in this class with IsRequired =
		/// false, and no check ties SmallLevel to SmallTotalLevel.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int SmallLevel
		{
			get { return _SmallLevel; }
			set 
			{ 
				 _SmallLevel = value;
				 SmallLevelHasVal = true;
			}
		}
		public bool SmallLevelSpecified
		 {
			 get { var tmp = SmallLevel; return SmallLevelHasVal; }
		 }

		public int _SmallTotalLevel;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public int SmallTotalLevel
		{
			get { return _SmallTotalLevel; }
			set 
			{ 
				 _SmallTotalLevel = value;
				 SmallTotalLevelHasVal = true;
			}
		}
		public bool SmallTotalLevelSpecified
		 {
			 get { var tmp = SmallTotalLevel; return SmallTotalLevelHasVal; }
		 }

		private bool IdHasVal = false;
		private bool ExpireTimeHasVal = false;
		private bool LevelUpIdHasVal = false;
		private bool SmallLevelHasVal = false;
		private bool SmallTotalLevelHasVal = false;
	}
}
