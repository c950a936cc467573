/*
 * Reply message with seven required protobuf fields at tags 1 to 7. Each field has a private flag
 * that its property setter raises and a matching Specified property reports. Six fields are int,
 * and PMAttack alone is long. A new instance reports every field unspecified until its setter
 * runs, and every value starts at zero.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute((ushort)306)]
	[global::ProtoBuf.ProtoContract]
	public  class GC_GetNewBaseAttr_Ret 
	{

		public int _BaseMaxHp;
		/// <summary>
		/// Tags 1 to 7 identify the fields on the wire; renumbering one breaks decoding for any
		/// peer that still uses the old number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int BaseMaxHp
		{
			get { return _BaseMaxHp; }
			set 
			{
				this._BaseMaxHp = value;
				BaseMaxHpHasVal = true;
			}
		}
		/// <summary>
		/// Setting BaseMaxHp = 0 still returns true, because only the flag is checked, not the
		/// value.
		/// </summary>
		public bool BaseMaxHpSpecified{
			get { var t =BaseMaxHp; return BaseMaxHpHasVal; }
		}

		private bool BaseMaxHpHasVal = false;
		public int _BasePMDefence;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int BasePMDefence
		{
			get { return _BasePMDefence; }
			set 
			{
				this._BasePMDefence = value;
				BasePMDefenceHasVal = true;
			}
		}
		public bool BasePMDefenceSpecified{
			get { var t =BasePMDefence; return BasePMDefenceHasVal; }
		}

		private bool BasePMDefenceHasVal = false;
		/// <summary>
		/// The only long field here; the others are int, so this is the one field whose values can
		/// exceed the int range.
		/// </summary>
		public long _PMAttack;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public long PMAttack
		{
			get { return _PMAttack; }
			set 
			{
				this._PMAttack = value;
				PMAttackHasVal = true;
			}
		}
		public bool PMAttackSpecified{
			get { var t =PMAttack; return PMAttackHasVal; }
		}

		private bool PMAttackHasVal = false;
		public int _BaseMiss;
		/// <summary>
		/// Writing _BaseMiss or any other backing field directly changes the value but leaves its
		/// Specified property false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int BaseMiss
		{
			get { return _BaseMiss; }
			set 
			{
				this._BaseMiss = value;
				BaseMissHasVal = true;
			}
		}
		public bool BaseMissSpecified{
			get { var t =BaseMiss; return BaseMissHasVal; }
		}

		private bool BaseMissHasVal = false;
		public int _BaseHit;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int BaseHit
		{
			get { return _BaseHit; }
			set 
			{
				this._BaseHit = value;
				BaseHitHasVal = true;
			}
		}
		public bool BaseHitSpecified{
			get { var t =BaseHit; return BaseHitHasVal; }
		}

		private bool BaseHitHasVal = false;
		public int _ElemAttack;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int ElemAttack
		{
			get { return _ElemAttack; }
			set 
			{
				this._ElemAttack = value;
				ElemAttackHasVal = true;
			}
		}
		public bool ElemAttackSpecified{
			get { var t =ElemAttack; return ElemAttackHasVal; }
		}

		private bool ElemAttackHasVal = false;
		public int _ElemDefence;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int ElemDefence
		{
			get { return _ElemDefence; }
			set 
			{
				this._ElemDefence = value;
				ElemDefenceHasVal = true;
			}
		}
		public bool ElemDefenceSpecified{
			get { var t =ElemDefence; return ElemDefenceHasVal; }
		}

		private bool ElemDefenceHasVal = false;
	}
}
