using System.Collections.Generic;
using Shark;
using UnityEngine;
using Games.GlobeDefine;
using UnityEngine.AI;

namespace Games.LogicObj
{
    /// <summary>
    /// A living scene object: attributes, skills, animation state, movement towards a point or a
    /// target, combat state, death and relife, binding to another object, flying and the name board.
    /// Players and NPCs derive from it; the Opt...Change hooks run when the server changes an
    /// attribute.
    /// </summary>
    public class Obj_Character : Obj
    {
        // Distance at which a move counts as arrived.
        protected const float MoveStopDistance = 0.2f;

        protected BaseAttr m_BaseAttr = null;
        public virtual BaseAttr BaseAttr
        {
            get { return m_BaseAttr; }
            set { m_BaseAttr = value; }
        }

        private int m_MenPai = 0;
        public virtual int MenPai
        {
            get { return m_MenPai; }
            set { m_MenPai = value; }
        }

        private int m_Sex = 0;
        public virtual int Sex
        {
            get { return m_Sex; }
            set { m_Sex = value; }
        }

        private long m_GuildGuid = -1;
        public virtual long GuildGuid
        {
            get { return m_GuildGuid; }
            set { m_GuildGuid = value; }
        }

        private int m_MountID = -1;
        public virtual int MountID
        {
            get { return m_MountID; }
            set { m_MountID = value; }
        }

        private int m_BianShenId = -1;
        public virtual int BianShenId
        {
            get { return m_BianShenId; }
            set { m_BianShenId = value; }
        }

        public long GUID = -1;

        protected SkillCore m_SkillCore = null;
        public SkillCore SkillCore
        {
            get { return m_SkillCore; }
            set { m_SkillCore = value; }
        }

        public AnimationLogic AnimLogic = null;
        public NavMeshAgent NavAgent = null;

        public GameDefine_Globe.OBJ_ANIMSTATE CurObjAnimState = GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR;
        public ECombatState CombatState = ECombatState.Peace;

        public int CurUseSkillId = -1;
        protected int m_nBloodAwakenId = -1;
        public int BloodAwakenId
        {
            get { return m_nBloodAwakenId; }
            set { m_nBloodAwakenId = value; }
        }
        public bool IsEnteringBlood = false;

        // Movement.
        public bool IsMoving = false;
        public GameObject MoveTarget = null;
        public Vector3 VecTargetPos = Vector3.zero;
        protected Transform m_moveTargetTrans = null;
        public float MoveSpeed = 5f;
        public float DisToPlayer = 0f;
        public float DeltaHeight = 0f;

        // States set by the server.
        private bool m_bIsDie = false;
        private bool m_bIsBorning = false;
        public bool m_IsStun = false;
        public bool m_IsFrozen = false;
        public bool IsImprisoned = false;
        public bool IsSpeedup = false;
        public bool IsLightState = false;
        public bool IsJiFei = false;
        public bool IsCombatLimit = false;
        public bool HasSelected = false;

        // Flying.
        public bool IsFlying = false;
        public bool IsFlyMoving = false;
        public bool IsCanFlyOperate = true;

        // Binding to another object (carried by or carrying it).
        public bool m_bIsInBind = false;
        public int BindParent = -1;

        // Name board.
        public GameObject HeadInfoBoard = null;
        private bool m_bShowNameBoard = true;
        private bool m_bShowTitle = true;
        private Color m_NameBoardColor = Color.white;

        public Obj MountObj = null;

        #region init and update

        public override void OnInit()
        {
            base.OnInit();
            if (m_SkillCore == null)
            {
                m_SkillCore = new SkillCore(this);
            }
        }

        public virtual bool Init(Obj_Init_Data initData)
        {
            if (initData == null)
            {
                return false;
            }
            ServerID = initData.m_ServerID;
            ModelID = initData.m_CharModelID;
            m_bIsDie = initData.m_IsDie;
            IsMoving = initData.m_bIsMoving;
            if (BaseAttr != null)
            {
                BaseAttr.CurHp = initData.m_nCurHp;
                BaseAttr.HpMax = initData.m_nHpMax;
                BaseAttr.Force = initData.m_Force;
            }
            Position = new Vector3(initData.m_fX, Position.y, initData.m_fZ);
            return true;
        }

        public void InitNavAgent()
        {
            if (NavAgent == null && gameObject != null)
            {
                NavAgent = gameObject.GetComponent<NavMeshAgent>();
                if (NavAgent == null)
                {
                    NavAgent = gameObject.AddComponent<NavMeshAgent>();
                }
            }
        }

        protected override void Update()
        {
            UpdateTargetMove();
        }

        #endregion

        #region movement

        public virtual void MoveTo(Vector3 targetPos, GameObject target = null, float fStopRange = MoveStopDistance)
        {
            VecTargetPos = targetPos;
            MoveTarget = target;
            m_moveTargetTrans = target != null ? target.transform : null;
            IsMoving = true;
            if (NavAgent != null && NavAgent.isActiveAndEnabled)
            {
                NavAgent.destination = targetPos;
            }
        }

        public virtual void StopMove()
        {
            IsMoving = false;
            MoveTarget = null;
            m_moveTargetTrans = null;
        }

        /// <summary>
        /// Moves the object a frame's distance towards the move target.
        /// </summary>
        protected virtual void UpdateTargetMove()
        {
            if (!IsMoving || ObjTransform == null)
            {
                return;
            }
            if (m_moveTargetTrans != null)
            {
                VecTargetPos = m_moveTargetTrans.position;
            }
            Vector3 pos = ObjTransform.position;
            Vector3 delta = new Vector3(VecTargetPos.x - pos.x, 0, VecTargetPos.z - pos.z);
            float step = MoveSpeed * (IsSpeedup ? 2f : 1f) * Time.deltaTime;
            if (delta.magnitude <= Mathf.Max(step, MoveStopDistance))
            {
                ObjTransform.position = new Vector3(VecTargetPos.x, pos.y, VecTargetPos.z);
                StopMove();
                OnMoveOver();
                return;
            }
            FaceTo(VecTargetPos);
            ObjTransform.position = pos + delta.normalized * step;
        }

