/*
 * Describes a record with MountId, SceneId, a long StartTime and Duration, and lists of
 * PetTreasureSceneData and PetTreasureRewardData, under protobuf-net tags 1 to 6. Scalar setters
 * record assignment in flags read by the Specified properties. The two lists start empty and carry
 * no flags.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)1914)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDPetTreasureData
	{
		public int _MountId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int MountId
		{
			get { return _MountId; }
			set 
			{ 
				 _MountId = value;
				 MountIdHasVal = true;
			}
		}
		public bool MountIdSpecified
		 {
			 get { var tmp = MountId; return MountIdHasVal; }
		 }

		/// <summary>
		/// This top-level SceneId is stored apart from the SceneId in each SceneList entry; nothing
		/// checks that it appears among them.
		/// </summary>
		public int _SceneId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int SceneId
		{
			get { return _SceneId; }
			set 
			{ 
				 _SceneId = value;
				 SceneIdHasVal = true;
			}
		}
		public bool SceneIdSpecified
		 {
			 get { var tmp = SceneId; return SceneIdHasVal; }
		 }

		public long _StartTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public long StartTime
		{
			get { return _StartTime; }
			set 
			{ 
				 _StartTime = value;
				 StartTimeHasVal = true;
			}
		}
		public bool StartTimeSpecified
		 {
			 get { var tmp = StartTime; return StartTimeHasVal; }
		 }

		/// <summary>
		/// Duration is kept apart from StartTime, and no end time is derived from the two here.
		/// </summary>
		public long _Duration;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public long Duration
		{
			get { return _Duration; }
			set 
			{ 
				 _Duration = value;
				 DurationHasVal = true;
			}
		}
		public bool DurationSpecified
		 {
			 get { var tmp = Duration; return DurationHasVal; }
		 }

		private bool MountIdHasVal = false;
		private bool SceneIdHasVal = false;
		private bool StartTimeHasVal = false;
		private bool DurationHasVal = false;
		/// <summary>
		/// Declared after the flags but tagged 5 and 6. Tags fix the wire layout, so keep them
		/// unchanged when reordering members.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, TypeName = "Shark.PetTreasureSceneData")]
		public List<global::Shark.PetTreasureSceneData> SceneList = new List<global::Shark.PetTreasureSceneData>();
		[global::ProtoBuf.ProtoMember(6, TypeName = "Shark.PetTreasureRewardData")]
		public List<global::Shark.PetTreasureRewardData> RewardList = new List<global::Shark.PetTreasureRewardData>();
	}
}
