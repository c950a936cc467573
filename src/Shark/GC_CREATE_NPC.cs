/*
 * Describes one object for the receiving side to create, as a protobuf-net message with members
 * numbered up to 41: ids, position and facing, movement, ownership, skill and impact data, health,
 * links to parent and child objects, and an optional nested king data block. Every scalar and
 * string follows one pattern: a public underscore field, a property whose setter also sets a
 * private presence flag, and a Specified getter that returns that flag. This lets protobuf-net
 * tell assigned values from defaults. The lists start empty and carry no flag.
 */
using ProtoBuf;

namespace Shark
{
    /// <summary>
    /// 创建NPC 
    /// </summary>
    [Message((ushort)18)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_CREATE_NPC
	{
		/// <summary>
		/// Members 1 to 8, 10, 11, 16, 21, 31, 32, 34 to 36 and 40 are marked required, and the
		/// rest are optional. An unset serverId reads 0 with serverIdSpecified false, so a zero
		/// that was sent differs from a defaulted zero only through the flag.
		/// </summary>
		public int _serverId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int serverId
        {
            get { return _serverId; }
            set { _serverId = value; serverIdHasVal = true; }
        }

        private bool serverIdHasVal = false;
        public bool serverIdSpecified { get { var val = serverId; return serverIdHasVal; } }
		public int _sceneInst;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int sceneInst
        {
            get { return _sceneInst; }
            set { _sceneInst = value; sceneInstHasVal = true; }
        }

        private bool sceneInstHasVal = false;
        public bool sceneInstSpecified { get { var val = sceneInst; return sceneInstHasVal; } }
		public int _sceneClass;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int sceneClass
        {
            get { return _sceneClass; }
            set { _sceneClass = value; sceneClassHasVal = true; }
        }

        private bool sceneClassHasVal = false;
        public bool sceneClassSpecified { get { var val = sceneClass; return sceneClassHasVal; } }
		public int _dataId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int dataId
        {
            get { return _dataId; }
            set { _dataId = value; dataIdHasVal = true; }
        }

        private bool dataIdHasVal = false;
        public bool dataIdSpecified { get { var val = dataId; return dataIdHasVal; } }
		/// <summary>
		/// The position is split between posX and posZ here and posY at member 21. Each is flagged
		/// on its own, so setting one does not mark the others present.
		/// </summary>
		public float _posX;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public float posX
        {
            get { return _posX; }
            set { _posX = value; posXHasVal = true; }
        }

        private bool posXHasVal = false;
        public bool posXSpecified { get { var val = posX; return posXHasVal; } }
		public float _posZ;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public float posZ
        {
            get { return _posZ; }
            set { _posZ = value; posZHasVal = true; }
        }

        private bool posZHasVal = false;
        public bool posZSpecified { get { var val = posZ; return posZHasVal; } }
		public int _curforce;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int curforce
        {
            get { return _curforce; }
            set { _curforce = value; curforceHasVal = true; }
        }

        private bool curforceHasVal = false;
        public bool curforceSpecified { get { var val = curforce; return curforceHasVal; } }
		public string _name;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true)]
		public string name
        {
            get { return _name; }
            set { _name = value; nameHasVal = true; }
        }