        protected virtual void OnMoveOver()
        {
        }

        public void FaceTo(Vector3 pos)
        {
            if (ObjTransform == null)
            {
                return;
            }
            Vector3 dir = new Vector3(pos.x - ObjTransform.position.x, 0, pos.z - ObjTransform.position.z);
            if (dir.sqrMagnitude > 0.0001f)
            {
                ObjTransform.rotation = Quaternion.LookRotation(dir);
            }
        }

        public void SetSpeedUp(bool bSpeedUp)
        {
            IsSpeedup = bSpeedUp;
        }

        public void ResetToFlyIdle()
        {
            IsFlyMoving = false;
            StopMove();
        }

        #endregion

        #region state

        public void SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE state)
        {
            CurObjAnimState = state;
        }

        public bool IsDie()
        {
            return m_bIsDie;
        }

        public virtual void SetDie(bool bDie)
        {
            m_bIsDie = bDie;
            if (bDie)
            {
                StopMove();
            }
        }

        public bool IsBorning()
        {
            return m_bIsBorning;
        }

        public void SetBorning(bool bBorning)
        {
            m_bIsBorning = bBorning;
        }

        public virtual bool OnDie(bool bAttack, bool bCanPlayDeathAnim = true, float attackFlyRange = 0, int attackFlyTime = 0)
        {
            SetDie(true);
            SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_DEATH);
            return true;
        }

        public virtual bool OnCorpse()
        {
            SetDie(true);
            SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_CORPSE);
            return true;
        }

        public virtual bool OnRelife()
        {
            SetDie(false);
            SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR);
            return true;
        }

        public virtual void OnEnterCombat(Obj_Character Target)
        {
            CombatState = ECombatState.Combat;
        }

        public virtual void OnBloodAwaken(int nBloodAwakenId)
        {
            m_nBloodAwakenId = nBloodAwakenId;
            IsEnteringBlood = nBloodAwakenId > 0;
        }

        public void UpdateBloodAwakeState()
        {
            if (m_nBloodAwakenId > 0)
            {
                SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_BLOODAWAKE);
            }
            else if (CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.STATE_BLOODAWAKE)
            {
                SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR);
            }
        }

        public virtual bool IsOnMount()
        {
            return MountID > 0;
        }

        /// <summary>
        /// Gets on the mount (an id above 0) or off it (0 or below).
        /// </summary>
        public virtual void RideOrUnMount(int nMountID)
        {
            MountID = nMountID;
        }

        public virtual void OnUnBindOpt(Vector3 parentPos)
        {
            m_bIsInBind = false;
            BindParent = -1;
            Position = parentPos;
        }

        public void ClearBind()
        {
            m_bIsInBind = false;
            BindParent = -1;
        }

        public virtual bool CanActiveModel()
        {
            return true;
        }

        public virtual bool CanActiveEffect()
        {
            return true;
        }

        protected virtual bool CanPlayRecreationAnimation()
        {
            return !IsDie() && !IsMoving;
        }

        #endregion

        #region animations and effects

        public virtual void OnAnimationFinish(int animationID)
        {
        }

        public virtual void PlayJumpAnim()
        {
            OnPlayJumpAnima();
        }

        protected virtual bool OnPlayJumpAnima()
        {
            return !IsDie();
        }

        public virtual void PlayPose(Tab_PoseBase vPoseBase)
        {
        }

        public virtual void PlayShadowEffect()
        {
        }

        public virtual void UpdateShoadowEffect()
        {
        }

        public void StopShadowEffect()
        {
        }

        public virtual void SetLingGangValueCDState(bool bState)
        {
        }

        public virtual void SetHeadZhanLingIcon(bool bShow)
        {
        }

        #endregion

        #region name board

        public void InitNameBoard()
        {
            if (HeadInfoBoard != null)
            {
                HeadInfoBoard.SetActive(CanShowNameBoard());
            }
        }

        public virtual bool IsShowNameBoard()
        {
            return m_bShowNameBoard;
        }

        public virtual bool IsShowTitle()
        {
            return m_bShowTitle;
        }

        public void ShowNameBoard()
        {
            m_bShowNameBoard = true;
            InitNameBoard();
        }

        public bool CanShowNameBoard()
        {
            return IsShowNameBoard() && gameObject != null && gameObject.activeInHierarchy;
        }

        public void CloseNameBoard()
        {
            if (HeadInfoBoard != null)
            {
                HeadInfoBoard.SetActive(false);
            }
        }

        public virtual Color GetNameBoardColor()
        {
            return m_NameBoardColor;
        }

        public void SetNameBoardColor(Color color)
        {
            m_NameBoardColor = color;
        }

        public void SetNormalNameBoard()
        {
            m_NameBoardColor = Color.white;
        }

        public void SetRedNameBoard()
        {
            m_NameBoardColor = Color.red;
        }

        #endregion

        #region attribute changes from the server

        public virtual void OptHPChange() { }
        public virtual void OptMPChange() { }
        public virtual void OptXPChange() { }
        public virtual void OptLevelChange() { }
        public virtual void OptHeadPicChange() { }
        public virtual void OptNameChange() { }
        public virtual void OptForceChange() { }
        public virtual void OptChangPKModle() { }
        public virtual void OptStealthLevChange() { }
        public virtual void OnExpChange() { }
        protected virtual void OnVipCostChange() { }

        #endregion
    }
}
