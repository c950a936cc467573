/*
 * Defines message number 7, one character entry. It holds a GUID, name, level, appearance and pet
 * ids, ban time, combat power and related values, plus two repeated lists of equipment and avatar
 * colour entries. Each single-valued field has a setter that stores into a public backing field
 * and raises a private flag, and a read-only Specified property reports that flag. Only the string
 * and the nested KneadFaceFinalData message add a null check. protobuf-net reads these Specified
 * properties to choose which fields to write; the two lists carry no flag and start empty.
 * GC_CharList holds a list of these entries.
 */
using System.Collections.Generic;
using ProtoBuf;
using ILRuntime.Runtime.Intepreter;

namespace Shark {
    [global::MessageAttribute((ushort)7)]
    [ProtoContract()]
    public class CharListUnit {
        /// <summary>
        /// For value-type fields the flag alone decides. Assigning 0 to CharGuid marks it
        /// specified, so it is written, while a CharGuid never assigned is left out even though it
        /// reads 0.
        /// </summary>
        public bool CharGuidSpecified {get { return CharGuidHasVal; }}

        /// <summary>
        /// Private, so only the CharGuid setter raises it, and nothing in the class resets it.
        /// Assigning _CharGuid directly bypasses it.
        /// </summary>
        private bool CharGuidHasVal = false;

        public long _CharGuid;
        /// <summary>
        /// CharName needs both the flag and a non-null value.
        /// </summary>
        public bool CharNameSpecified {get { return CharName != null && CharNameHasVal; }}

        private bool CharNameHasVal = false;

        public string _CharName;
        public bool CharLvlSpecified {get { return CharLvlHasVal; }}

        private bool CharLvlHasVal = false;

        public int _CharLvl;
        public bool CharMenPaiSpecified {get { return CharMenPaiHasVal; }}

        private bool CharMenPaiHasVal = false;

        public int _CharMenPai;
        public bool AvatarClothSpecified {get { return AvatarClothHasVal; }}

        private bool AvatarClothHasVal = false;

        public int _AvatarCloth;
        public bool AvatarWeaponSpecified {get { return AvatarWeaponHasVal; }}

        private bool AvatarWeaponHasVal = false;

        public int _AvatarWeapon;
        public bool ShowStarSoulIndexSpecified {get { return ShowStarSoulIndexHasVal; }}

        private bool ShowStarSoulIndexHasVal = false;

        public int _ShowStarSoulIndex;
        public bool WingIdSpecified {get { return WingIdHasVal; }}

        private bool WingIdHasVal = false;

        public int _WingId;
        public bool BanTimeSpecified {get { return BanTimeHasVal; }}

        private bool BanTimeHasVal = false;

        public long _BanTime;
        public bool ChangeJobLevelSpecified {get { return ChangeJobLevelHasVal; }}

        private bool ChangeJobLevelHasVal = false;

        public int _ChangeJobLevel;
        public bool PetSelectIdSpecified {get { return PetSelectIdHasVal; }}

        private bool PetSelectIdHasVal = false;

        public int _PetSelectId;
        public bool ActivityAvatarIdSpecified {get { return ActivityAvatarIdHasVal; }}

        private bool ActivityAvatarIdHasVal = false;

        public int _ActivityAvatarId;
        /// <summary>
        /// After the setter runs with null, the flag is true but this still returns false, so no
        /// empty nested message is written.
        /// </summary>
        public bool KneadFaceFinalDataSpecified {get { return KneadFaceFinalData != null && KneadFaceFinalDataHasVal; }}

        private bool KneadFaceFinalDataHasVal = false;

        public SMDKneadFaceFinalData _KneadFaceFinalData;
        public bool AvatarHairSpecified {get { return AvatarHairHasVal; }}

        private bool AvatarHairHasVal = false;

        public int _AvatarHair;
        public bool CharSexSpecified {get { return CharSexHasVal; }}

        private bool CharSexHasVal = false;

        public int _CharSex;
        public bool CharCombatPowerSpecified {get { return CharCombatPowerHasVal; }}

        private bool CharCombatPowerHasVal = false;

        public long _CharCombatPower;
        public bool WarPetTabIdSpecified {get { return WarPetTabIdHasVal; }}

        private bool WarPetTabIdHasVal = false;

        public int _WarPetTabId;
        public bool YuanShenLevelSpecified {get { return YuanShenLevelHasVal; }}

        private bool YuanShenLevelHasVal = false;

        public int _YuanShenLevel;

