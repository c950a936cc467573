/*
 * Defines a protobuf-net message describing one unit by an integer Id and a 64-bit ExpireTime,
 * both required. It also carries three optional integers: LevelUpId, SmallLevel and
 * SmallTotalLevel. Each member records through its setter whether it was assigned, and the
 * matching Specified property reports that to the serializer.
 */
using ProtoBuf;

namespace Shark
{
    [global::MessageAttribute((ushort)1936)]
	[global::ProtoBuf.ProtoContract()]
	public  class SMDWingUnit 
	{
           public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set { _Id = value; IdHasVal=true;}
		}
		public bool IdSpecified { get { var x =Id; return IdHasVal ;} }
		 private bool IdHasVal;
           public long _ExpireTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long ExpireTime
		{
			get { return _ExpireTime; }
			set { _ExpireTime = value; ExpireTimeHasVal=true;}
		}
		public bool ExpireTimeSpecified { get { var x =ExpireTime; return ExpireTimeHasVal ;} }
		 private bool ExpireTimeHasVal;
           public int _LevelUpId;
		/// <summary>
		/// LevelUpId and the two level fields after it are marked not required; an instance that
		/// never sets them reports them unspecified, and their values read as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int LevelUpId
		{
			get { return _LevelUpId; }
			set { _LevelUpId = value; LevelUpIdHasVal=true;}
		}
		public bool LevelUpIdSpecified { get { var x =LevelUpId; return LevelUpIdHasVal ;} }
		 private bool LevelUpIdHasVal;
           public int _SmallLevel;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int SmallLevel
		{
			get { return _SmallLevel; }
			set { _SmallLevel = value; SmallLevelHasVal=true;}
		}
		public bool SmallLevelSpecified { get { var x =SmallLevel; return SmallLevelHasVal ;} }
		 private bool SmallLevelHasVal;
           public int _SmallTotalLevel;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int SmallTotalLevel
		{
			get { return _SmallTotalLevel; }
			set { _SmallTotalLevel = value; SmallTotalLevelHasVal=true;}
		}
		public bool SmallTotalLevelSpecified { get { var x =SmallTotalLevel; return SmallTotalLevelHasVal ;} }
		 private bool SmallTotalLevelHasVal;
	}
}
