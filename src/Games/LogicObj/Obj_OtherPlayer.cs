/*
 * Most look and follower fields sit behind virtual properties so a derived class can react when
 * they change; here they only store. The team id setter calls OnTeamIdChange only on a real
 * change, and leaving a team stops a follow move. The activity avatar and GZLY effect remember the
 * id shown, so hiding a different id does nothing. Server fly replies set IsFlying and
 * IsFlyMoving, and FlyMove jumps straight to SyncPos.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;
using Games.GlobeDefine;

namespace Games.LogicObj
{
    /// <summary>
    /// A player in the scene (the main player derives from it): looks (model, weapon, hair, colours,
    /// wing), partner, guild, team and team ship, PK mode and camp, mount and the pets that follow
    /// it (star soul, war pet, xing hun), its head board, and flying.
    /// </summary>
    public class Obj_OtherPlayer : Obj_Character
    {
        public PlayerHeadInfo m_playerHeadInfo = null;
        public ComponentBase ShouHuLogic = null;

        // Looks.
        private int m_ShowModelID = -1;
        public virtual int ShowModelID
        {
            get { return m_ShowModelID; }
            set { m_ShowModelID = value; }
        }
        public int ShowDefaultModelId = -1;
        /// <summary>
        /// ChangePlayerWeaponModel sets this and ShowWeaponModelId together; the overload with no
        /// argument reapplies this one.
        /// </summary>
        public int CurWeaponModelID = -1;
        private int m_ShowWeaponModelId = -1;
        public virtual int ShowWeaponModelId
        {
            get { return m_ShowWeaponModelId; }
            set { m_ShowWeaponModelId = value; }
        }
        public int ShowHairId = -1;
        public int CurHairModelID = -1;
        private int m_ModelVisualID = -1;
        public virtual int ModelVisualID
        {
            get { return m_ModelVisualID; }
            set { m_ModelVisualID = value; }
        }
        public int StarCount = 0;
        /// <summary>
        /// Starts empty; the setter replaces the list object instead of copying into it.
        /// </summary>
        protected List<AvatarColorInfo> m_AvatarColorInfos = new List<AvatarColorInfo>();
        public virtual List<AvatarColorInfo> AvatarColorInfos
        {
            get { return m_AvatarColorInfos; }
            set { m_AvatarColorInfos = value; }
        }
        public SMDKneadFaceFinalData m_KneadFaceData = null;
        public SMDQQGameData QQData = null;

        // Social.
        public string PartnerName = "";
        public long PartnerGuid = -1;
        public long m_GuildGuid = -1;
        public string GuildName = "";
        public int GuildPosition = 0;
        /// <summary>
        /// -1 by default; IsInTeam needs a value above 0, so 0 also means no team.
        /// </summary>
        public int m_nTeamId = -1;
        private int m_TeamShipId = -1;
        public virtual int TeamShipId
        {
            get { return m_TeamShipId; }
            set { m_TeamShipId = value; }
        }
        /// <summary>
        /// Only counts while the player is in a team ship, as IsInTeamShipCanNotMove shows.
        /// </summary>
        public bool m_bInTeamShipNotCanAttacked = false;

        // Fighting.
        public int m_nPkModle = 0;
        /// <summary>
        /// -1 means no camp; IsWildEnemyForMainPlayer compares camps only when this is 0 or above.
        /// </summary>
        public int PvpCamp = -1;
        public int BattleCamp = -1;
        private int m_StealthLev = 0;
        public virtual int StealthLev
        {
            get { return m_StealthLev; }
            set { m_StealthLev = value; }
        }
        public bool IsOnBloodAwakenDie = false;

        // Followers.
        public Obj_XingHun XingHunObj = null;
        private long m_ShowWarPetId = -1;
        public virtual long ShowWarPetId
        {
            get { return m_ShowWarPetId; }
            set { m_ShowWarPetId = value; }
        }
        private int m_ShowStarSoulId = -1;
        public virtual int ShowStarSoulId
        {
            get { return m_ShowStarSoulId; }
            set { m_ShowStarSoulId = value; }
        }
        private List<int> m_ShowMaiDianStarSoulId = new List<int>();
        public virtual List<int> ShowMaiDianStarSoulId
        {
            get { return m_ShowMaiDianStarSoulId; }
            set { m_ShowMaiDianStarSoulId = value; }
        }
        private int m_XingHunSelectId = -1;
        public virtual int XingHunSelectId
        {
            get { return m_XingHunSelectId; }
            set { m_XingHunSelectId = value; }
        }

        // Flying as the server syncs it.
        public Vector3 SyncPos = Vector3.zero;
        public Vector3 SynFace = Vector3.zero;
        public Vector3 OptHorDir = Vector3.zero;
        public Vector3 OptVertDir = Vector3.zero;
        public float OptSpeed = 0f;
        /// <summary>Seconds the next synced fly step waits; reset to 0 by each step from the server.</summary>
        public float DelayTime = 0f;
        /// <summary>
        /// -1 until FlyMove or SetFancyAnimState gives an id.
        /// </summary>
        public int FancyAnimState = -1;
        /// <summary>QingXuan: what the player hands in (0 none, 1 and 2 the two kinds).</summary>
        public int QXSubmitType = 0;

        /// <summary>
        /// -1 means no wing; InitWingModel and LoadWing fill it from BaseAttr.WingId.
        /// </summary>
        public int WingEffectId = -1;
        public int LingGangStepLevel = 0;
        public bool IsLingGangValueCD = false;
        public bool IsInMainPlayerPKList = false;
        public int BetterLevel = 0;

        private bool m_IsGZLYEffectShown = false;
        private bool m_IsActivityAvatarShown = false;
        /// <summary>
        /// Remembered so HideGZLYEffect with an id hides only what this id showed.
        /// </summary>
        private int m_GZLYEffectId = -1;
        /// <summary>
        /// Remembered with its action index so HideActivityAvatar can match it.
        /// </summary>
        private int m_ActivityAvatarId = -1;
        private int m_ActivityAvatarAniIndex = -1;

        public Obj_OtherPlayer()
        {
            // Runs after the base initializers, so the type becomes OBJ_OTHER_PLAYER instead of
            // Obj's OBJ.
            m_ObjType = GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER;
        }

        public override long GuildGuid
        {
            get { return m_GuildGuid; }
        }

        public virtual int PkModle
        {
            get { return m_nPkModle; }
            set { m_nPkModle = value; }
        }

        public int TeamId
        {
            get { return m_nTeamId; }
            set
            {
                // Setting the same id again does not call OnTeamIdChange a second time.
                if (m_nTeamId != value)
                {
                    m_nTeamId = value;
                    OnTeamIdChange();
                }
            }
        }

        #region team

        public bool IsInTeam()
        {
            return m_nTeamId > 0;
        }

        public bool IsTeamLeader()
        {
            // Compares this player's GUID with the team manager's leader guid; without a team the
            // result is false.
            return IsInTeam() && GameManager.gameManager.TeamManager.GuidTeamLeader == GUID;
        }

        public bool IsInTeamShip()
        {
            return TeamShipId > 0;
        }

        public bool IsInTeamShipCanNotMove()
        {
            return IsInTeamShip() && m_bInTeamShipNotCanAttacked;
        }

        public virtual void OnTeamIdChange()
        {
            // Only leaving a team acts here; joining one changes nothing.
            if (!IsInTeam())
            {
                LeaveTeamFollow();
            }
        }

        public void LeaveTeamFollow()
        {
            // A stop is issued only while there is a move target.
            if (MoveTarget != null)
            {
                StopMove();
            }
        }

        #endregion

        #region looks

        public void ChangeModel(int nModelId)
        {
            // ModelID and ShowModelID always get the same id here.
            ModelID = nModelId;
            ShowModelID = nModelId;
        }

        public void ChangePlayerWeaponModel(int nWeaponModelId)
        {
            CurWeaponModelID = nWeaponModelId;
            ShowWeaponModelId = nWeaponModelId;
        }

        // 按当前武器编号重建武器
        public void ChangePlayerWeaponModel()
        {
            // Rebuilds with the current weapon id, for example after the model has been reloaded.
            ChangePlayerWeaponModel(CurWeaponModelID);
        }

        public void ShowGZLYEffect()
        {
            m_IsGZLYEffectShown = true;
        }

        public void HideGZLYEffect()
        {
            m_IsGZLYEffectShown = false;
        }

        public void ShowAvtivityAvatar()
        {
            m_IsActivityAvatarShown = true;
        }

        public void HideActivityAvatar()
        {
            m_IsActivityAvatarShown = false;
        }

        // 显示某个活动外观 (动作序号 nAniIndex)
        public void ShowAvtivityAvatar(int nAvatarId, int nAniIndex)
        {
            // Stores the avatar id and action index before setting the shown flag.
            m_ActivityAvatarId = nAvatarId;
            m_ActivityAvatarAniIndex = nAniIndex;
            ShowAvtivityAvatar();
        }

        public void HideActivityAvatar(int nAvatarId, int nAniIndex)
        {
            // Only the avatar id is matched; the action index passed in is not compared.
            if (m_ActivityAvatarId == nAvatarId)
            {
                HideActivityAvatar();
            }
        }

        // 显示某套规则领域/龙魂特效
        public void ShowGZLYEffect(int nEffectId)
        {
            m_GZLYEffectId = nEffectId;
            ShowGZLYEffect();
        }

        public void HideGZLYEffect(int nEffectId)
        {
            // A hide for an effect id other than the one last shown leaves the flag set.
            if (m_GZLYEffectId == nEffectId)
            {
                HideGZLYEffect();
            }
        }

        public void InitWingModel()
        {
            // Without base attributes the wing is -1.
            WingEffectId = BaseAttr != null ? BaseAttr.WingId : -1;
        }

        public void ChangeWingEffect(int nWingId)
        {
            WingEffectId = nWingId;
        }

        // 加载翅膀：不给编号时用角色属性里的翅膀
        public void LoadWing(int nWingId = -1)
        {
            // A negative id means the wing from base attributes: LoadWing() uses BaseAttr.WingId,
            // while LoadWing(0) uses 0 as given.
            if (nWingId < 0)
            {
                nWingId = BaseAttr != null ? BaseAttr.WingId : -1;
            }
            ChangeWingEffect(nWingId);
        }

        public void ChangeHeadPic()
        {
            OptHeadPicChange();
        }

        public void InitXingHunObj(int nXingHunId)
        {
            XingHunSelectId = nXingHunId;
        }

        public void ChangeLingGangStepLevel(int nLevel)
        {
            LingGangStepLevel = nLevel;
        }

        public void ChangeLingGangValueCDState(bool bCD)
        {
            IsLingGangValueCD = bCD;
            // Stores the state and also passes it to SetLingGangValueCDState.
            SetLingGangValueCDState(bCD);
        }

        public void UpdateBetterLevel()
        {
            // Takes the player's level, or 0 without base attributes.
            BetterLevel = BaseAttr != null ? BaseAttr.Level : 0;
        }

        public void UpdateQXCollectState()
        {
            // Reapplies the current animation state so a changed QingXuan state shows.
            SetObjAnimState(CurObjAnimState);
        }

        public void ResetVisibal()
        {
            // ModelNode may be the object itself when there is no "Model" child, and
            // CanActiveModel decides its visibility.
            if (ModelNode != null)
            {
                ModelNode.SetActive(CanActiveModel());
            }
        }

        #endregion

        #region fighting and flying

        public bool IsWildEnemyForMainPlayer
        {
            get
            {
                // None of this applies to the main player itself or when there is none: both give
                // false.
                Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
                if (mainPlayer == null || mainPlayer == this)
                {
                    return false;
                }
                // A shared camp of 0 or above always means not an enemy; two players at -1 skip
                // this test.
                if (PvpCamp >= 0 && PvpCamp == mainPlayer.PvpCamp)
                {
                    return false;
                }
                // Otherwise either side's non-zero PK mode makes an enemy; both at 0 give false.
                return m_nPkModle != 0 || mainPlayer.m_nPkModle != 0;
            }
        }

        public void SetSpeedUpResponse(bool bSpeedUp)
        {
            SetSpeedUp(bSpeedUp);
        }

        // 服务器回复加速时带上当前翅膀能量, 主角据此更新
        public void SetSpeedUpResponse(bool bSpeedUp, int nWingPow)
        {
            SetSpeedUp(bSpeedUp);
            // Only the main player keeps the wing power from the reply.
            Obj_MainPlayer mainPlayer = this as Obj_MainPlayer;
            if (mainPlayer != null)
            {
                mainPlayer.CurWingPower = nWingPow;
            }
        }

        public void ChangeFlyModeResponse(bool bFly)
        {
            IsFlying = bFly;
            // Landing also stops fly movement; taking off leaves IsFlyMoving as it was.
            if (!bFly)
            {
                IsFlyMoving = false;
            }
        }

        /// <summary>
        /// A fly step from the server: the object goes to SyncPos, facing its way if asked.
        /// </summary>
        public void FlyMove(int nAnimId, bool bFaceTo)
        {
            IsFlying = true;
            IsFlyMoving = true;
            FancyAnimState = nAnimId;
            // The facing is set before the jump, while the object still stands where it came from.
            if (bFaceTo)
            {
                FaceTo(SyncPos);
            }
            Position = SyncPos;
        }

        public void SetFancyAnimState(int nAnimId)
        {
            FancyAnimState = nAnimId;
        }

        public void StopFly()
        {
            IsFlying = false;
            IsFlyMoving = false;
        }

        public float GetMountNameBoardHeight()
        {
            // Mounted players get 0.5 extra name board height.
            return IsOnMount() ? 0.5f : 0f;
        }

        public float GetFlyNameBoardHeight()
        {
            // Flying adds 1 to the name board height.
            return IsFlying ? 1f : 0f;
        }

        #endregion
    }
}