        /// <summary>
        /// Tags 1 to 20 fix each field's wire identity. The order of properties in the class does
        /// not matter, but a tag's number and type must stay the same for peers to read it.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public long CharGuid {
            get {
                return _CharGuid;
            }
            set {
                _CharGuid = value;
                CharGuidHasVal = true;
            }
        }
        [ProtoMember(2, IsRequired = true)]
        public string CharName {
            get {
                return _CharName;
            }
            set {
                _CharName = value;
                CharNameHasVal = true;
            }
        }
        [ProtoMember(3, IsRequired = true)]
        public int CharLvl {
            get {
                return _CharLvl;
            }
            set {
                _CharLvl = value;
                CharLvlHasVal = true;
            }
        }
        [ProtoMember(4, IsRequired = true)]
        public int CharMenPai {
            get {
                return _CharMenPai;
            }
            set {
                _CharMenPai = value;
                CharMenPaiHasVal = true;
            }
        }
        /// <summary>
        /// Repeated field at tag 5 with no Specified flag. Each list item is written as one entry,
        /// in list order, and an empty list writes none. The list is created here, so a new object
        /// can take items without a null check.
        /// </summary>
        [ProtoMember(5, TypeName = "Shark.SMDEquipItem")]
        public List<SMDEquipItem> Equip = new List<SMDEquipItem>();

        [ProtoMember(6, IsRequired = true)]
        public int AvatarCloth {
            get {
                return _AvatarCloth;
            }
            set {
                _AvatarCloth = value;
                AvatarClothHasVal = true;
            }
        }
        [ProtoMember(7, IsRequired = true)]
        public int AvatarWeapon {
            get {
                return _AvatarWeapon;
            }
            set {
                _AvatarWeapon = value;
                AvatarWeaponHasVal = true;
            }
        }
        /// <summary>
        /// Same list rules as Equip, under tag 8.
        /// </summary>
        [ProtoMember(8, TypeName = "Shark.AvatarColorInfo")]
        public List<AvatarColorInfo> AvatarColorInfos = new List<AvatarColorInfo>();

        [ProtoMember(9, IsRequired = true)]
        public int ShowStarSoulIndex {
            get {
                return _ShowStarSoulIndex;
            }
            set {
                _ShowStarSoulIndex = value;
                ShowStarSoulIndexHasVal = true;
            }
        }
        [ProtoMember(10, IsRequired = true)]
        public int WingId {
            get {
                return _WingId;
            }
            set {
                _WingId = value;
                WingIdHasVal = true;
            }
        }
        /// <summary>
        /// BanTime, CharGuid and CharCombatPower are longs; all other numeric fields in this class
        /// are ints.
        /// </summary>
        [ProtoMember(11, IsRequired = true)]
        public long BanTime {
            get {
                return _BanTime;
            }
            set {
                _BanTime = value;
                BanTimeHasVal = true;
            }
        }
        [ProtoMember(12, IsRequired = true)]
        public int ChangeJobLevel {
            get {
                return _ChangeJobLevel;
            }
            set {
                _ChangeJobLevel = value;
                ChangeJobLevelHasVal = true;
            }
        }
        [ProtoMember(13, IsRequired = true)]
        public int PetSelectId {
            get {
                return _PetSelectId;
            }
            set {
                _PetSelectId = value;
                PetSelectIdHasVal = true;
            }
        }
        [ProtoMember(14, IsRequired = true)]
        public int ActivityAvatarId {
            get {
                return _ActivityAvatarId;
            }
            set {
                _ActivityAvatarId = value;
                ActivityAvatarIdHasVal = true;
            }
        }
        /// <summary>
        /// Tags 15, 17, 19 and 20 are marked IsRequired = false, and every other single-valued
        /// field is marked required. When one of these is missing from a message being read, its
        /// setter never runs, so its Specified property stays false.
        /// </summary>
        [ProtoMember(15, IsRequired = false)]
        public SMDKneadFaceFinalData KneadFaceFinalData {
            get {
                return _KneadFaceFinalData;
            }
            set {
                _KneadFaceFinalData = value;
                KneadFaceFinalDataHasVal = true;
            }
        }
        [ProtoMember(16, IsRequired = true)]
        public int AvatarHair {
            get {
                return _AvatarHair;
            }
            set {
                _AvatarHair = value;
                AvatarHairHasVal = true;
            }
        }
        /// <summary>
        /// CharSex is an int, so a missing value and a sent 0 both read as 0; only CharSexSpecified
        /// tells them apart.
        /// </summary>
        [ProtoMember(17, IsRequired = false)]
        public int CharSex {
            get {
                return _CharSex;
            }
            set {
                _CharSex = value;
                CharSexHasVal = true;
            }
        }
        [ProtoMember(18, IsRequired = true)]
        public long CharCombatPower {
            get {
                return _CharCombatPower;
            }
            set {
                _CharCombatPower = value;
                CharCombatPowerHasVal = true;
            }
        }
        [ProtoMember(19, IsRequired = false)]
        public int WarPetTabId {
            get {
                return _WarPetTabId;
            }
            set {
                _WarPetTabId = value;
                WarPetTabIdHasVal = true;
            }
        }
        [ProtoMember(20, IsRequired = false)]
        public int YuanShenLevel {
            get {
                return _YuanShenLevel;
            }
            set {
                _YuanShenLevel = value;
                YuanShenLevelHasVal = true;
            }
        }
    }
}
