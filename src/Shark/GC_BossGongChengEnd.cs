/*
 * Bundles two repeated int lists with a required MyRank, a required long Damage and an optional
 * IsTimeOut flag. The lists start empty and are never null after construction. Each scalar
 * property's setter raises a private flag that its Specified property reports.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1123)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_BossGongChengEnd
	{
		/// <summary>
		/// ItemId and ItemCount are separate lists, and nothing here keeps their lengths equal.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, TypeName="Shark.int")]
		public List<int> ItemId = new List<int>();
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, TypeName="Shark.int")]
		public List<int> ItemCount = new List<int>();
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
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
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public long Damage
		{
			get { return _Damage; }
			set{ _Damage = value; DamageHasVal = true;}
		}
		public bool DamageSpecified
		{
			get { return Damage != null && DamageHasVal; }
		}
		private bool DamageHasVal = false;
		public long _Damage;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public bool IsTimeOut
		{
			get { return _IsTimeOut; }
			set{ _IsTimeOut = value; IsTimeOutHasVal = true;}
		}
		public bool IsTimeOutSpecified
		{
			get { return IsTimeOut != null && IsTimeOutHasVal; }
		}
		/// <summary>
		/// False on a new instance, so IsTimeOutSpecified reports false until the setter runs, even
		/// though the stored value is false either way.
		/// </summary>
		private bool IsTimeOutHasVal = false;
		public bool _IsTimeOut;
	}
}
