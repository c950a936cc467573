/*
 * Holds the data for one player entity as a protocol buffers message handled by protobuf-net:
 * scene identity and position, facing, movement and flight state, appearance model IDs, levels,
 * camps, guild, team and partner details, skills and effects. Every scalar or nested member is a
 * property over a public underscore field plus a private flag. The setter stores the value and
 * raises the flag, and the matching Specified property reports that flag, so an assigned zero or
 * false can be told apart from a value that was never set. Repeated members are plain lists
 * created empty. When protobuf-net reads a message it fills the members through these setters, so
 * every field that arrived is flagged as present.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// ProtoContract opts the class into protobuf-net, which then serializes only members carrying
    /// ProtoMember. Their numbers, not their declaration order or names, identify each field on the
    /// wire, so a number must never be changed or handed to a different member. MessageAttribute is
    /// given its argument through a UInt16 cast, so its constructor receives a 16-bit value.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    [global::MessageAttribute((UInt16)73)]
    public class GC_CREATE_PLAYER
    {
        /// <summary>
        /// Public backing field. Assigning _serverId directly stores the value without raising
        /// serverIdHasVal, so serverIdSpecified stays false. Go through the serverId property
        /// whenever the value should count as set; the same holds for every underscore field below.
        /// </summary>
        public int _serverId;
        /// <summary>
        /// Field 1 with the varint wire type gives the key byte (1 &lt;&lt; 3) | 0 = 8. A serverId
        /// of 300 then follows as the two varint bytes 0xAC 0x02, three bytes in all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int serverId
        {
            get { return _serverId; }
            // The flag is raised on every assignment, including an assignment of 0. Nothing in the
            // class ever lowers it again, so once set, the member stays marked as present for the
            // life of the instance.
            set { _serverId = value; serverIdHasVal = true; }
        }
        /// <summary>
        /// Follows the protobuf-net {Name}Specified convention. It has no setter and only reports
        /// serverIdHasVal, so the only way to make it true is through the serverId setter, which
        /// protobuf-net also uses when it reads a message.
        /// </summary>
        public bool serverIdSpecified { get { var __val__ = serverId; return serverIdHasVal; } }

        /// <summary>
        /// guid is a 64-bit integer encoded as a varint. A negative value always takes ten bytes
        /// after the key, because its two's-complement form has the top bit set.
        /// </summary>
        public long _guid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long guid
        {
            get { return _guid; }
            set { _guid = value; guidHasVal = true; }
        }
        public bool guidSpecified { get { var __val__ = guid; return guidHasVal; } }

        public int _sceneInst;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int sceneInst
        {
            get { return _sceneInst; }
            set { _sceneInst = value; sceneInstHasVal = true; }
        }
        public bool sceneInstSpecified { get { var __val__ = sceneInst; return sceneInstHasVal; } }

        public int _sceneClass;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int sceneClass
        {
            get { return _sceneClass; }
            set { _sceneClass = value; sceneClassHasVal = true; }
        }
        public bool sceneClassSpecified { get { var __val__ = sceneClass; return sceneClassHasVal; } }

        /// <summary>
        /// No setter in this class checks its value. Negative or out-of-range IDs such as a dataId
        /// of -1 are stored and flagged exactly like valid ones.
        /// </summary>
        public int _dataId;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int dataId
        {
            get { return _dataId; }
            set { _dataId = value; dataIdHasVal = true; }
        }
        public bool dataIdSpecified { get { var __val__ = dataId; return dataIdHasVal; } }

        /// <summary>
        /// posX is a 32-bit float written with the fixed-width wire type. The key byte for field 6
        /// is (6 &lt;&lt; 3) | 5 = 53, followed by exactly four bytes whatever the value.
        /// </summary>
        public float _posX;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public float posX
        {
            get { return _posX; }
            set { _posX = value; posXHasVal = true; }
        }
        public bool posXSpecified { get { var __val__ = posX; return posXHasVal; } }

        /// <summary>
        /// Position is split across the numbering: X and Z are fields 6 and 7, while posY sits at
        /// field 28 and is optional. A sender may omit it, and the receiver then sees posYSpecified
        /// false with _posY left at 0.
        /// </summary>
        public float _posZ;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public float posZ
        {
            get { return _posZ; }
            set { _posZ = value; posZHasVal = true; }
        }
        public bool posZSpecified { get { var __val__ = posZ; return posZHasVal; } }
        /// <summary>
        /// _name starts as null. name follows the same flag scheme as the numeric members, but its
        /// Specified check also requires a non-null value.
        /// </summary>
        public string _name = default(string);
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public string name
        {
            get { return _name; }
            // Assigning null still raises nameHasVal. nameSpecified nonetheless stays false
            // because of the null test in its getter.
            set { _name = value; nameHasVal = true; }
        }
        /// <summary>
        /// Example: name = "abc" gives key (8 &lt;&lt; 3) | 2 = 66, a length byte of 3 and three
        /// UTF-8 bytes, five bytes in all. With name = null, nameSpecified stays false.
        /// </summary>
        public bool nameSpecified { get { var __val__ = name; return nameHasVal && __val__ != null; } }

        public int _nMenPai;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int nMenPai
        {
            get { return _nMenPai; }
            set { _nMenPai = value; nMenPaiHasVal = true; }
        }
        public bool nMenPaiSpecified { get { var __val__ = nMenPai; return nMenPaiHasVal; } }

        /// <summary>
        /// facedir accepts any float, including NaN or values outside a full turn. The setter keeps
        /// it unchanged.
        /// </summary>
        public float _facedir;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public float facedir
        {
            get { return _facedir; }
            set { _facedir = value; facedirHasVal = true; }
        }
        public bool facedirSpecified { get { var __val__ = facedir; return facedirHasVal; } }

        /// <summary>
        /// A bool goes on the wire as the varint 0 or 1. Because the flag, not the value, decides
        /// isDieSpecified, isDie = false still reports as specified.
        /// </summary>
        public bool _isDie;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
        public bool isDie
        {
            get { return _isDie; }
            set { _isDie = value; isDieHasVal = true; }
        }
        public bool isDieSpecified { get { var __val__ = isDie; return isDieHasVal; } }

        public int _ReliveTime;
        /// <summary>
        /// Unlike the members above, ReliveTime is declared optional. A message without field 12 is
        /// valid and leaves _ReliveTime at 0 with ReliveTimeSpecified false, so read the flag
        /// rather than testing for 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
        public int ReliveTime
        {
            get { return _ReliveTime; }
            set { _ReliveTime = value; ReliveTimeHasVal = true; }
        }
        public bool ReliveTimeSpecified { get { var __val__ = ReliveTime; return ReliveTimeHasVal; } }

        /// <summary>
        /// Renaming PKModle would not change the wire format, because only the number 13 is
        /// encoded.
        /// </summary>
        public int _PKModle;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true)]
        public int PKModle
        {
            get { return _PKModle; }
            set { _PKModle = value; PKModleHasVal = true; }
        }
        public bool PKModleSpecified { get { var __val__ = PKModle; return PKModleHasVal; } }

        public int _MountID;
        /// <summary>
        /// MountID is optional. An explicit 0 and an absent field both leave _MountID at 0, and
        /// only MountIDSpecified tells them apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false)]
        public int MountID
        {
            get { return _MountID; }
            set { _MountID = value; MountIDHasVal = true; }
        }
        public bool MountIDSpecified { get { var __val__ = MountID; return MountIDHasVal; } }

        public float _MoveSpeed;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true)]
        public float MoveSpeed
        {
            get { return _MoveSpeed; }
            set { _MoveSpeed = value; MoveSpeedHasVal = true; }
        }
        public bool MoveSpeedSpecified { get { var __val__ = MoveSpeed; return MoveSpeedHasVal; } }

        /// <summary>
        /// Repeated nested messages: each element is written as its own length-delimited entry
        /// under field 16. The key for that field, (16 &lt;&lt; 3) | 2 = 130, already needs two
        /// varint bytes, as does every number from 16 up.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, TypeName = "Shark.AvatarColorInfo")]
        public List<Shark.AvatarColorInfo> AvatarColorInfo = new List<Shark.AvatarColorInfo>();

        public int _ClothModelID;
        [global::ProtoBuf.ProtoMember(17, IsRequired = true)]
        public int ClothModelID
        {
            get { return _ClothModelID; }
            set { _ClothModelID = value; ClothModelIDHasVal = true; }
        }
        public bool ClothModelIDSpecified { get { var __val__ = ClothModelID; return ClothModelIDHasVal; } }

        public int _WeaponModelID;
        [global::ProtoBuf.ProtoMember(18, IsRequired = true)]
        public int WeaponModelID
        {
            get { return _WeaponModelID; }
            set { _WeaponModelID = value; WeaponModelIDHasVal = true; }
        }
        public bool WeaponModelIDSpecified { get { var __val__ = WeaponModelID; return WeaponModelIDHasVal; } }

        public int _CurTitleID;
        [global::ProtoBuf.ProtoMember(19, IsRequired = true)]
        public int CurTitleID
        {
            get { return _CurTitleID; }
            set { _CurTitleID = value; CurTitleIDHasVal = true; }
        }
        public bool CurTitleIDSpecified { get { var __val__ = CurTitleID; return CurTitleIDHasVal; } }

        public int _VipCost;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true)]
        public int VipCost
        {
            get { return _VipCost; }
            set { _VipCost = value; VipCostHasVal = true; }
        }
        public bool VipCostSpecified { get { var __val__ = VipCost; return VipCostHasVal; } }

        /// <summary>
        /// bindparent, bindchildren and bindType are three independent members. The class keeps no
        /// consistency between them, so a message may carry children without a parent or the
        /// reverse.
        /// </summary>
        public int _bindparent;
        [global::ProtoBuf.ProtoMember(21, IsRequired = true)]
        public int bindparent
        {
            get { return _bindparent; }
            set { _bindparent = value; bindparentHasVal = true; }
        }
        public bool bindparentSpecified { get { var __val__ = bindparent; return bindparentHasVal; } }

        /// <summary>
        /// protobuf-net writes this repeated int unpacked by default, with one key per element. For
        /// example, [5, 7] becomes key bytes 0xB0 0x01 then 5, then 0xB0 0x01 again then 7, six
        /// bytes in total.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, TypeName = "Shark.int")]
        public List<int> bindchildren = new List<int>();

        public int _bindType;
        [global::ProtoBuf.ProtoMember(23, IsRequired = true)]
        public int bindType
        {
            get { return _bindType; }
            set { _bindType = value; bindTypeHasVal = true; }
        }
        public bool bindTypeSpecified { get { var __val__ = bindType; return bindTypeHasVal; } }

        public bool _isEnemy2Self;
        [global::ProtoBuf.ProtoMember(24, IsRequired = true)]
        public bool isEnemy2Self
        {
            get { return _isEnemy2Self; }
            set { _isEnemy2Self = value; isEnemy2SelfHasVal = true; }
        }
        public bool isEnemy2SelfSpecified { get { var __val__ = isEnemy2Self; return isEnemy2SelfHasVal; } }

        public int _nLevel;
        [global::ProtoBuf.ProtoMember(25, IsRequired = true)]
        public int nLevel
        {
            get { return _nLevel; }
            set { _nLevel = value; nLevelHasVal = true; }
        }
        public bool nLevelSpecified { get { var __val__ = nLevel; return nLevelHasVal; } }

        public int _nCamp;
        [global::ProtoBuf.ProtoMember(26, IsRequired = true)]
        public int nCamp
        {
            get { return _nCamp; }
            set { _nCamp = value; nCampHasVal = true; }
        }
        public bool nCampSpecified { get { var __val__ = nCamp; return nCampHasVal; } }

        /// <summary>
        /// isFlying is required, while the flight details that follow (posY, directions, flySpeed)
        /// are optional. A true isFlying therefore does not guarantee that any of those details
        /// arrived.
        /// </summary>
        public bool _isFlying;
        [global::ProtoBuf.ProtoMember(27, IsRequired = true)]
        public bool isFlying
        {
            get { return _isFlying; }
            set { _isFlying = value; isFlyingHasVal = true; }
        }
        public bool isFlyingSpecified { get { var __val__ = isFlying; return isFlyingHasVal; } }

        public float _posY;
        [global::ProtoBuf.ProtoMember(28, IsRequired = false)]
        public float posY
        {
            get { return _posY; }
            set { _posY = value; posYHasVal = true; }
        }
        public bool posYSpecified { get { var __val__ = posY; return posYHasVal; } }

        /// <summary>
        /// horDirX, horDirY, horDirZ and the three vertDir members are six independent optional
        /// floats. Nothing requires them to arrive together, so check each Specified flag before
        /// using a component.
        /// </summary>
        public float _horDirX;
        [global::ProtoBuf.ProtoMember(29, IsRequired = false)]
        public float horDirX
        {
            get { return _horDirX; }
            set { _horDirX = value; horDirXHasVal = true; }
        }
        public bool horDirXSpecified { get { var __val__ = horDirX; return horDirXHasVal; } }

        public float _horDirY;
        [global::ProtoBuf.ProtoMember(30, IsRequired = false)]
        public float horDirY
        {
            get { return _horDirY; }
            set { _horDirY = value; horDirYHasVal = true; }
        }
        public bool horDirYSpecified { get { var __val__ = horDirY; return horDirYHasVal; } }

        public float _horDirZ;
        [global::ProtoBuf.ProtoMember(31, IsRequired = false)]
        public float horDirZ
        {
            get { return _horDirZ; }
            set { _horDirZ = value; horDirZHasVal = true; }
        }
        public bool horDirZSpecified { get { var __val__ = horDirZ; return horDirZHasVal; } }

        public float _vertDirX;
        [global::ProtoBuf.ProtoMember(32, IsRequired = false)]
        public float vertDirX
        {
            get { return _vertDirX; }
            set { _vertDirX = value; vertDirXHasVal = true; }
        }
        public bool vertDirXSpecified { get { var __val__ = vertDirX; return vertDirXHasVal; } }

        public float _vertDirY;
        [global::ProtoBuf.ProtoMember(33, IsRequired = false)]
        public float vertDirY
        {
            get { return _vertDirY; }
            set { _vertDirY = value; vertDirYHasVal = true; }
        }
        public bool vertDirYSpecified { get { var __val__ = vertDirY; return vertDirYHasVal; } }

        public float _vertDirZ;
        [global::ProtoBuf.ProtoMember(34, IsRequired = false)]
        public float vertDirZ
        {
            get { return _vertDirZ; }
            set { _vertDirZ = value; vertDirZHasVal = true; }
        }
        public bool vertDirZSpecified { get { var __val__ = vertDirZ; return vertDirZHasVal; } }

        /// <summary>
        /// flySpeed is optional and separate from the required MoveSpeed. Absent, it reads as 0.
        /// </summary>
        public float _flySpeed;
        [global::ProtoBuf.ProtoMember(35, IsRequired = false)]
        public float flySpeed
        {
            get { return _flySpeed; }
            set { _flySpeed = value; flySpeedHasVal = true; }
        }
        public bool flySpeedSpecified { get { var __val__ = flySpeed; return flySpeedHasVal; } }

        public int _animId;
        [global::ProtoBuf.ProtoMember(36, IsRequired = false)]
        public int animId
        {
            get { return _animId; }
            set { _animId = value; animIdHasVal = true; }
        }
        public bool animIdSpecified { get { var __val__ = animId; return animIdHasVal; } }

        /// <summary>
        /// For an optional bool, a false value and an absent field look the same in _needFaceTo.
        /// Only needFaceToSpecified separates them.
        /// </summary>
        public bool _needFaceTo;
        [global::ProtoBuf.ProtoMember(37, IsRequired = false)]
        public bool needFaceTo
        {
            get { return _needFaceTo; }
            set { _needFaceTo = value; needFaceToHasVal = true; }
        }
        public bool needFaceToSpecified { get { var __val__ = needFaceTo; return needFaceToHasVal; } }

        public int _CombatState;
        [global::ProtoBuf.ProtoMember(38, IsRequired = false)]
        public int CombatState
        {
            get { return _CombatState; }
            set { _CombatState = value; CombatStateHasVal = true; }
        }
        public bool CombatStateSpecified { get { var __val__ = CombatState; return CombatStateHasVal; } }

        /// <summary>
        /// Required and optional members interleave freely. The IsRequired setting belongs to each
        /// number, not to a position in the class.
        /// </summary>
        public int _ShowStarSoulModelIndex;
        [global::ProtoBuf.ProtoMember(39, IsRequired = true)]
        public int ShowStarSoulModelIndex
        {
            get { return _ShowStarSoulModelIndex; }
            set { _ShowStarSoulModelIndex = value; ShowStarSoulModelIndexHasVal = true; }
        }
        public bool ShowStarSoulModelIndexSpecified { get { var __val__ = ShowStarSoulModelIndex; return ShowStarSoulModelIndexHasVal; } }

        public int _realmBigLevel;
        [global::ProtoBuf.ProtoMember(40, IsRequired = true)]
        public int realmBigLevel
        {
            get { return _realmBigLevel; }
            set { _realmBigLevel = value; realmBigLevelHasVal = true; }
        }
        public bool realmBigLevelSpecified { get { var __val__ = realmBigLevel; return realmBigLevelHasVal; } }

        public int _realmSmallLevel;
        [global::ProtoBuf.ProtoMember(41, IsRequired = true)]
        public int realmSmallLevel
        {
            get { return _realmSmallLevel; }
            set { _realmSmallLevel = value; realmSmallLevelHasVal = true; }
        }
        public bool realmSmallLevelSpecified { get { var __val__ = realmSmallLevel; return realmSmallLevelHasVal; } }

        public int _WingId;
        [global::ProtoBuf.ProtoMember(42, IsRequired = true)]
        public int WingId
        {
            get { return _WingId; }
            set { _WingId = value; WingIdHasVal = true; }
        }
        public bool WingIdSpecified { get { var __val__ = WingId; return WingIdHasVal; } }

        public int _TitleId;
        [global::ProtoBuf.ProtoMember(43, IsRequired = true)]
        public int TitleId
        {
            get { return _TitleId; }
            set { _TitleId = value; TitleIdHasVal = true; }
        }
        public bool TitleIdSpecified { get { var __val__ = TitleId; return TitleIdHasVal; } }

        public int _BianShenId;
        [global::ProtoBuf.ProtoMember(44, IsRequired = true)]
        public int BianShenId
        {
            get { return _BianShenId; }
            set { _BianShenId = value; BianShenIdHasVal = true; }
        }
        public bool BianShenIdSpecified { get { var __val__ = BianShenId; return BianShenIdHasVal; } }

        /// <summary>
        /// MoveTargetPosX and MoveTargetPosZ are optional on their own, so one may be present
        /// without the other.
        /// </summary>
        public float _MoveTargetPosX;
        [global::ProtoBuf.ProtoMember(45, IsRequired = false)]
        public float MoveTargetPosX
        {
            get { return _MoveTargetPosX; }
            set { _MoveTargetPosX = value; MoveTargetPosXHasVal = true; }
        }
        public bool MoveTargetPosXSpecified { get { var __val__ = MoveTargetPosX; return MoveTargetPosXHasVal; } }

        public float _MoveTargetPosZ;
        [global::ProtoBuf.ProtoMember(46, IsRequired = false)]
        public float MoveTargetPosZ
        {
            get { return _MoveTargetPosZ; }
            set { _MoveTargetPosZ = value; MoveTargetPosZHasVal = true; }
        }
        public bool MoveTargetPosZSpecified { get { var __val__ = MoveTargetPosZ; return MoveTargetPosZHasVal; } }

        public int _TeamId;
        [global::ProtoBuf.ProtoMember(47, IsRequired = false)]
        public int TeamId
        {
            get { return _TeamId; }
            set { _TeamId = value; TeamIdHasVal = true; }
        }
        public bool TeamIdSpecified { get { var __val__ = TeamId; return TeamIdHasVal; } }

        public bool _InTeamShipNotCanAttacked;
        [global::ProtoBuf.ProtoMember(48, IsRequired = false)]
        public bool InTeamShipNotCanAttacked
        {
            get { return _InTeamShipNotCanAttacked; }
            set { _InTeamShipNotCanAttacked = value; InTeamShipNotCanAttackedHasVal = true; }
        }
        public bool InTeamShipNotCanAttackedSpecified { get { var __val__ = InTeamShipNotCanAttacked; return InTeamShipNotCanAttackedHasVal; } }

        public int _SkillExId;
        [global::ProtoBuf.ProtoMember(49, IsRequired = false)]
        public int SkillExId
        {
            get { return _SkillExId; }
            set { _SkillExId = value; SkillExIdHasVal = true; }
        }
        public bool SkillExIdSpecified { get { var __val__ = SkillExId; return SkillExIdHasVal; } }

        public int _SkillTargetId;
        [global::ProtoBuf.ProtoMember(50, IsRequired = false)]
        public int SkillTargetId
        {
            get { return _SkillTargetId; }
            set { _SkillTargetId = value; SkillTargetIdHasVal = true; }
        }
        public bool SkillTargetIdSpecified { get { var __val__ = SkillTargetId; return SkillTargetIdHasVal; } }

        /// <summary>
        /// ImpactId repeats under field 51 with key (51 &lt;&lt; 3) | 0 = 408. Written unpacked,
        /// that is the two varint bytes 0x98 0x03 before each element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(51, TypeName = "Shark.int")]
        public List<int> ImpactId = new List<int>();

        public int _PkValue;
        [global::ProtoBuf.ProtoMember(52, IsRequired = false)]
        public int PkValue
        {
            get { return _PkValue; }
            set { _PkValue = value; PkValueHasVal = true; }
        }
        public bool PkValueSpecified { get { var __val__ = PkValue; return PkValueHasVal; } }

        /// <summary>
        /// GuildGuid is an optional 64-bit value. When it is absent, _GuildGuid is 0, the same as
        /// an explicit 0, and only GuildGuidSpecified separates the two.
        /// </summary>
        public long _GuildGuid;
        [global::ProtoBuf.ProtoMember(53, IsRequired = false)]
        public long GuildGuid
        {
            get { return _GuildGuid; }
            set { _GuildGuid = value; GuildGuidHasVal = true; }
        }
        public bool GuildGuidSpecified { get { var __val__ = GuildGuid; return GuildGuidHasVal; } }

        public int _ActiveBloodAwakenId;
        [global::ProtoBuf.ProtoMember(54, IsRequired = true)]
        public int ActiveBloodAwakenId
        {
            get { return _ActiveBloodAwakenId; }
            set { _ActiveBloodAwakenId = value; ActiveBloodAwakenIdHasVal = true; }
        }
        public bool ActiveBloodAwakenIdSpecified { get { var __val__ = ActiveBloodAwakenId; return ActiveBloodAwakenIdHasVal; } }
        /// <summary>
        /// GuildName takes number 56, right after 54. Numbering need not be contiguous, but any
        /// number added later must differ from every number already used in the class.
        /// </summary>
        public string _GuildName = default(string);
        [global::ProtoBuf.ProtoMember(56, IsRequired = false)]
        public string GuildName
        {
            get { return _GuildName; }
            set { _GuildName = value; GuildNameHasVal = true; }
        }
        /// <summary>
        /// Same rule as name: assigning null raises GuildNameHasVal but keeps GuildNameSpecified
        /// false.
        /// </summary>
        public bool GuildNameSpecified { get { var __val__ = GuildName; return GuildNameHasVal && __val__ != null; } }

        public int _GuildPosition;
        [global::ProtoBuf.ProtoMember(57, IsRequired = false)]
        public int GuildPosition
        {
            get { return _GuildPosition; }
            set { _GuildPosition = value; GuildPositionHasVal = true; }
        }
        public bool GuildPositionSpecified { get { var __val__ = GuildPosition; return GuildPositionHasVal; } }

        public int _TeamShipId;
        [global::ProtoBuf.ProtoMember(58, IsRequired = false)]
        public int TeamShipId
        {
            get { return _TeamShipId; }
            set { _TeamShipId = value; TeamShipIdHasVal = true; }
        }
        public bool TeamShipIdSpecified { get { var __val__ = TeamShipId; return TeamShipIdHasVal; } }

        public int _PvpCamp;
        [global::ProtoBuf.ProtoMember(59, IsRequired = false)]
        public int PvpCamp
        {
            get { return _PvpCamp; }
            set { _PvpCamp = value; PvpCampHasVal = true; }
        }
        public bool PvpCampSpecified { get { var __val__ = PvpCamp; return PvpCampHasVal; } }
        /// <summary>
        /// PartnerName is marked required yet starts null. Until it is assigned a non-null string,
        /// PartnerNameSpecified is false.
        /// </summary>
        public string _PartnerName = default(string);
        [global::ProtoBuf.ProtoMember(60, IsRequired = true)]
        public string PartnerName
        {
            get { return _PartnerName; }
            set { _PartnerName = value; PartnerNameHasVal = true; }
        }
        public bool PartnerNameSpecified { get { var __val__ = PartnerName; return PartnerNameHasVal && __val__ != null; } }

        public long _PartnerGuid;
        [global::ProtoBuf.ProtoMember(61, IsRequired = true)]
        public long PartnerGuid
        {
            get { return _PartnerGuid; }
            set { _PartnerGuid = value; PartnerGuidHasVal = true; }
        }
        public bool PartnerGuidSpecified { get { var __val__ = PartnerGuid; return PartnerGuidHasVal; } }

        public int _ChangeJobLevel;
        [global::ProtoBuf.ProtoMember(62, IsRequired = true)]
        public int ChangeJobLevel
        {
            get { return _ChangeJobLevel; }
            set { _ChangeJobLevel = value; ChangeJobLevelHasVal = true; }
        }
        public bool ChangeJobLevelSpecified { get { var __val__ = ChangeJobLevel; return ChangeJobLevelHasVal; } }

        public int _ShouHuId;
        [global::ProtoBuf.ProtoMember(63, IsRequired = true)]
        public int ShouHuId
        {
            get { return _ShouHuId; }
            set { _ShouHuId = value; ShouHuIdHasVal = true; }
        }
        public bool ShouHuIdSpecified { get { var __val__ = ShouHuId; return ShouHuIdHasVal; } }

        public int _StarCount;
        [global::ProtoBuf.ProtoMember(64, IsRequired = true)]
        public int StarCount
        {
            get { return _StarCount; }
            set { _StarCount = value; StarCountHasVal = true; }
        }
        public bool StarCountSpecified { get { var __val__ = StarCount; return StarCountHasVal; } }

        public int _ActivityAvatarId;
        [global::ProtoBuf.ProtoMember(65, IsRequired = false)]
        public int ActivityAvatarId
        {
            get { return _ActivityAvatarId; }
            set { _ActivityAvatarId = value; ActivityAvatarIdHasVal = true; }
        }
        public bool ActivityAvatarIdSpecified { get { var __val__ = ActivityAvatarId; return ActivityAvatarIdHasVal; } }
        public string _ServerName = default(string);
        [global::ProtoBuf.ProtoMember(66, IsRequired = false)]
        public string ServerName
        {
            get { return _ServerName; }
            set { _ServerName = value; ServerNameHasVal = true; }
        }
        public bool ServerNameSpecified { get { var __val__ = ServerName; return ServerNameHasVal && __val__ != null; } }

        public bool _IsInOtherWorld;
        [global::ProtoBuf.ProtoMember(67, IsRequired = false)]
        public bool IsInOtherWorld
        {
            get { return _IsInOtherWorld; }
            set { _IsInOtherWorld = value; IsInOtherWorldHasVal = true; }
        }
        public bool IsInOtherWorldSpecified { get { var __val__ = IsInOtherWorld; return IsInOtherWorldHasVal; } }

        /// <summary>
        /// PartnerDate is a 64-bit integer; the class attaches no unit or reference point to it and
        /// stores whatever it is given.
        /// </summary>
        public long _PartnerDate;
        [global::ProtoBuf.ProtoMember(68, IsRequired = false)]
        public long PartnerDate
        {
            get { return _PartnerDate; }
            set { _PartnerDate = value; PartnerDateHasVal = true; }
        }
        public bool PartnerDateSpecified { get { var __val__ = PartnerDate; return PartnerDateHasVal; } }

        public int _PartnerMenpai;
        [global::ProtoBuf.ProtoMember(69, IsRequired = false)]
        public int PartnerMenpai
        {
            get { return _PartnerMenpai; }
            set { _PartnerMenpai = value; PartnerMenpaiHasVal = true; }
        }
        public bool PartnerMenpaiSpecified { get { var __val__ = PartnerMenpai; return PartnerMenpaiHasVal; } }

        public int _CurTalkBubbleID;
        [global::ProtoBuf.ProtoMember(70, IsRequired = false)]
        public int CurTalkBubbleID
        {
            get { return _CurTalkBubbleID; }
            set { _CurTalkBubbleID = value; CurTalkBubbleIDHasVal = true; }
        }
        public bool CurTalkBubbleIDSpecified { get { var __val__ = CurTalkBubbleID; return CurTalkBubbleIDHasVal; } }

        public int _CurHeadWearID;
        [global::ProtoBuf.ProtoMember(71, IsRequired = false)]
        public int CurHeadWearID
        {
            get { return _CurHeadWearID; }
            set { _CurHeadWearID = value; CurHeadWearIDHasVal = true; }
        }
        public bool CurHeadWearIDSpecified { get { var __val__ = CurHeadWearID; return CurHeadWearIDHasVal; } }

        public int _XingHunSelectId;
        [global::ProtoBuf.ProtoMember(72, IsRequired = false)]
        public int XingHunSelectId
        {
            get { return _XingHunSelectId; }
            set { _XingHunSelectId = value; XingHunSelectIdHasVal = true; }
        }
        public bool XingHunSelectIdSpecified { get { var __val__ = XingHunSelectId; return XingHunSelectIdHasVal; } }

        /// <summary>
        /// Nested message member. Its Specified property requires both the flag and a non-null
        /// object, so assigning null records an assignment but leaves the nested message unwritten.
        /// </summary>
        public SMDKneadFaceFinalData _KneadFaceFinalData;
        [global::ProtoBuf.ProtoMember(73, IsRequired = false)]
        public SMDKneadFaceFinalData KneadFaceFinalData
        {
            get { return _KneadFaceFinalData; }
            set { _KneadFaceFinalData = value; KneadFaceFinalDataHasVal = true; }
        }
        public bool KneadFaceFinalDataSpecified { get { var __val__ = KneadFaceFinalData; return KneadFaceFinalDataHasVal && __val__ != null; }}

        public int _HairModelID;
        [global::ProtoBuf.ProtoMember(74, IsRequired = true)]
        public int HairModelID
        {
            get { return _HairModelID; }
            set { _HairModelID = value; HairModelIDHasVal = true; }
        }
        public bool HairModelIDSpecified { get { var __val__ = HairModelID; return HairModelIDHasVal; } }

        public int _FreeVipLevel;
        [global::ProtoBuf.ProtoMember(75, IsRequired = false)]
        public int FreeVipLevel
        {
            get { return _FreeVipLevel; }
            set { _FreeVipLevel = value; FreeVipLevelHasVal = true; }
        }
        public bool FreeVipLevelSpecified { get { var __val__ = FreeVipLevel; return FreeVipLevelHasVal; } }

        public int _Sex;
        [global::ProtoBuf.ProtoMember(76, IsRequired = false)]
        public int Sex
        {
            get { return _Sex; }
            set { _Sex = value; SexHasVal = true; }
        }
        public bool SexSpecified { get { var __val__ = Sex; return SexHasVal; } }

        /// <summary>
        /// Uses the same type as KneadFaceFinalData but has its own backing field and flag. Setting
        /// one never affects the other.
        /// </summary>
        public SMDKneadFaceFinalData _PartnerKneadfaceData;
        [global::ProtoBuf.ProtoMember(77, IsRequired = false)]
        public SMDKneadFaceFinalData PartnerKneadfaceData
        {
            get { return _PartnerKneadfaceData; }
            set { _PartnerKneadfaceData = value; PartnerKneadfaceDataHasVal = true; }
        }
        public bool PartnerKneadfaceDataSpecified { get { var __val__ = PartnerKneadfaceData; return PartnerKneadfaceDataHasVal && __val__ != null; }}

        public int _PartnerHair;
        [global::ProtoBuf.ProtoMember(78, IsRequired = false)]
        public int PartnerHair
        {
            get { return _PartnerHair; }
            set { _PartnerHair = value; PartnerHairHasVal = true; }
        }
        public bool PartnerHairSpecified { get { var __val__ = PartnerHair; return PartnerHairHasVal; } }

        public int _LingGangStepLevel;
        [global::ProtoBuf.ProtoMember(79, IsRequired = false)]
        public int LingGangStepLevel
        {
            get { return _LingGangStepLevel; }
            set { _LingGangStepLevel = value; LingGangStepLevelHasVal = true; }
        }
        public bool LingGangStepLevelSpecified { get { var __val__ = LingGangStepLevel; return LingGangStepLevelHasVal; } }

        public bool _IsLingGangValueCD;
        [global::ProtoBuf.ProtoMember(80, IsRequired = false)]
        public bool IsLingGangValueCD
        {
            get { return _IsLingGangValueCD; }
            set { _IsLingGangValueCD = value; IsLingGangValueCDHasVal = true; }
        }
        public bool IsLingGangValueCDSpecified { get { var __val__ = IsLingGangValueCD; return IsLingGangValueCDHasVal; } }

        /// <summary>
        /// OwnSkills repeats nested messages under field 81, one length-delimited entry per
        /// element. Like the other lists, it starts empty and has no presence flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(81, TypeName = "Shark.SMDSkill")]
        public List<Shark.SMDSkill> OwnSkills = new List<Shark.SMDSkill>();

        /// <summary>
        /// isUseSkillList is stored independently of OwnSkills. The class does not tie the flag to
        /// whether the list is empty.
        /// </summary>
        public bool _isUseSkillList;
        [global::ProtoBuf.ProtoMember(82, IsRequired = true)]
        public bool isUseSkillList
        {
            get { return _isUseSkillList; }
            set { _isUseSkillList = value; isUseSkillListHasVal = true; }
        }
        public bool isUseSkillListSpecified { get { var __val__ = isUseSkillList; return isUseSkillListHasVal; } }

        public long _ShowWarPetGuid;
        [global::ProtoBuf.ProtoMember(83, IsRequired = false)]
        public long ShowWarPetGuid
        {
            get { return _ShowWarPetGuid; }
            set { _ShowWarPetGuid = value; ShowWarPetGuidHasVal = true; }
        }
        public bool ShowWarPetGuidSpecified { get { var __val__ = ShowWarPetGuid; return ShowWarPetGuidHasVal; } }

        public int _ShowWarPetId;
        [global::ProtoBuf.ProtoMember(84, IsRequired = false)]
        public int ShowWarPetId
        {
            get { return _ShowWarPetId; }
            set { _ShowWarPetId = value; ShowWarPetIdHasVal = true; }
        }
        public bool ShowWarPetIdSpecified { get { var __val__ = ShowWarPetId; return ShowWarPetIdHasVal; } }

        public int _BattleCamp;
        [global::ProtoBuf.ProtoMember(85, IsRequired = false)]
        public int BattleCamp
        {
            get { return _BattleCamp; }
            set { _BattleCamp = value; BattleCampHasVal = true; }
        }
        public bool BattleCampSpecified { get { var __val__ = BattleCamp; return BattleCampHasVal; } }

        public int _SubmitType;
        [global::ProtoBuf.ProtoMember(86, IsRequired = false)]
        public int SubmitType
        {
            get { return _SubmitType; }
            set { _SubmitType = value; SubmitTypeHasVal = true; }
        }
        public bool SubmitTypeSpecified { get { var __val__ = SubmitType; return SubmitTypeHasVal; } }

        /// <summary>
        /// QQData follows the nested-message rule: QQDataSpecified is true only when the setter has
        /// run and the stored object is not null.
        /// </summary>
        public SMDQQGameData _QQData;
        [global::ProtoBuf.ProtoMember(87, IsRequired = false)]
        public SMDQQGameData QQData
        {
            get { return _QQData; }
            set { _QQData = value; QQDataHasVal = true; }
        }
        public bool QQDataSpecified { get { var __val__ = QQData; return QQDataHasVal && __val__ != null; }}

        public int _RuleAura;
        [global::ProtoBuf.ProtoMember(88, IsRequired = false)]
        public int RuleAura
        {
            get { return _RuleAura; }
            set { _RuleAura = value; RuleAuraHasVal = true; }
        }
        public bool RuleAuraSpecified { get { var __val__ = RuleAura; return RuleAuraHasVal; } }

        /// <summary>
        /// LingJiang is another repeated int list, with key (89 &lt;&lt; 3) | 0 = 712, written as
        /// two bytes before each element when unpacked.
        /// </summary>
        [global::ProtoBuf.ProtoMember(89, TypeName = "Shark.int")]
        public List<int> LingJiang = new List<int>();

        /// <summary>
        /// LongHun carries the highest number, 90. A new member needs a number not already used
        /// here, not necessarily 91.
        /// </summary>
        public int _LongHun;
        [global::ProtoBuf.ProtoMember(90, IsRequired = false)]
        public int LongHun
        {
            get { return _LongHun; }
            set { _LongHun = value; LongHunHasVal = true; }
        }
        public bool LongHunSpecified { get { var __val__ = LongHun; return LongHunHasVal; } }

        /// <summary>
        /// Presence flags are private and all start false. A freshly constructed message therefore
        /// reports every Specified property as false, and only the property setters above raise a
        /// flag.
        /// </summary>
        private bool serverIdHasVal = false;
        private bool guidHasVal = false;
        private bool sceneInstHasVal = false;
        private bool sceneClassHasVal = false;
        private bool dataIdHasVal = false;
        private bool posXHasVal = false;
        private bool posZHasVal = false;
        /// <summary>
        /// Used together with a null check: nameSpecified needs both this flag and a non-null
        /// _name.
        /// </summary>
        private bool nameHasVal = false;
        private bool nMenPaiHasVal = false;
        private bool facedirHasVal = false;
        private bool isDieHasVal = false;
        private bool ReliveTimeHasVal = false;
        private bool PKModleHasVal = false;
        private bool MountIDHasVal = false;
        private bool MoveSpeedHasVal = false;
        private bool ClothModelIDHasVal = false;
        private bool WeaponModelIDHasVal = false;
        private bool CurTitleIDHasVal = false;
        private bool VipCostHasVal = false;
        private bool bindparentHasVal = false;
        private bool bindTypeHasVal = false;
        private bool isEnemy2SelfHasVal = false;
        private bool nLevelHasVal = false;
        private bool nCampHasVal = false;
        private bool isFlyingHasVal = false;
        private bool posYHasVal = false;
        private bool horDirXHasVal = false;
        private bool horDirYHasVal = false;
        private bool horDirZHasVal = false;
        private bool vertDirXHasVal = false;
        private bool vertDirYHasVal = false;
        private bool vertDirZHasVal = false;
        private bool flySpeedHasVal = false;
        private bool animIdHasVal = false;
        private bool needFaceToHasVal = false;
        private bool CombatStateHasVal = false;
        private bool ShowStarSoulModelIndexHasVal = false;
        private bool realmBigLevelHasVal = false;
        private bool realmSmallLevelHasVal = false;
        private bool WingIdHasVal = false;
        private bool TitleIdHasVal = false;
        private bool BianShenIdHasVal = false;
        private bool MoveTargetPosXHasVal = false;
        private bool MoveTargetPosZHasVal = false;
        private bool TeamIdHasVal = false;
        private bool InTeamShipNotCanAttackedHasVal = false;
        private bool SkillExIdHasVal = false;
        private bool SkillTargetIdHasVal = false;
        private bool PkValueHasVal = false;
        private bool GuildGuidHasVal = false;
        private bool ActiveBloodAwakenIdHasVal = false;
        private bool GuildNameHasVal = false;
        private bool GuildPositionHasVal = false;
        private bool TeamShipIdHasVal = false;
        private bool PvpCampHasVal = false;
        /// <summary>
        /// Starts false even though PartnerName is marked required, so a new instance reports
        /// PartnerNameSpecified false until PartnerName is assigned.
        /// </summary>
        private bool PartnerNameHasVal = false;
        private bool PartnerGuidHasVal = false;
        private bool ChangeJobLevelHasVal = false;
        private bool ShouHuIdHasVal = false;
        private bool StarCountHasVal = false;
        private bool ActivityAvatarIdHasVal = false;
        private bool ServerNameHasVal = false;
        private bool IsInOtherWorldHasVal = false;
        private bool PartnerDateHasVal = false;
        private bool PartnerMenpaiHasVal = false;
        private bool CurTalkBubbleIDHasVal = false;
        private bool CurHeadWearIDHasVal = false;
        private bool XingHunSelectIdHasVal = false;
        /// <summary>
        /// One of three flags for nested messages (with PartnerKneadfaceDataHasVal and
        /// QQDataHasVal) whose Specified getters also test for null.
        /// </summary>
        private bool KneadFaceFinalDataHasVal = false;
        private bool HairModelIDHasVal = false;
        private bool FreeVipLevelHasVal = false;
        private bool SexHasVal = false;
        private bool PartnerKneadfaceDataHasVal = false;
        private bool PartnerHairHasVal = false;
        private bool LingGangStepLevelHasVal = false;
        private bool IsLingGangValueCDHasVal = false;
        private bool isUseSkillListHasVal = false;
        private bool ShowWarPetGuidHasVal = false;
        private bool ShowWarPetIdHasVal = false;
        private bool BattleCampHasVal = false;
        private bool SubmitTypeHasVal = false;
        private bool QQDataHasVal = false;
        private bool RuleAuraHasVal = false;
        /// <summary>
        /// Each member needs its flag here, a setter that raises it and a Specified getter that
        /// reads it. A Specified getter reading a flag that no setter raises would always report
        /// the member as unset.
        /// </summary>
        private bool LongHunHasVal = false;
    }
}
