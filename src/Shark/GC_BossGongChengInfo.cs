/*
 * Groups boss counts, a ranking list, and damage and timing figures into ten optional protobuf
 * fields. Each scalar is a property over a public backing field plus a private flag. The setter
 * stores the value and raises the flag, and the Specified property returns that flag, so a reader
 * can tell a zero that was sent from a field that was never set. RankList is the only repeated
 * member, and it starts as an empty list.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1122)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_BossGongChengInfo
	{
		/// <summary>
		/// Field numbers 1 through 10 identify the members on the wire, so renumbering breaks
		/// compatibility with peers that still use the old numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int NormalBossCount
		{
			get { return _NormalBossCount; }
			set{ _NormalBossCount = value; NormalBossCountHasVal = true;}
		}
		public bool NormalBossCountSpecified
		{
			// NormalBossCount is an int, so the null comparison always holds and the result is
			// just NormalBossCountHasVal.
			get { return NormalBossCount != null && NormalBossCountHasVal; }
		}
		private bool NormalBossCountHasVal = false;
		/// <summary>
		/// Writing _NormalBossCount directly skips the setter: the value changes, but
		/// NormalBossCountSpecified stays false.
		/// </summary>
		public int _NormalBossCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int SmallBossCount
		{
			get { return _SmallBossCount; }
			set{ _SmallBossCount = value; SmallBossCountHasVal = true;}
		}
		public bool SmallBossCountSpecified
		{
			get { return SmallBossCount != null && SmallBossCountHasVal; }
		}
		private bool SmallBossCountHasVal = false;
		public int _SmallBossCount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int ImpactCount
		{
			get { return _ImpactCount; }
			set{ _ImpactCount = value; ImpactCountHasVal = true;}
		}
		public bool ImpactCountSpecified
		{
			get { return ImpactCount != null && ImpactCountHasVal; }
		}
		private bool ImpactCountHasVal = false;
		public int _ImpactCount;
		/// <summary>
		/// Initialized here, so it is an empty list rather than null when no entries arrive.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, TypeName="Shark.SMDRankUnit")]
		public List<SMDRankUnit> RankList = new List<SMDRankUnit>();
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int MyRank
		{
			get { return _MyRank; }
			set{ _MyRank = value; MyRankHasVal = true;}
		}
		public bool MyRankSpecified
		{
			get { return MyRank != null && MyRankHasVal; }
		}
		private bool MyRankHasVal = false;
		public int _MyRank;
		/// <summary>
		/// MyDamage, RedDamage and BlueDamage are longs, unlike the int counts and BossHp.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public long MyDamage
		{
			get { return _MyDamage; }
			set{ _MyDamage = value; MyDamageHasVal = true;}
		}
		public bool MyDamageSpecified
		{
			get { return MyDamage != null && MyDamageHasVal; }
		}
		private bool MyDamageHasVal = false;
		public long _MyDamage;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public int BossHp
		{
			get { return _BossHp; }
			set{ _BossHp = value; BossHpHasVal = true;}
		}
		public bool BossHpSpecified
		{
			get { return BossHp != null && BossHpHasVal; }
		}
		private bool BossHpHasVal = false;
		public int _BossHp;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false)]
		public long CountDownTime
		{
			get { return _CountDownTime; }
			set{ _CountDownTime = value; CountDownTimeHasVal = true;}
		}
		public bool CountDownTimeSpecified
		{
			get { return CountDownTime != null && CountDownTimeHasVal; }
		}
		private bool CountDownTimeHasVal = false;
		public long _CountDownTime;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false)]
		public long RedDamage
		{
			get { return _RedDamage; }
			set{ _RedDamage = value; RedDamageHasVal = true;}
		}
		public bool RedDamageSpecified
		{
			get { return RedDamage != null && RedDamageHasVal; }
		}
		private bool RedDamageHasVal = false;
		public long _RedDamage;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false)]
		public long BlueDamage
		{
			get { return _BlueDamage; }
			set{ _BlueDamage = value; BlueDamageHasVal = true;}
		}
		public bool BlueDamageSpecified
		{
			get { return BlueDamage != null && BlueDamageHasVal; }
		}
		private bool BlueDamageHasVal = false;
		public long _BlueDamage;
	}
}
