/*
 * Holds six required numeric protobuf fields, numbered 1 to 6: one long (Hp) and five ints. Each
 * property setter stores its value and raises a private flag. The matching Specified property
 * returns that flag, because the null test on a value type always passes.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1125)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_GetGongChengBossInfo_Ret
	{
		/// <summary>
		/// SS_RefreshGongChengBossLevel also carries a Level as field 1, but it is a separate
		/// contract with its own message number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Level
		{
			get { return _Level; }
			set{ _Level = value; LevelHasVal = true;}
		}
		public bool LevelSpecified
		{
			get { return Level != null && LevelHasVal; }
		}
		private bool LevelHasVal = false;
		public int _Level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long Hp
		{
			get { return _Hp; }
			set{ _Hp = value; HpHasVal = true;}
		}
		public bool HpSpecified
		{
			get { return Hp != null && HpHasVal; }
		}
		private bool HpHasVal = false;
		/// <summary>
		/// Stored as a long, so values above 2147483647 fit here but would not fit in the int
		/// fields.
		/// </summary>
		public long _Hp;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Attack
		{
			get { return _Attack; }
			set{ _Attack = value; AttackHasVal = true;}
		}
		public bool AttackSpecified
		{
			get { return Attack != null && AttackHasVal; }
		}
		private bool AttackHasVal = false;
		public int _Attack;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int Defence
		{
			get { return _Defence; }
			set{ _Defence = value; DefenceHasVal = true;}
		}
		public bool DefenceSpecified
		{
			get { return Defence != null && DefenceHasVal; }
		}
		private bool DefenceHasVal = false;
		public int _Defence;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int Hit
		{
			get { return _Hit; }
			set{ _Hit = value; HitHasVal = true;}
		}
		public bool HitSpecified
		{
			get { return Hit != null && HitHasVal; }
		}
		private bool HitHasVal = false;
		public int _Hit;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int Miss
		{
			get { return _Miss; }
			set{ _Miss = value; MissHasVal = true;}
		}
		public bool MissSpecified
		{
			get { return Miss != null && MissHasVal; }
		}
		private bool MissHasVal = false;
		public int _Miss;
	}
}
