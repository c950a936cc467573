/*
 * Holds one arena match target's display details as seven optional protobuf-net fields. Each
 * property setter stores the value and raises a private flag, and the matching Specified property
 * exposes that flag. protobuf-net reads such Specified members to decide whether to write a field,
 * so only fields that were set go out. A plain read cannot tell an unsent field from a sent
 * default; check Specified.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// Registered in ProtoNetSerialize.Init; no schema for it ships with the code, so the fields are
	/// the ones its callers read or set, numbered in that order.
	/// </summary>
	[ProtoContract]
	public class GC_ArenaMatchTarget
	{
		/// <summary>
		/// Public backing field: assigning it directly bypasses the setter, so the value still
		/// counts as unset.
		/// </summary>
		public string _TargetName;
		/// <summary>
		/// Starts false and nothing here clears it; once set, even to 0 or null, the field counts
		/// as present.
		/// </summary>
		private bool TargetNameHasVal = false;
		/// <summary>
		/// Tag numbers 1 to 7 identify the fields on the wire and must match the peer's;
		/// renumbering breaks decoding.
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public string TargetName
		{
			get { return _TargetName; }
			set { _TargetName = value; TargetNameHasVal = true; }
		}
		public bool TargetNameSpecified
		{
			get { return TargetNameHasVal; }
		}

		public int _TargetProfession;
		private bool TargetProfessionHasVal = false;
		[ProtoMember(2, IsRequired = false)]
		public int TargetProfession
		{
			get { return _TargetProfession; }
			set { _TargetProfession = value; TargetProfessionHasVal = true; }
		}
		public bool TargetProfessionSpecified
		{
			get { return TargetProfessionHasVal; }
		}

		public long _TargetHp;
		private bool TargetHpHasVal = false;
		[ProtoMember(3, IsRequired = false)]
		public long TargetHp
		{
			get { return _TargetHp; }
			set { _TargetHp = value; TargetHpHasVal = true; }
		}
		public bool TargetHpSpecified
		{
			get { return TargetHpHasVal; }
		}

		public int _TargetLvl;
		private bool TargetLvlHasVal = false;
		[ProtoMember(4, IsRequired = false)]
		public int TargetLvl
		{
			get { return _TargetLvl; }
			set { _TargetLvl = value; TargetLvlHasVal = true; }
		}
		public bool TargetLvlSpecified
		{
			get { return TargetLvlHasVal; }
		}

		public long _TargetCombatPower;
		private bool TargetCombatPowerHasVal = false;
		[ProtoMember(5, IsRequired = false)]
		public long TargetCombatPower
		{
			get { return _TargetCombatPower; }
			set { _TargetCombatPower = value; TargetCombatPowerHasVal = true; }
		}
		public bool TargetCombatPowerSpecified
		{
			get { return TargetCombatPowerHasVal; }
		}

		public int _TargetHeadPeiShiId;
		private bool TargetHeadPeiShiIdHasVal = false;
		[ProtoMember(6, IsRequired = false)]
		public int TargetHeadPeiShiId
		{
			get { return _TargetHeadPeiShiId; }
			set { _TargetHeadPeiShiId = value; TargetHeadPeiShiIdHasVal = true; }
		}
		public bool TargetHeadPeiShiIdSpecified
		{
			get { return TargetHeadPeiShiIdHasVal; }
		}

		public int _TargetSex;
		private bool TargetSexHasVal = false;
		[ProtoMember(7, IsRequired = false)]
		public int TargetSex
		{
			get { return _TargetSex; }
			set { _TargetSex = value; TargetSexHasVal = true; }
		}
		public bool TargetSexSpecified
		{
			get { return TargetSexHasVal; }
		}
	}
}
