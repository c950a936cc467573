/*
 * Pairs an int SceneId with an int BossId as a protobuf-net contract under tags 1 and 2, and is
 * the element type of SMDPetTreasureData.SceneList. Setters flag assignment for the Specified
 * properties.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)1916)]
	[global::ProtoBuf.ProtoContract()]
	public class PetTreasureSceneData
	{
		public int _SceneId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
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

		public int _BossId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int BossId
		{
			get { return _BossId; }
			set 
			{ 
				 _BossId = value;
				 BossIdHasVal = true;
			}
		}
		public bool BossIdSpecified
		 {
			 get { var tmp = BossId; return BossIdHasVal; }
		 }

		private bool SceneIdHasVal = false;
		private bool BossIdHasVal = false;
	}
}
