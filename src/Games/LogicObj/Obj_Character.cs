/*
 * Keeps the client-side state of a living scene object and moves it on each frame. Update either
 * runs a pending dash or steps the object towards its move point, and MoveTo, StopMove and
 * PlayDashSkill set the fields those two paths read. Server-driven calls such as Init, SetDie,
 * OnDie, OnRelife and the bind and blood awaken handlers change flags and the animation state; the
 * three-argument SetObjAnimState will not move a dead object out of death or corpse unless forced.
 * The follower methods drop the old follower before they build a new one from table rows. The name
 * board methods combine a lasting show flag with whether the game object is active.
 */
using System.Collections.Generic;
using Shark;
using Games.Animation_Modle;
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

        /// <summary>
        /// Init writes current hp, max hp and force through the BaseAttr property, so a subclass
        /// that overrides the property decides where they go; while it returns null, Init skips
        /// them.
        /// </summary>
        public BaseAttr m_BaseAttr = null;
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

        /// <summary>
        /// IsOnMount counts only ids above 0 as mounted, so both the default -1 and 0 mean on foot.
        /// </summary>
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

        /// <summary>
        /// OnInit creates the core only when it is still null, so a core assigned through the
        /// property before OnInit is kept.
        /// </summary>
        protected SkillCore m_SkillCore = null;
        public SkillCore SkillCore
        {
            get { return m_SkillCore; }
            set { m_SkillCore = value; }
        }

        public AnimationLogic AnimLogic = null;
        public NavMeshAgent NavAgent = null;

        /// <summary>
        /// The one-argument SetObjAnimState writes this with no check, which is how OnDie, OnCorpse
        /// and OnRelife change it. The three-argument overload keeps a dead object in death or
        /// corpse.
        /// </summary>
        public GameDefine_Globe.OBJ_ANIMSTATE CurObjAnimState = GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR;
        public ECombatState CombatState = ECombatState.Peace;

        public int CurUseSkillId = -1;
        /// <summary>
        /// OnBloodAwaken stores the id. UpdateBloodAwakeState reads it: an id above 0 means
        /// awakened, and 0 or below means none.
        /// </summary>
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
        /// <summary>
        /// When MoveTo is given a target object, UpdateTargetMove copies this transform's position
        /// into VecTargetPos on every frame, so the object chases a moving target instead of a
        /// fixed point.
        /// </summary>
        protected Transform m_moveTargetTrans = null;
        /// <summary>
        /// Units per second. UpdateTargetMove doubles it while IsSpeedup is set, so at 5 with
        /// speedup and a 0.02 s frame the object moves 0.2 that frame.
        /// </summary>
        public float MoveSpeed = 5f;
        public float DisToPlayer = 0f;
        /// <summary>
        /// ShowDamageBoard puts the floating board this much plus 2 units above the object's
        /// position.
        /// </summary>
        public float DeltaHeight = 0f;

        // States set by the server.
        private bool m_bIsDie = false;
        private bool m_bIsBorning = false;
        public bool m_IsStun = false;
        public bool m_IsFrozen = false;
        public bool IsStun
        {
            get { return m_IsStun; }
            set { m_IsStun = value; }
        }
        public bool IsFrozen
        {
            get { return m_IsFrozen; }
            set { m_IsFrozen = value; }
        }
        /// <summary>Whether the server marks this object as the player's enemy (massive war).</summary>
        public bool IsEnemyUser = false;
        // ChiJi (battle royale): possessed state and rank.
        public bool m_IsChiJiRuMo = false;
        public int m_ChiJiRankId = -1;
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
        /// <summary>
        /// Server id of the object that carries this one, -1 when unbound. OnAddBindChildren on the
        /// parent sets it, and OnUnBindOpt and ClearBind put it back to -1.
        /// </summary>
        public int BindParent = -1;
        public EObjBindType BindType = default(EObjBindType);
        public bool IsInBind
        {
            get { return m_bIsInBind; }
            set { m_bIsInBind = value; }
        }
        /// <summary>Server ids of the objects bound to this one.</summary>
        protected List<int> m_BindChildren = new List<int>();

        // Followers: star soul, war pet, the two MaiDian star souls and the mission companion.
        protected Obj_StarSoul m_StarSoulObj = null;
        public Obj_StarSoul StarSoulObj
        {
            get { return m_StarSoulObj; }
            set { m_StarSoulObj = value; }
        }
        protected Obj_WarPet m_WarPetObj = null;
        public Obj_WarPet WarPetObj
        {
            get { return m_WarPetObj; }
            set { m_WarPetObj = value; }
        }
        public Obj_MaiDianStarSoul MaiDianStarSoulObj = null;
        public Obj_MaiDianStarSoul MaiDianStarSoulObj2 = null;
        public Obj_NpcMission NpcMissionObj = null;
        /// <summary>Followers appear this far behind their owner.</summary>
        protected const float FollowerDistance = 2f;

        // Recreation (pose) animation: when it started and how long it blocks another.
        protected float m_RecStartTime = 0f;
        protected float m_RecDuration = 0f;
        /// <summary>A pose blocks the next one for this long.</summary>
        protected const float RecreationInterval = 3f;

        // Dash skill: after the delay the object slides from m_DashFrom to m_DashTo.
        private bool m_bDashing = false;
        /// <summary>
        /// Seconds left before the slide starts. It counts down once per frame.
        /// </summary>
        private float m_DashDelay = 0f;
        private float m_DashElapsed = 0f;
        private float m_DashDuration = 0f;
        private Vector3 m_DashFrom = Vector3.zero;
        private Vector3 m_DashTo = Vector3.zero;
        /// <summary>
        /// -1 means no animation id is chosen. ResetObjAnimState sets it back to -1.
        /// </summary>
        public int CurAnimId = -1;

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

        /// <summary>
        /// Returns false for null data and changes nothing. Otherwise it copies ids, the death and
        /// moving flags, and hp and force when BaseAttr exists.
        /// </summary>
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
            // The init data carries only x and z, so the object keeps its current height.
            Position = new Vector3(initData.m_fX, Position.y, initData.m_fZ);
            return true;
        }

        /// <summary>
        /// Does nothing when an agent is already held or there is no game object. Otherwise it
        /// reuses the agent component on the object and adds one only if none exists.
        /// </summary>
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

        /// <summary>
        /// A dash has priority over walking. While m_bDashing is set, UpdateTargetMove does not run
        /// at all.
        /// </summary>
        protected override void Update()
        {
            if (m_bDashing)
            {
                UpdateDash();
                return;
            }
            UpdateTargetMove();
        }

        /// <summary>
        /// Dashes to (fTargetX, fTargetZ): after fDelay seconds the object slides there in
        /// fDuration seconds. Movement stops first.
        /// </summary>
        public virtual void PlayDashSkill(int nDashType, float fDuration, float fDelay, float fTargetX, float fTargetZ)
        {
            // PlayDashSkill clears the move first, so the object does not resume walking to its
            // old target after the dash ends.
            StopMove();
            m_DashFrom = Position;
            m_DashTo = new Vector3(fTargetX, Position.y, fTargetZ);
            // A negative delay counts as none. The 0.01 s floor on the duration keeps UpdateDash
            // from dividing by zero: a duration of 0 becomes 0.01 s, so the slide ends on its
            // first frame.
            m_DashDelay = Mathf.Max(fDelay, 0f);
            m_DashDuration = Mathf.Max(fDuration, 0.01f);
            m_DashElapsed = 0f;
            m_bDashing = true;
            FaceTo(m_DashTo);
        }

        private void UpdateDash()
        {
            // The frame on which the delay runs out still returns here, so the slide starts on the
            // next frame. Time past zero is not carried into the slide.
            if (m_DashDelay > 0f)
            {
                m_DashDelay -= Time.deltaTime;
                return;
            }
            m_DashElapsed += Time.deltaTime;
            // For example, a duration of 0.5 s and 0.25 s elapsed give t = 0.5, the midpoint. The
            // clamp makes the last frame land exactly on m_DashTo instead of past it.
            float t = Mathf.Clamp01(m_DashElapsed / m_DashDuration);
            Position = Vector3.Lerp(m_DashFrom, m_DashTo, t);
            if (t >= 1f)
            {
                // Once the slide reaches its end, Update goes back to UpdateTargetMove on the next
                // frame.
                m_bDashing = false;
            }
        }

        #endregion

        #region movement

        /// <summary>
        /// Records the destination and starts the move; UpdateTargetMove moves the transform itself
        /// on each frame. A target object makes the destination follow it. A NavMeshAgent, when
        /// present and active, gets the same destination.
        /// </summary>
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

        /// <summary>
        /// Clears the moving flag and the chased target but leaves VecTargetPos and the animation
        /// state as they are. The overload with bInterrupt also resets a walk animation.
        /// </summary>
        public virtual void StopMove()
        {
            IsMoving = false;
            MoveTarget = null;
            m_moveTargetTrans = null;
        }

        /// <summary>Stops moving; with bInterrupt a walk animation also returns to idle.</summary>
        public void StopMove(bool bInterrupt)
        {
            StopMove();
            if (bInterrupt && CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.STATE_WALK)
            {
                SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR);
            }
        }

        /// <summary>
        /// Moves the object a frame's distance towards the move target.
        /// </summary>
        protected virtual void UpdateTargetMove()
        {
            // Nothing moves without an active move or a transform.
            if (!IsMoving || ObjTransform == null)
            {
                return;
            }
            if (m_moveTargetTrans != null)
            {
                VecTargetPos = m_moveTargetTrans.position;
            }
            Vector3 pos = ObjTransform.position;
            // Height is ignored. Distance and direction are measured in the x-z plane only.
            Vector3 delta = new Vector3(VecTargetPos.x - pos.x, 0, VecTargetPos.z - pos.z);
            float step = MoveSpeed * (IsSpeedup ? 2f : 1f) * Time.deltaTime;
            // The object counts as arrived when the remaining distance is within this frame's step
            // or the 0.2 stop distance. It then snaps to the target, so it never overshoots. For
            // example, with a step of 0.1 and 0.15 left, 0.15 <= 0.2, so it snaps.
            if (delta.magnitude <= Mathf.Max(step, MoveStopDistance))
            {
                ObjTransform.position = new Vector3(VecTargetPos.x, pos.y, VecTargetPos.z);
                // StopMove runs before OnMoveOver, so a subclass hook that starts a new move with
                // MoveTo is not cleared right away.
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

        /// <summary>
        /// Turns only around the vertical axis. When the point is within 0.01 units (squared
        /// 0.0001), the rotation is kept, so LookRotation never gets a near-zero vector.
        /// </summary>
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

        /// <summary>
        /// Always stops the move. The overload with a flag can leave the move running.
        /// </summary>
        public void ResetToFlyIdle()
        {
            IsFlyMoving = false;
            StopMove();
        }

        /// <summary>Leaves the flying move; the move itself is stopped only with bStopMove.</summary>
        public void ResetToFlyIdle(bool bStopMove)
        {
            IsFlyMoving = false;
            if (bStopMove)
            {
                StopMove();
            }
        }

        /// <summary>
        /// Whether the wing may follow the clip animId: on the ground every clip, in the air
        /// only the flying clips (200 to 299).
        /// </summary>
        public bool IsFlyAnimationLimit(CharacterDefine.CharacterAnimId animId)
        {
            // For example, in the air clip 250 passes and clip 100 does not; on the ground every
            // clip passes.
            return !IsFlying || ((int)animId >= 200 && (int)animId < 300);
        }

        #endregion

        #region state

        public void SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE state)
        {
            CurObjAnimState = state;
        }

        /// <summary>
        /// Sets the animation state and the animation id to play (-1 keeps the current one).
        /// Unless bForce is set, a dead object keeps its death state.
        /// </summary>
        public void SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE state, int nAnimId, bool bForce = false)
        {
            // A dead object refuses every state except death and corpse unless bForce is set. The
            // animation id is then ignored too: a dead object asked for walk with id 5 stays as it
            // was.
            if (!bForce && IsDie() && state != GameDefine_Globe.OBJ_ANIMSTATE.STATE_DEATH
                && state != GameDefine_Globe.OBJ_ANIMSTATE.STATE_CORPSE)
            {
                return;
            }
            CurObjAnimState = state;
            // A negative id keeps the current CurAnimId.
            if (nAnimId >= 0)
            {
                CurAnimId = nAnimId;
            }
        }

        /// <summary>Puts the animation state back to state so the next update picks it anew.</summary>
        public void ResetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE state)
        {
            // Clearing CurAnimId to -1 together with the state means no old clip id stays attached
            // to the new state.
            CurObjAnimState = state;
            CurAnimId = -1;
        }

        public bool IsDie()
        {
            return m_bIsDie;
        }

        /// <summary>
        /// Dying stops any move. Reviving does not restart it.
        /// </summary>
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

        /// <summary>
        /// The base version marks the object dead and sets the death state through the one-argument
        /// overload, then reports true. Subclasses override it to do more.
        /// </summary>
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

        /// <summary>
        /// The one-argument overload is used, so the state leaves death even though it has no death
        /// guard to pass.
        /// </summary>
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

        /// <summary>
        /// IsEnteringBlood follows the id: true only for ids above 0, so 0 or a negative id clears
        /// it.
        /// </summary>
        public virtual void OnBloodAwaken(int nBloodAwakenId)
        {
            m_nBloodAwakenId = nBloodAwakenId;
            IsEnteringBlood = nBloodAwakenId > 0;
        }

        /// <summary>
        /// With no awaken, the state goes back to normal only when it is still blood awake, so
        /// another state such as walk is not overwritten.
        /// </summary>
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

        /// <summary>
        /// Called when the parent lets go. The object is placed at the parent's position.
        /// </summary>
        public virtual void OnUnBindOpt(Vector3 parentPos)
        {
            m_bIsInBind = false;
            BindParent = -1;
            Position = parentPos;
        }

        /// <summary>
        /// Unlike OnUnBindOpt, the object keeps its position.
        /// </summary>
        public void ClearBind()
        {
            m_bIsInBind = false;
            BindParent = -1;
        }

        /// <summary>The objects with these server ids are now bound to this one.</summary>
        public void OnAddBindChildren(List<int> children)
        {
            // Ids already in the list are not added twice. A child not yet in the scene is still
            // recorded, but its own flags are set only when it is found.
            for (int i = 0; i < children.Count; i++)
            {
                if (!m_BindChildren.Contains(children[i]))
                {
                    m_BindChildren.Add(children[i]);
                }
                Obj_Character child = ObjManager.GetInstance().FindObjCharacterInScene(children[i]);
                if (child != null)
                {
                    child.m_bIsInBind = true;
                    child.BindParent = ServerID;
                }
            }
        }

        /// <summary>The objects with these server ids are no longer bound to this one.</summary>
        public void OnDeleteBindChild(List<int> children)
        {
            for (int i = 0; i < children.Count; i++)
            {
                // The id leaves the list even if the child is not in the scene. The child is
                // unbound only if its BindParent still points here, so a child already bound to
                // another object stays with it.
                m_BindChildren.Remove(children[i]);
                Obj_Character child = ObjManager.GetInstance().FindObjCharacterInScene(children[i]);
                if (child != null && child.BindParent == ServerID)
                {
                    child.OnUnBindOpt(Position);
                }
            }
        }

        public virtual bool CanActiveModel()
        {
            return true;
        }

        public virtual bool CanActiveEffect()
        {
            return true;
        }

        /// <summary>
        /// The base rule allows a pose only for a living object that is standing still.
        /// </summary>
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

        /// <summary>Starts a pose; another cannot start until RecreationInterval has passed.</summary>
        public virtual void PlayPose(Tab_PoseBase vPoseBase)
        {
            // A null pose row is ignored. Otherwise the start time and RecreationInterval are
            // recorded.
            if (vPoseBase == null)
            {
                return;
            }
            m_RecStartTime = Time.time;
            m_RecDuration = RecreationInterval;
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

        #region followers

        /// <summary>A follower object of type T with the given model, placed behind this one.</summary>
        private T CreateFollower<T>(string name, int nModelId) where T : Obj_Character
        {
            // The follower is placed FollowerDistance behind this object, opposite its forward
            // direction. For example, at (10,0,10) facing +z it goes to (10,0,8). Without a
            // transform, Vector3.back (-z) is used.
            GameObject go = new GameObject(name);
            T follower = ObjFactory.Inst.CheckAndCreateObj<T>(go);
            follower.ModelID = nModelId;
            Vector3 back = ObjTransform != null ? -ObjTransform.forward : Vector3.back;
            follower.Position = Position + back * FollowerDistance;
            return follower;
        }

        /// <summary>
        /// Two table lookups: star soul row, then its char soul row for the model id. It returns -1
        /// when either row is missing.
        /// </summary>
        private static int StarSoulModelId(int nStarSoulId)
        {
            Tab_StarSoulUnitBase starSoul = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(nStarSoulId);
            if (starSoul == null)
            {
                return -1;
            }
            Tab_CharSoul charSoul = DataInstance<Tab_CharSoul>.Instance.GetDataById(starSoul.CharSoulId);
            return charSoul != null ? charSoul.CharModelId : -1;
        }

        private Obj_MaiDianStarSoul CreateMaiDianStarSoul(Obj_MaiDianStarSoul old, int nStarSoulId)
        {
            // The old follower is removed even when the new id has no model, so the slot becomes
            // null.
            if (old != null)
            {
                ObjFactory.Inst.RemoveComponent(old);
            }
            int nModelId = StarSoulModelId(nStarSoulId);
            if (nModelId < 0)
            {
                return null;
            }
            Obj_MaiDianStarSoul obj = CreateFollower<Obj_MaiDianStarSoul>("MaiDianStarSoul", nModelId);
            // The as cast leaves Owner null when this object is not an Obj_OtherPlayer.
            obj.Owner = this as Obj_OtherPlayer;
            return obj;
        }

        /// <summary>Replaces the star soul following this object; an id without a model removes it.</summary>
        public void InitStarSoulModel(int nStarSoulId)
        {
            // The current star soul is removed before the lookup, so an id without a model leaves
            // no star soul.
            if (m_StarSoulObj != null)
            {
                ObjFactory.Inst.RemoveComponent(m_StarSoulObj);
                m_StarSoulObj = null;
            }
            int nModelId = StarSoulModelId(nStarSoulId);
            if (nModelId < 0)
            {
                return;
            }
            m_StarSoulObj = CreateFollower<Obj_StarSoul>("StarSoul", nModelId);
            m_StarSoulObj.Owner = this as Obj_OtherPlayer;
        }

        /// <summary>The two MaiDian star souls following this object, by star soul id (up to two).</summary>
        public void InitMaiDianStarSoulModel(List<int> starSoulIds)
        {
            MaiDianStarSoulObj = CreateMaiDianStarSoul(MaiDianStarSoulObj, starSoulIds.Count > 0 ? starSoulIds[0] : -1);
            MaiDianStarSoulObj2 = CreateMaiDianStarSoul(MaiDianStarSoulObj2, starSoulIds.Count > 1 ? starSoulIds[1] : -1);
        }

        /// <summary>The mission companion built from the char soul row; it walks behind this object.</summary>
        public void InitNpcMissionModel(int nCharSoulId)
        {
            // The old companion is only hidden with SetModelActive(false) and dropped from the
            // field; it is not removed through ObjFactory like the other followers.
            if (NpcMissionObj != null)
            {
                NpcMissionObj.SetModelActive(false);
                NpcMissionObj = null;
            }
            Tab_CharSoul charSoul = DataInstance<Tab_CharSoul>.Instance.GetDataById(nCharSoulId);
            if (charSoul == null)
            {
                return;
            }
            GameObject go = new GameObject("NpcMission");
            NpcMissionObj = ComponentFactory.Inst.CheckAndCreateComponent<Obj_NpcMission>(go);
            NpcMissionObj.Init(go, this, charSoul, false);
        }

        /// <summary>The war pet with this guid (looked up in the main player's pets) follows this object.</summary>
        public void InitWarPetModel(long nWarPetGuid)
        {
            // The table id comes from the main player's war pet data, looked up by guid.
            int nTabId = GameManager.gameManager.PlayerDataPool.WarPetData.GetWarPetTabIdByGuid(nWarPetGuid);
            InitWarPetModelByTableId(nTabId);
        }

        /// <summary>Replaces the war pet following this object by its Tab_WarPetBase id; -1 removes it.</summary>
        public void InitWarPetModelByTableId(int nWarPetTabId)
        {
            if (m_WarPetObj != null)
            {
                ObjFactory.Inst.RemoveComponent(m_WarPetObj);
                m_WarPetObj = null;
            }
            Tab_WarPetBase warPet = DataInstance<Tab_WarPetBase>.Instance.GetDataById(nWarPetTabId);
            if (warPet == null)
            {
                return;
            }
            // The war pet model row is looked up by the war pet's CharSoulId.
            Tab_WarPetModel model = DataInstance<Tab_WarPetModel>.Instance.GetDataById(warPet.CharSoulId);
            if (model == null)
            {
                return;
            }
            m_WarPetObj = CreateFollower<Obj_WarPet>("WarPet", model.ModelId);
            m_WarPetObj.Owner = this as Obj_OtherPlayer;
        }

        #endregion

        #region name board

        /// <summary>
        /// Shows or hides an existing board by CanShowNameBoard. Without a board it does nothing.
        /// </summary>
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

        /// <summary>
        /// Needs both the lasting show flag and a game object that is active in the hierarchy.
        /// </summary>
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

        /// <summary>Hides the name board; with bForever it stays hidden until ShowNameBoard.</summary>
        public void CloseNameBoard(bool bForever)
        {
            if (bForever)
            {
                m_bShowNameBoard = false;
            }
            // Without bForever only the board object is hidden. The flag stays set, so the next
            // InitNameBoard or ResetNameBoard shows it again.
            CloseNameBoard();
        }

        public virtual Color GetNameBoardColor()
        {
            return m_NameBoardColor;
        }

        public void SetNameBoardColor(Color color)
        {
            m_NameBoardColor = color;
        }

        /// <summary>Colours the name board by the relation to the main player: red for an enemy, else white.</summary>
        public void SetNameBoardColor()
        {
            // Uses Reputation.IsEnemy; this overload picks only between red and white.
            m_NameBoardColor = Reputation.IsEnemy(this) ? Color.red : Color.white;
        }

        public void SetNormalNameBoard()
        {
            m_NameBoardColor = Color.white;
        }

        public void SetRedNameBoard()
        {
            m_NameBoardColor = Color.red;
        }

        /// <summary>Shows or hides the name board again after the rules for it changed.</summary>
        public void ResetNameBoard()
        {
            // Both branches apply the current rules. InitNameBoard reads CanShowNameBoard again
            // and shows or hides the board.
            if (CanShowNameBoard())
            {
                InitNameBoard();
            }
            else
            {
                CloseNameBoard();
            }
        }

        /// <summary>
        /// Floats a board above the head with the skill name and value (skill upgrade or debuff).
        /// The board goes away after two seconds.
        /// </summary>
        public void ShowDamageBoard(GameDefine_Globe.DAMAGEBOARD_TYPE type, int nValue, string skillName)
        {
            GameObject prefab = DamageBoardManager.BoardPrefab;
            if (prefab == null || ObjTransform == null)
            {
                return;
            }
            // Each call makes a new board instance, and the Destroy call below removes it two
            // seconds later.
            GameObject board = Object.Instantiate(prefab) as GameObject;
            board.transform.position = ObjTransform.position + Vector3.up * (DeltaHeight + 2f);
            UILabel label = board.GetComponentInChildren<UILabel>();
            if (label != null)
            {
                // A debuff gets a minus sign in red; every other type gets a plus in green. For
                // example, a debuff of 30 named Fire reads "Fire -30". A null name gives " +30"
                // for other types.
                string sign = type == GameDefine_Globe.DAMAGEBOARD_TYPE.SKILL_DEBUFF ? "-" : "+";
                label.text = string.Format("{0} {1}{2}", skillName ?? string.Empty, sign, nValue);
                label.color = type == GameDefine_Globe.DAMAGEBOARD_TYPE.SKILL_DEBUFF ? Color.red : Color.green;
            }
            Object.Destroy(board, 2f);
        }

        /// <summary>
        /// Opens the attribute change board (UIInfo.LeftPropertyChangeUI), which lists the changes
        /// sent as Event_PropertyChange.
        /// </summary>
        public void ShowPropertyBoard()
        {
            // The UI is opened only when it is not already open, so repeated calls do not open it
            // again.
            if (UIManager.GetUIByUIInfo(UIInfo.LeftPropertyChangeUI) == null)
            {
                UIManager.ShowUI(UIInfo.LeftPropertyChangeUI);
            }
        }

        #endregion

        #region attribute changes from the server

        /// <summary>
        /// Empty in the base class. Subclasses override the hooks they need.
        /// </summary>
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
