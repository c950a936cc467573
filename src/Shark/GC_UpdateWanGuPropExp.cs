/*
 * Message numbered 1473 reporting a required current exp and level, an optional money cost and
 * quick flag, and a list of ints, CriticalCount, as field 3.
 */
using ProtoBuf;
using System.Collections.Generic;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1473)]
[global::ProtoBuf.ProtoContract()]
public class GC_UpdateWanGuPropExp
	{
		/// <summary>
		/// Field 1; writing _CurExp directly changes the value without making CurExpSpecified true.
		/// </summary>
		public   int _CurExp;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int CurExp
		{
			get { return _CurExp; }
			set { _CurExp = value; CurExpHasVal = true;}
		}
		public bool CurExpSpecified { get { bool _x = CurExp != null; return _x && CurExpHasVal; } }
		private   bool CurExpHasVal = false;
		public   int _Level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get { return _Level; }
			set { _Level = value; LevelHasVal = true;}
		}
		public bool LevelSpecified { get { bool _x = Level != null; return _x && LevelHasVal; } }
		private   bool LevelHasVal = false;
		/// <summary>
		/// Unlike the other members, this list has no setter or flag, so it is never null on a new
		/// instance and is filled by adding to it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.int")]
		public   System.Collections.Generic.List<int> CriticalCount = new System.Collections.Generic.List<int>();
		public   int _MoneyCost;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int MoneyCost
		{
			get { return _MoneyCost; }
			set { _MoneyCost = value; MoneyCostHasVal = true;}
		}
		/// <summary>
		/// Reads false whenever MoneyCost was never assigned, so the cost can be left unset, and
		/// true even for an assigned 0.
		/// </summary>
		public bool MoneyCostSpecified { get { bool _x = MoneyCost != null; return _x && MoneyCostHasVal; } }
		private   bool MoneyCostHasVal = false;
		public   bool _IsQuick;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public bool IsQuick
		{
			get { return _IsQuick; }
			set { _IsQuick = value; IsQuickHasVal = true;}
		}
		public bool IsQuickSpecified { get { bool _x = IsQuick != null; return _x && IsQuickHasVal; } }
		private   bool IsQuickHasVal = false;
}
}
