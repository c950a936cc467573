/*
 * Protobuf message describing one avatar's identity, guild data and appearance: ids and names,
 * several integer fields, three nested SMDAvatarUnit messages and one SMDKneadFaceFinalData
 * message. All fifteen members, tags 1 to 15, are marked required. Each property stores into a
 * public underscore field and raises a private HasVal flag. The matching Specified property
 * returns that flag, and for the string and nested-message members it also requires a non-null
 * value. Instances are the element type of SMDKingData.KingAvatars.
 */
namespace Shark
{
	[global::MessageAttribute((ushort)1973)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDKingAvatarData
	{
		#region Val
		/// <summary>
		/// These are public backing fields; assigning them directly bypasses the HasVal flags,
		/// leaving Specified false even when a value is present.
		/// </summary>
		public long _Guid;
		public System.String _Name;
		public long _GuildId;
		public System.String _GuildName;
		public System.String _GuildDesc;
		public int _WingId;
		/// <summary>
		/// The three SMDAvatarUnit fields and KneadFaceFinalData start null and nothing here
		/// creates them, so a reader should check the Specified property or null before use.
		/// </summary>
		public global::Shark.SMDAvatarUnit _ClothAvatarUnit;
		public global::Shark.SMDAvatarUnit _WeaponAvatarUnit;
		public int _MenPai;
		public int _RealmLvl;
		public int _StartNum;
		public global::Shark.SMDKneadFaceFinalData _KneadFaceFinalData;
		public int _HairId;
		public int _Sex;
		public global::Shark.SMDAvatarUnit _HairAvatarUnit;
		#endregion
		

		#region Get/Set
		[global::ProtoBuf.ProtoMember((int)1, IsRequired = true)]
		public long Guid { get { return this._Guid; } set { this._Guid = value;GuidHasVal = true; } }
		bool GuidHasVal=false;
		public bool GuidSpecified { get { var t = this.Guid; return GuidHasVal; } }
		[global::ProtoBuf.ProtoMember((int)2, IsRequired = true)]
		public System.String Name { get { return this._Name; } set { this._Name = value;NameHasVal = true; } }
		bool NameHasVal=false;
		/// <summary>
		/// Example: Name = "a" makes this true, while a later Name = null keeps NameHasVal true but
		/// makes this false, because the null check fails.
		/// </summary>
		public bool NameSpecified { get { var t = this.Name; return t != null && NameHasVal; } }
		[global::ProtoBuf.ProtoMember((int)3, IsRequired = true)]
		public long GuildId { get { return this._GuildId; } set { this._GuildId = value;GuildIdHasVal = true; } }
		bool GuildIdHasVal=false;
		public bool GuildIdSpecified { get { var t = this.GuildId; return GuildIdHasVal; } }
		/// <summary>
		/// GuildName and GuildDesc are separate required strings; each must be assigned and
		/// non-null for its Specified property to return true.
		/// </summary>
		[global::ProtoBuf.ProtoMember((int)4, IsRequired = true)]
		public System.String GuildName { get { return this._GuildName; } set { this._GuildName = value;GuildNameHasVal = true; } }
		bool GuildNameHasVal=false;
		public bool GuildNameSpecified { get { var t = this.GuildName; return t != null && GuildNameHasVal; } }
		[global::ProtoBuf.ProtoMember((int)5, IsRequired = true)]
		public System.String GuildDesc { get { return this._GuildDesc; } set { this._GuildDesc = value;GuildDescHasVal = true; } }
		bool GuildDescHasVal=false;
		public bool GuildDescSpecified { get { var t = this.GuildDesc; return t != null && GuildDescHasVal; } }
		[global::ProtoBuf.ProtoMember((int)6, IsRequired = true)]
		public int WingId { get { return this._WingId; } set { this._WingId = value;WingIdHasVal = true; } }
		bool WingIdHasVal=false;
		public bool WingIdSpecified { get { var t = this.WingId; return WingIdHasVal; } }
		/// <summary>
		/// ClothAvatarUnit, WeaponAvatarUnit and HairAvatarUnit share the SMDAvatarUnit type but
		/// sit under distinct tags 7, 8 and 15.
		/// </summary>
		[global::ProtoBuf.ProtoMember((int)7, IsRequired = true)]
		public global::Shark.SMDAvatarUnit ClothAvatarUnit { get { return this._ClothAvatarUnit; } set { this._ClothAvatarUnit = value;ClothAvatarUnitHasVal = true; } }
		bool ClothAvatarUnitHasVal=false;
		public bool ClothAvatarUnitSpecified { get { var t = this.ClothAvatarUnit; return t != null && ClothAvatarUnitHasVal; } }
		[global::ProtoBuf.ProtoMember((int)8, IsRequired = true)]
		public global::Shark.SMDAvatarUnit WeaponAvatarUnit { get { return this._WeaponAvatarUnit; } set { this._WeaponAvatarUnit = value;WeaponAvatarUnitHasVal = true; } }
		bool WeaponAvatarUnitHasVal=false;
		public bool WeaponAvatarUnitSpecified { get { var t = this.WeaponAvatarUnit; return t != null && WeaponAvatarUnitHasVal; } }
		[global::ProtoBuf.ProtoMember((int)9, IsRequired = true)]
		public int MenPai { get { return this._MenPai; } set { this._MenPai = value;MenPaiHasVal = true; } }
		bool MenPaiHasVal=false;
		public bool MenPaiSpecified { get { var t = this.MenPai; return MenPaiHasVal; } }
		[global::ProtoBuf.ProtoMember((int)10, IsRequired = true)]
		public int RealmLvl { get { return this._RealmLvl; } set { this._RealmLvl = value;RealmLvlHasVal = true; } }
		bool RealmLvlHasVal=false;
		public bool RealmLvlSpecified { get { var t = this.RealmLvl; return RealmLvlHasVal; } }
		/// <summary>
		/// StartNum, like MenPai and RealmLvl, is an unconstrained int; any assigned value,
		/// including 0, marks it specified.
		/// </summary>
		[global::ProtoBuf.ProtoMember((int)11, IsRequired = true)]
		public int StartNum { get { return this._StartNum; } set { this._StartNum = value;StartNumHasVal = true; } }
		bool StartNumHasVal=false;
		public bool StartNumSpecified { get { var t = this.StartNum; return StartNumHasVal; } }
		/// <summary>
		/// KneadFaceFinalData is a nested message written inside this one under tag 12.
		/// </summary>
		[global::ProtoBuf.ProtoMember((int)12, IsRequired = true)]
		public global::Shark.SMDKneadFaceFinalData KneadFaceFinalData { get { return this._KneadFaceFinalData; } set { this._KneadFaceFinalData = value;KneadFaceFinalDataHasVal = true; } }
		bool KneadFaceFinalDataHasVal=false;
		public bool KneadFaceFinalDataSpecified { get { var t = this.KneadFaceFinalData; return t != null && KneadFaceFinalDataHasVal; } }
		[global::ProtoBuf.ProtoMember((int)13, IsRequired = true)]
		public int HairId { get { return this._HairId; } set { this._HairId = value;HairIdHasVal = true; } }
		bool HairIdHasVal=false;
		public bool HairIdSpecified { get { var t = this.HairId; return HairIdHasVal; } }
		[global::ProtoBuf.ProtoMember((int)14, IsRequired = true)]
		public int Sex { get { return this._Sex; } set { this._Sex = value;SexHasVal = true; } }
		bool SexHasVal=false;
		public bool SexSpecified { get { var t = this.Sex; return SexHasVal; } }
		/// <summary>
		/// HairAvatarUnit, at tag 15, is kept alongside the integer HairId at tag 13. Each has its
		/// own flag, so either can be specified without the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember((int)15, IsRequired = true)]
		public global::Shark.SMDAvatarUnit HairAvatarUnit { get { return this._HairAvatarUnit; } set { this._HairAvatarUnit = value;HairAvatarUnitHasVal = true; } }
		bool HairAvatarUnitHasVal=false;
		public bool HairAvatarUnitSpecified { get { var t = this.HairAvatarUnit; return t != null && HairAvatarUnitHasVal; } }
		#endregion

	}
}