        private bool nameHasVal = false;
        /// <summary>
        /// Unlike the numeric members, name counts as present only when the flag is set and the
        /// value is non-null. Assigning null marks it set, yet nameSpecified still returns false.
        /// </summary>
        public bool nameSpecified { get { var val = name; return val != null && nameHasVal; } }
		/// <summary>
		/// facedir is a single float rather than a vector, unlike the faceX, faceY and faceZ
		/// members of CG_FLYSTATE.
		/// </summary>
		public float _facedir;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true)]
		public float facedir
        {
            get { return _facedir; }
            set { _facedir = value; facedirHasVal = true; }
        }

        private bool facedirHasVal = false;
        public bool facedirSpecified { get { var val = facedir; return facedirHasVal; } }
		public float _movespeed;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true)]
		public float movespeed
        {
            get { return _movespeed; }
            set { _movespeed = value; movespeedHasVal = true; }
        }

        private bool movespeedHasVal = false;
        public bool movespeedSpecified { get { var val = movespeed; return movespeedHasVal; } }
		public int _ModelVisualID;
		/// <summary>
		/// Members 12 to 15 are optional, and their properties read 0 when absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false)]
		public int ModelVisualID
        {
            get { return _ModelVisualID; }
            set { _ModelVisualID = value; ModelVisualIDHasVal = true; }
        }

        private bool ModelVisualIDHasVal = false;
        public bool ModelVisualIDSpecified { get { var val = ModelVisualID; return ModelVisualIDHasVal; } }
		public int _WeaponModelID;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false)]
		public int WeaponModelID
        {
            get { return _WeaponModelID; }
            set { _WeaponModelID = value; WeaponModelIDHasVal = true; }
        }

        private bool WeaponModelIDHasVal = false;
        public bool WeaponModelIDSpecified { get { var val = WeaponModelID; return WeaponModelIDHasVal; } }
		public int _Profession;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false)]
		public int Profession
        {
            get { return _Profession; }
            set { _Profession = value; ProfessionHasVal = true; }
        }

        private bool ProfessionHasVal = false;
        public bool ProfessionSpecified { get { var val = Profession; return ProfessionHasVal; } }
		public int _stealthLeve;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false)]
		public int stealthLeve
        {
            get { return _stealthLeve; }
            set { _stealthLeve = value; stealthLeveHasVal = true; }
        }

        private bool stealthLeveHasVal = false;
        public bool stealthLeveSpecified { get { var val = stealthLeve; return stealthLeveHasVal; } }
		public int _bindparent;
		/// <summary>
		/// bindparent and bindType (member 31) are required ints, while bindchildren is a plain
		/// list with no flag. Nothing in this class relates bindparent to the entries of
		/// bindchildren.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = true)]
		public int bindparent
        {
            get { return _bindparent; }
            set { _bindparent = value; bindparentHasVal = true; }
        }

        private bool bindparentHasVal = false;
        public bool bindparentSpecified { get { var val = bindparent; return bindparentHasVal; } }
        /// <summary>
        /// Child links go out as repeated ints. The list starts empty, but because the field is
        /// public, a caller can replace it with another list or with null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> bindchildren = new System.Collections.Generic.List<int>();
		public int _CombatState;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false)]
		public int CombatState
        {
            get { return _CombatState; }
            set { _CombatState = value; CombatStateHasVal = true; }
        }

        private bool CombatStateHasVal = false;
        public bool CombatStateSpecified { get { var val = CombatState; return CombatStateHasVal; } }
		public bool _isDie;
		/// <summary>
		/// isDie is optional, and an absent value reads false. Only isDieSpecified separates that
		/// from an explicit false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(19, IsRequired = false)]
		public bool isDie
        {
            get { return _isDie; }
            set { _isDie = value; isDieHasVal = true; }
        }

        private bool isDieHasVal = false;
        public bool isDieSpecified { get { var val = isDie; return isDieHasVal; } }
		/// <summary>
		/// BornEndTime, OwnerId, LifeEndTime, HpMax and CurHp are the only long members.
		/// BornEndTime and LifeEndTime are optional and read 0 when absent, and the class gives
		/// none of them a unit or range.
		/// </summary>
		public long _BornEndTime;
		[global::ProtoBuf.ProtoMember(20, IsRequired = false)]
		public long BornEndTime
        {
            get { return _BornEndTime; }
            set { _BornEndTime = value; BornEndTimeHasVal = true; }
        }

        private bool BornEndTimeHasVal = false;
        public bool BornEndTimeSpecified { get { var val = BornEndTime; return BornEndTimeHasVal; } }
		public float _posY;
		[global::ProtoBuf.ProtoMember(21, IsRequired = true)]
		public float posY
        {
            get { return _posY; }
            set { _posY = value; posYHasVal = true; }
        }

        private bool posYHasVal = false;
        public bool posYSpecified { get { var val = posY; return posYHasVal; } }
		public float _MoveTargetPosX;
		/// <summary>
		/// MoveTargetPosX and MoveTargetPosZ are optional and independent, so one can be flagged
		/// without the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(22, IsRequired = false)]
		public float MoveTargetPosX
        {
            get { return _MoveTargetPosX; }
            set { _MoveTargetPosX = value; MoveTargetPosXHasVal = true; }
        }

        private bool MoveTargetPosXHasVal = false;
        public bool MoveTargetPosXSpecified { get { var val = MoveTargetPosX; return MoveTargetPosXHasVal; } }
		public float _MoveTargetPosZ;
		[global::ProtoBuf.ProtoMember(23, IsRequired = false)]
		public float MoveTargetPosZ
        {
            get { return _MoveTargetPosZ; }
            set { _MoveTargetPosZ = value; MoveTargetPosZHasVal = true; }
        }

        private bool MoveTargetPosZHasVal = false;
        public bool MoveTargetPosZSpecified { get { var val = MoveTargetPosZ; return MoveTargetPosZHasVal; } }
		public string _OwnerName;
		[global::ProtoBuf.ProtoMember(24, IsRequired = false)]
		public string OwnerName
        {
            get { return _OwnerName; }
            set { _OwnerName = value; OwnerNameHasVal = true; }
        }

        private bool OwnerNameHasVal = false;
        /// <summary>
        /// OwnerName, like name, counts as present only when it is both flagged and non-null.
        /// </summary>
        public bool OwnerNameSpecified { get { var val = OwnerName; return val != null && OwnerNameHasVal; } }
		public long _OwnerId;
		[global::ProtoBuf.ProtoMember(25, IsRequired = false)]
		public long OwnerId
        {
            get { return _OwnerId; }
            set { _OwnerId = value; OwnerIdHasVal = true; }
        }

        private bool OwnerIdHasVal = false;
        public bool OwnerIdSpecified { get { var val = OwnerId; return OwnerIdHasVal; } }
		public int _OwnerTeamId;
		[global::ProtoBuf.ProtoMember(26, IsRequired = false)]
		public int OwnerTeamId
        {
            get { return _OwnerTeamId; }
            set { _OwnerTeamId = value; OwnerTeamIdHasVal = true; }
        }

        private bool OwnerTeamIdHasVal = false;
        public bool OwnerTeamIdSpecified { get { var val = OwnerTeamId; return OwnerTeamIdHasVal; } }
		public int _SkillExId;
		/// <summary>
		/// SkillExId, SkillTargetId and StartAnimaId are optional ints. Each reads 0 when never
		/// set, so only its Specified getter distinguishes an unset id from a real 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(27, IsRequired = false)]
		public int SkillExId
        {
            get { return _SkillExId; }
            set { _SkillExId = value; SkillExIdHasVal = true; }
        }

        private bool SkillExIdHasVal = false;
        public bool SkillExIdSpecified { get { var val = SkillExId; return SkillExIdHasVal; } }
		public int _SkillTargetId;
		[global::ProtoBuf.ProtoMember(28, IsRequired = false)]
		public int SkillTargetId
        {
            get { return _SkillTargetId; }
            set { _SkillTargetId = value; SkillTargetIdHasVal = true; }
        }

        private bool SkillTargetIdHasVal = false;
        public bool SkillTargetIdSpecified { get { var val = SkillTargetId; return SkillTargetIdHasVal; } }
        /// <summary>
        /// ImpactId is a repeated int list with no count member of its own, so its length is
        /// however many elements were added.
        /// </summary>
        [global::ProtoBuf.ProtoMember(29, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> ImpactId = new System.Collections.Generic.List<int>();
		public int _StartAnimaId;
		[global::ProtoBuf.ProtoMember(30, IsRequired = false)]
		public int StartAnimaId
        {
            get { return _StartAnimaId; }
            set { _StartAnimaId = value; StartAnimaIdHasVal = true; }
        }

        private bool StartAnimaIdHasVal = false;
        public bool StartAnimaIdSpecified { get { var val = StartAnimaId; return StartAnimaIdHasVal; } }
		public int _bindType;
		[global::ProtoBuf.ProtoMember(31, IsRequired = true)]
		public int bindType
        {
            get { return _bindType; }
            set { _bindType = value; bindTypeHasVal = true; }
        }

        private bool bindTypeHasVal = false;
        public bool bindTypeSpecified { get { var val = bindType; return bindTypeHasVal; } }
		public int _Level;
		/// <summary>
		/// Assigning Level or bindType through its property, even to 0, is what makes its Specified
		/// getter return true.
		/// </summary>
		[global::ProtoBuf.ProtoMember(32, IsRequired = true)]
		public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }

        private bool LevelHasVal = false;
        public bool LevelSpecified { get { var val = Level; return LevelHasVal; } }
		public long _LifeEndTime;
		[global::ProtoBuf.ProtoMember(33, IsRequired = false)]
		public long LifeEndTime
        {
            get { return _LifeEndTime; }
            set { _LifeEndTime = value; LifeEndTimeHasVal = true; }
        }

        private bool LifeEndTimeHasVal = false;
        public bool LifeEndTimeSpecified { get { var val = LifeEndTime; return LifeEndTimeHasVal; } }
		public long _HpMax;
		[global::ProtoBuf.ProtoMember(34, IsRequired = true)]
		public long HpMax
        {
            get { return _HpMax; }
            set { _HpMax = value; HpMaxHasVal = true; }
        }

        private bool HpMaxHasVal = false;
        public bool HpMaxSpecified { get { var val = HpMax; return HpMaxHasVal; } }
		/// <summary>
		/// HpMax and CurHp are both required longs, and nothing here keeps CurHp at or below HpMax.
		/// </summary>
		public long _CurHp;
		[global::ProtoBuf.ProtoMember(35, IsRequired = true)]
		public long CurHp
        {
            get { return _CurHp; }
            set { _CurHp = value; CurHpHasVal = true; }
        }

        private bool CurHpHasVal = false;
        public bool CurHpSpecified { get { var val = CurHp; return CurHpHasVal; } }
		public int _WorldBossAwardObjId;
		[global::ProtoBuf.ProtoMember(36, IsRequired = true)]
		public int WorldBossAwardObjId
        {
            get { return _WorldBossAwardObjId; }
            set { _WorldBossAwardObjId = value; WorldBossAwardObjIdHasVal = true; }
        }

        private bool WorldBossAwardObjIdHasVal = false;
        public bool WorldBossAwardObjIdSpecified { get { var val = WorldBossAwardObjId; return WorldBossAwardObjIdHasVal; } }
        /// <summary>
        /// DamageList is declared before members 37 and 38 but carries number 39. protobuf-net
        /// identifies members by number, so moving a declaration does not change the wire format,
        /// while renumbering does.
        /// </summary>
        [global::ProtoBuf.ProtoMember(39, TypeName = "Shark.WorldBossDamageUnit")]
		public System.Collections.Generic.List<WorldBossDamageUnit> DamageList = new System.Collections.Generic.List<WorldBossDamageUnit>();
		public int _ParentRolebaseId;
		/// <summary>
		/// ParentRolebaseId is optional member 37, and an unset value reads 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(37, IsRequired = false)]
		public int ParentRolebaseId
        {
            get { return _ParentRolebaseId; }
            set { _ParentRolebaseId = value; ParentRolebaseIdHasVal = true; }
        }

        private bool ParentRolebaseIdHasVal = false;
        public bool ParentRolebaseIdSpecified { get { var val = ParentRolebaseId; return ParentRolebaseIdHasVal; } }
		public SMDKingAvatarData _KingData;
		[global::ProtoBuf.ProtoMember(38, IsRequired = false)]
		public SMDKingAvatarData KingData
        {
            get { return _KingData; }
            set { _KingData = value; KingDataHasVal = true; }
        }

        private bool KingDataHasVal = false;
        /// <summary>
        /// KingData holds a nested SMDKingAvatarData message. Its Specified getter needs a non-null
        /// reference as well as the flag, so assigning null reports it as absent.
        /// </summary>
        public bool KingDataSpecified { get { return KingData != null && KingDataHasVal; } }
		public int _CopySceneNPCInSceneID;
		/// <summary>
		/// Member 40 is required, and RobotId, at member 41, carries the highest number in the
		/// message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(40, IsRequired = true)]
		public int CopySceneNPCInSceneID
        {
            get { return _CopySceneNPCInSceneID; }
            set { _CopySceneNPCInSceneID = value; CopySceneNPCInSceneIDHasVal = true; }
        }

        private bool CopySceneNPCInSceneIDHasVal = false;
        public bool CopySceneNPCInSceneIDSpecified { get { var val = CopySceneNPCInSceneID; return CopySceneNPCInSceneIDHasVal; } }
		public int _RobotId;
		[global::ProtoBuf.ProtoMember(41, IsRequired = false)]
		public int RobotId
        {
            get { return _RobotId; }
            set { _RobotId = value; RobotIdHasVal = true; }
        }

        private bool RobotIdHasVal = false;
        public bool RobotIdSpecified { get { var val = RobotId; return RobotIdHasVal; } }
	}
}
