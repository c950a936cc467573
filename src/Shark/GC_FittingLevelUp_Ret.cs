using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// Registered in ProtoNetSerialize.Init; no schema for it ships with the code, so the fields are
	/// the ones its callers read or set, numbered in that order.
	/// </summary>
	[ProtoContract]
	public class GC_FittingLevelUp_Ret
	{
		public int _AvatarId;
		private bool AvatarIdHasVal = false;
		[ProtoMember(1, IsRequired = false)]
		public int AvatarId
		{
			get { return _AvatarId; }
			set { _AvatarId = value; AvatarIdHasVal = true; }
		}
		public bool AvatarIdSpecified
		{
			get { return AvatarIdHasVal; }
		}

		public int _LevelID;
		private bool LevelIDHasVal = false;
		[ProtoMember(2, IsRequired = false)]
		public int LevelID
		{
			get { return _LevelID; }
			set { _LevelID = value; LevelIDHasVal = true; }
		}
		public bool LevelIDSpecified
		{
			get { return LevelIDHasVal; }
		}

		public int _SmallLevel;
		private bool SmallLevelHasVal = false;
		[ProtoMember(3, IsRequired = false)]
		public int SmallLevel
		{
			get { return _SmallLevel; }
			set { _SmallLevel = value; SmallLevelHasVal = true; }
		}
		public bool SmallLevelSpecified
		{
			get { return SmallLevelHasVal; }
		}

		public int _SmallTotalLevel;
		private bool SmallTotalLevelHasVal = false;
		[ProtoMember(4, IsRequired = false)]
		public int SmallTotalLevel
		{
			get { return _SmallTotalLevel; }
			set { _SmallTotalLevel = value; SmallTotalLevelHasVal = true; }
		}
		public bool SmallTotalLevelSpecified
		{
			get { return SmallTotalLevelHasVal; }
		}
	}
}
