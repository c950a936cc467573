/*
 * Message describing a matched opponent: TargetGuid, TargerServerid, TargetServerName, TargetName,
 * TargetProfession, TargetHp, TargetPlatformName, TargetLvl, TargetCombatPower, TargetHeadPeiShiId
 * and TargetSex, plus the receiver's own MyGuid. All members are required except TargetCombatPower
 * and TargetHeadPeiShiId. Each setter stores into a public underscore field and raises a private
 * flag. Each Specified getter returns that flag to protobuf-net, and the four string members also
 * need a non-null value. Writing an underscore field directly skips its flag, so the member reads
 * as unset.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(888)]
	[ProtoContract()]
	public class LGC_LadderMatchComplete
	{
		/// <summary>
		/// Public backing fields; assign through the properties so the matching HasVal flags
		/// follow.
		/// </summary>
		public long _TargetGuid;
		public string _TargerServerid;
		public string _TargetServerName;
		public string _TargetName;
		public int _TargetProfession;
		public long _TargetHp;
		public string _TargetPlatformName;
		public long _MyGuid;
		public int _TargetLvl;
		
		public long _TargetCombatPower;
		public int _TargetHeadPeiShiId;
		public int _TargetSex;
		
		
		
		/// <summary>
		/// Tag numbers run from 1 to 12 in declaration order; changing one alters the wire format.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public long TargetGuid
		{
			get
			{
				return _TargetGuid;
			}
			set 
			{
				_TargetGuid = value;
				TargetGuidHasVal = true;
			}
		}
		public bool TargetGuidSpecified
		{
			get
			{
				var val = TargetGuid;
				return TargetGuidHasVal;		
			}
		}
		[ProtoMember(2, IsRequired = true)]
		public string TargerServerid
		{
			get
			{
				return _TargerServerid;
			}
			set 
			{
				_TargerServerid = value;
				TargerServeridHasVal = true;
			}
		}
		public bool TargerServeridSpecified
		{
			get
			{
				// A null TargerServerid counts as unspecified even though its flag is set.
				return TargerServerid != null && TargerServeridHasVal;		
			}
		}
		[ProtoMember(3, IsRequired = true)]
		public string TargetServerName
		{
			get
			{
				return _TargetServerName;
			}
			set 
			{
				_TargetServerName = value;
				TargetServerNameHasVal = true;
			}
		}
		public bool TargetServerNameSpecified
		{
			get
			{
				return TargetServerName != null && TargetServerNameHasVal;		
			}
		}
		[ProtoMember(4, IsRequired = true)]
		public string TargetName
		{
			get
			{
				return _TargetName;
			}
			set 
			{
				_TargetName = value;
				TargetNameHasVal = true;
			}
		}
		public bool TargetNameSpecified
		{
			get
			{
				return TargetName != null && TargetNameHasVal;		
			}
		}
		[ProtoMember(5, IsRequired = true)]
		public int TargetProfession
		{
			get
			{
				return _TargetProfession;
			}
			set 
			{
				_TargetProfession = value;
				TargetProfessionHasVal = true;
			}
		}
		public bool TargetProfessionSpecified
		{
			get
			{
				var val = TargetProfession;
				return TargetProfessionHasVal;		
			}
		}
		[ProtoMember(6, IsRequired = true)]
		public long TargetHp
		{
			get
			{
				return _TargetHp;
			}
			set 
			{
				_TargetHp = value;
				TargetHpHasVal = true;
			}
		}
		/// <summary>
		/// TargetHp = 0 still reports true; only a never-assigned hp reports false.
		/// </summary>
		public bool TargetHpSpecified
		{
			get
			{
				var val = TargetHp;
				return TargetHpHasVal;		
			}
		}
		[ProtoMember(7, IsRequired = true)]
		public string TargetPlatformName
		{
			get
			{
				return _TargetPlatformName;
			}
			set 
			{
				_TargetPlatformName = value;
				TargetPlatformNameHasVal = true;
			}
		}
		public bool TargetPlatformNameSpecified
		{
			get
			{
				// Same null rule as the other strings: null after assignment reports false.
				return TargetPlatformName != null && TargetPlatformNameHasVal;		
			}
		}
		[ProtoMember(8, IsRequired = true)]
		public long MyGuid
		{
			get
			{
				return _MyGuid;
			}
			set 
			{
				_MyGuid = value;
				MyGuidHasVal = true;
			}
		}
		public bool MyGuidSpecified
		{
			get
			{
				var val = MyGuid;
				return MyGuidHasVal;		
			}
		}
		[ProtoMember(9, IsRequired = true)]
		public int TargetLvl
		{
			get
			{
				return _TargetLvl;
			}
			set 
			{
				_TargetLvl = value;
				TargetLvlHasVal = true;
			}
		}
		public bool TargetLvlSpecified
		{
			get
			{
				var val = TargetLvl;
				return TargetLvlHasVal;		
			}
		}
		/// <summary>
		/// Optional: unassigned, TargetCombatPower reads 0 and TargetCombatPowerSpecified stays
		/// false.
		/// </summary>
		[ProtoMember(10, IsRequired = false)]
		public long TargetCombatPower
		{
			get
			{
				return _TargetCombatPower;
			}
			set 
			{
				_TargetCombatPower = value;
				TargetCombatPowerHasVal = true;
			}
		}
		public bool TargetCombatPowerSpecified
		{
			get
			{
				var val = TargetCombatPower;
				return TargetCombatPowerHasVal;		
			}
		}
		/// <summary>
		/// Optional like TargetCombatPower; TargetSex after it is required again.
		/// </summary>
		[ProtoMember(11, IsRequired = false)]
		public int TargetHeadPeiShiId
		{
			get
			{
				return _TargetHeadPeiShiId;
			}
			set 
			{
				_TargetHeadPeiShiId = value;
				TargetHeadPeiShiIdHasVal = true;
			}
		}
		public bool TargetHeadPeiShiIdSpecified
		{
			get
			{
				var val = TargetHeadPeiShiId;
				return TargetHeadPeiShiIdHasVal;		
			}
		}
		[ProtoMember(12, IsRequired = true)]
		public int TargetSex
		{
			get
			{
				return _TargetSex;
			}
			set 
			{
				_TargetSex = value;
				TargetSexHasVal = true;
			}
		}
		public bool TargetSexSpecified
		{
			get
			{
				var val = TargetSex;
				return TargetSexHasVal;		
			}
		}
		/// <summary>
		/// Twelve flags, one per member, all false on construction.
		/// </summary>
		private bool TargetGuidHasVal = false;
		private bool TargerServeridHasVal = false;
		private bool TargetServerNameHasVal = false;
		private bool TargetNameHasVal = false;
		private bool TargetProfessionHasVal = false;
		private bool TargetHpHasVal = false;
		private bool TargetPlatformNameHasVal = false;
		private bool MyGuidHasVal = false;
		private bool TargetLvlHasVal = false;
		private bool TargetCombatPowerHasVal = false;
		private bool TargetHeadPeiShiIdHasVal = false;
		private bool TargetSexHasVal = false;
	}
}
