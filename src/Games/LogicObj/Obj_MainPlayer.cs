/*
 * Represents the locally controlled player. Most of its properties hold no state of their own:
 * they read and write the shared GameManager.gameManager.PlayerDataPool or the team manager, so
 * anything else holding that pool sees the same values. The display-model properties walk the
 * config tables in a fixed priority order to pick which character and weapon models to show.
 * IsCanOperate_Move, IsCanOperate_MoveOfStopCurrentSkill and CheckBeforUseSkill check the control
 * states, the skill currently running in m_SkillCore and skill costs, and refuse movement or
 * casting. UseSkillOpt resolves a basic-attack combo step, picks a target, records CurUseSkillId
 * and then hands off to OnEnterCombat.
 */
using Common;
using Games.Item;
using Games.Mission;
using Games.GlobeDefine;
using ProtoTable;
using UnityEngine;
using Shark;
using System.Collections.Generic;

namespace Games.LogicObj
{
    public partial class Obj_MainPlayer : Obj_OtherPlayer
    {
        private float _lastSendSkillTime;
        /// <summary>
        /// Time of the last attack-button click, in Time.time seconds. Both movement checks compare
        /// it with the current time and block movement for 1.5 seconds after it while a basic
        /// attack is running.
        /// </summary>
        private float m_fLastClickAttackBtTime;
        private long m_CurUseMountItemGuid;
        private AudioListener m_AudioListener;
        private PlayerData m_playDataTool;
        private const float TIME_PICKDROP_INTERVAL = 0.5f;
        private const float TIME_STARTPICKDROP_INTERVAL = 3f;
        private OnFindNoEnemy onFindNoEnemy;
        private object m_ChangeSceneMsg;
        private long m_lCharmItemGuid;
        private const float TIME_RELEASE_MANUAL = 8f;
        private List<SMDBossData> WorldBossAtentionData;

        public bool m_IsChangeScene = false;
        public bool bLoadModelOver = false;
        public bool IsSkillProgressing = false;
        public bool IsRoots = false;
        public bool IsSilence = false;
        public bool IsSeal = false;

        /// <summary>
        /// Time.time of the last skill-button press. IsCanMoveByJoyStick compares the current time
        /// with it to open a 0.2 second window after the press.
        /// </summary>
        public float LastPressSkillBtnTime { get; set; }
        private int m_lastLevel = -1;

        public float FlyLandSpeedDownInEditor = 60;
        public float FlyLandSpeedForwardInEditor = 10;
        public float FlyStateSpeedInEditor = 100;
        public float FlyVerticalCoefInEditor = 0.6f;

        /// <summary>
        /// Time.time at which a skill was requested, or zero or negative when none is pending.
        /// IsCanOperate_Move blocks movement while a positive value is less than one second old.
        /// Once a call gets past that check, it sets the value to -1 so later calls skip the
        /// timestamp test.
        /// </summary>
        public float RequestSkill = 0;

        private AnimCurvePlayer m_AnimCurvePlayer = null;
        private CameraAnimation m_CameraAnimation = null;
        public bool m_AutoCombatRelive = false;
        private bool m_bStartPickCounter = false;
        private int m_nSearchRange = 15;
        private int m_nHpPercentUseDrug = 50;
        private int m_nSkillUseDrug = 31;
        private int m_nHpDragItemId = 102000001;
        private int m_nShopItemId_Hp = 40000001;
        private int m_nNextSkill = -1;
        private float m_BuyHpCDTime = 60f;
        private float m_fWaitMissAutoSearch = 0f;
        private float m_fPickDropCheckTime = 0f;
        private float m_fStartPickDropCheckTime = 0f;
        private float m_fNextSkillSetTime = 0f;
        private float m_fAutoLastTime = 0f;
        public Vector3 m_AutoCombatStarPos = Vector3.zero;
        private RoleAttrData m_selfAttr = null;
        private MyTimer m_HpDragTimer = new MyTimer();
        private float m_fLastCheckTargetMove = 0f;
        private float m_fLastCheckUseSkill = 0f;
        private float m_fSecondUpdate = -1f;
        private float m_fPlaySoundTime = 0f;
        private Transform m_GameManagerTrans = null;
        private float m_fTimeDelayOnItemChange = 0f;
        public float ShowDialogInterval = -1f;
        private float m_fUserAutoMatchStartTime = 0f;
        private bool m_bSendMessage = false;
        private bool isTeamFollowWaiting = false;
        private bool isChanging = false;
        private bool isChangeMoveState = false;
        private int m_nTeamFollowObjId = -1;
        private Vector3 m_vNextPosition = Vector3.zero;
        private float m_fTestRadius = 2f;
        private Obj_OtherPlayer m_TeamFollowTarget = null;
        public float m_fTempManualTime = -1f;
        public int m_fTempManualClickCount = 0;
        private float m_fTempManualClickReleaseTime = 0f;
        private ServerTimeHelper m_ServerTimeHelper = new ServerTimeHelper();
        private float m_fCheckPKDestacneTime = 0f;
        // 是否在共享Boss区域内（区域内PK模式由服务器切换，不能手动切换）
        public bool IsInShareBossArea { get; set; }
        private float m_fCheckGuildDestacneTime = 0f;
        private int m_nLastBossId = -1;
        private bool m_isInGuildDinnerArea = false;
        private bool m_isFirstTimeLogin = true;
        private bool m_isLastTimeInGuildScene = false;

        /// <summary>
        /// Tags the object as the main player and builds the animation-curve and camera-animation
        /// helpers. The BaseAttr created here goes into m_BaseAttr, but the overridden BaseAttr
        /// property below reads and writes the data pool, not this field.
        /// </summary>
        public Obj_MainPlayer()
        {
            m_ObjType = GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER;

            m_BaseAttr = new BaseAttr();

            m_AnimCurvePlayer = new AnimCurvePlayer();
            m_CameraAnimation = new CameraAnimation();
        }

        /// <summary>
        /// Reports success without reading initData.
        /// </summary>
        public override bool Init(Obj_Init_Data initData)
        {
            return true;
        }

        System.Collections.IEnumerator GCAfterMainPlayerCreate()
        {
            yield return new WaitForSeconds(3.0f);
        }

        /// <summary>
        /// Publishes the death flag to GfxLogicBrige before the base class applies it, so that flag
        /// is already set while base.SetDie runs.
        /// </summary>
        public override void SetDie(bool bDie)
        {
            GfxLogicBrige.Instance.MainPlayerDie = bDie;
            base.SetDie(bDie);
        }

        /// <summary>
        /// The getter reads the pool's m_MenPai field, but the setter writes through the pool's
        /// MenPai property. Whatever that property does on assignment runs on every write.
        /// </summary>
        public override int MenPai
        {
            get
            {
                return GameManager.gameManager.PlayerDataPool.m_AttrData.m_MenPai;
            }
            set
            {
                GameManager.gameManager.PlayerDataPool.m_AttrData.MenPai = value;
            }
        }

        public override int Sex
        {
            get
            {
                return GameManager.gameManager.PlayerDataPool.m_AttrData.m_Sex;
            }
            set
            {
                GameManager.gameManager.PlayerDataPool.m_AttrData.m_Sex = value;
            }

        }

        /// <summary>
        /// Redirects the base attributes to the data pool's main-player record, so the value read
        /// here is the shared one.
        /// </summary>
        public override BaseAttr BaseAttr
        {
            get
            {
                return GameManager.gameManager.PlayerDataPool.m_MainPlayerBaseAttr;

            }
            set
            {
                GameManager.gameManager.PlayerDataPool.m_MainPlayerBaseAttr = value;
            }
        }

        private Obj_Character m_selectTarget;
        /// <summary>
        /// The setter calls OnSelectTargetChange with the old and the new target before it stores
        /// the new one, so during the handler m_selectTarget still holds the previous target. The
        /// handler runs even when the same target is assigned again.
        /// </summary>
        public Obj_Character SelectTarget
        {
            get
            {
                return m_selectTarget;
            }
            set                                       
            {
                OnSelectTargetChange(m_selectTarget, value);
                m_selectTarget = value;
            }
        }
        
        public override long GuildGuid
        {
            get { return GameManager.gameManager.PlayerDataPool.m_GuildId; }
        }

        public override int MountID
        {
            get
            {
                return GameManager.gameManager.PlayerDataPool.m_MountId;
            }
            set
            {
                GameManager.gameManager.PlayerDataPool.m_MountId = value;
            }
        }

        public override int BianShenId
        {
            get
            {
                return GameManager.gameManager.PlayerDataPool.BianShenId;
            }
            set
            {
                GameManager.gameManager.PlayerDataPool.BianShenId = value;
            }
        }

        /// <summary>
        /// Kept on the team manager, not the player data pool.
        /// </summary>
        public override int TeamShipId
        {
            get
            {
                return GameManager.gameManager.m_TeamManager.m_nTeamShipId;
            }
            set
            {
                GameManager.gameManager.m_TeamManager.m_nTeamShipId = value;
            }
        }
        
        public override int ModelVisualID
        {
            get
            {
                return GameManager.gameManager.PlayerDataPool.m_ModelVisualID;
            }
            set
            {
                GameManager.gameManager.PlayerDataPool.m_ModelVisualID = value;
            }
        }

        /// <summary>
        /// Picks the character model by priority. First the blood-awaken model for the job, then
        /// the transformation model (vehicle row, then role-base row), then the equipped cloth
        /// skin, then ModelID. A step is skipped when its table row is missing.
        /// </summary>
        public override int ShowModelID
        {
            get
            {
                if (m_nBloodAwakenId >= 0)
                {
                    Tab_BloodPossessed bloodPossessedData = DataInstance<Tab_BloodPossessed>.Instance.GetDataById(m_nBloodAwakenId);
                    if(bloodPossessedData != null)
                    {
                        // The job slot is MenPai / 10 - 1 with integer division. For example,
                        // MenPai 20 gives index 1 and MenPai 35 gives index 2.
                        Tab_BloodPossessedModel bloodPossessedModelData = DataInstance<Tab_BloodPossessedModel>.Instance.GetDataById(bloodPossessedData.JobModelIDList[MenPai / 10 - 1]);
                        if (bloodPossessedModelData != null)
                        {
                            return bloodPossessedModelData.CharModelID;
                        }
                    }
                }

				Tab_Vehicle tabData = DataInstance<Tab_Vehicle>.Instance.GetDataById(BianShenId);
				if (tabData != null)
				{
					Tab_RoleBaseAttr dataById = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(tabData.RoleBaseId);
					if (dataById != null)
					{
						return dataById.CharModelID;
					}
				}

				if (GameManager.gameManager.PlayerDataPool.AvatarData.EquipClothId != -1)
                {
                    Tab_PlayerSkinBase dataById = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AvatarData.EquipClothId);
                    if (dataById != null)
                    {
                        return dataById.ModelID;
                    }
                }

                // A negative ModelID is replaced by the occupation's female or default model and
                // written back into ModelID. Later calls then return it directly without looking
                // up the occupation table again.
                if (ModelID < 0)
                {
                    Tab_OccupationBase occupation = DataInstance<Tab_OccupationBase>.Instance.GetDataById(MenPai);
                    if (occupation != null)
                    {
                        if (Sex == (int)GameDefine_Globe.SEX_TYPE.TYPE_FEMALE)
                            ModelID = occupation.FemaleModel;
                        else
                            ModelID = occupation.DefaultModel;
                    }
                }
                return ModelID;
            }
        }

        /// <summary>
        /// Ignores skins, equipment and transformation and returns only the occupation's
        /// sex-specific model. When the occupation row is missing, it returns 1100 plus MenPai / 10
        /// with integer division, so MenPai 30 yields 1103.
        /// </summary>
        public int ShowDefaultModelID
        {
            get
            {
                Tab_OccupationBase occupation = DataInstance<Tab_OccupationBase>.Instance.GetDataById(MenPai);
                if (occupation != null)
                {
                    if (Sex == (int)GameDefine_Globe.SEX_TYPE.TYPE_FEMALE)
                        return occupation.FemaleModel;
                    return occupation.DefaultModel;
                }
                // Integer division drops the remainder, so MenPai 31 to 39 give the same result as
                // 30.
                return 1100 + MenPai / 10;
            }
        }

        /// <summary>
        /// Weapon model priority: the equipped weapon skin, then the model of the equipped weapon
        /// item, then the occupation's default weapon. The last two are stored in CurWeaponModelID,
        /// so if no weapon item is equipped the value from an earlier call is kept, and the default
        /// is used only while it is still negative.
        /// </summary>
        public override int ShowWeaponModelId
        {
            get
            {
                if (GameManager.gameManager.PlayerDataPool.AvatarData.EquipWeaponId != -1)
                {
                    Tab_PlayerSkinBase dataById = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AvatarData.EquipWeaponId);
                    if (dataById != null)
                    {
                        return dataById.ModelID;
                    }
                }

                CItem itemInfo = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent((int)ProtoTable.ItemTable.eOp.Weapon);
                if (itemInfo != null)
                {
                    if (itemInfo.GetEquipAttrTab != null)
                    {
                        CurWeaponModelID = itemInfo.GetEquipAttrTab.ModelId;
                    }
                }

                if (CurWeaponModelID < 0)
                {
                    Tab_OccupationBase occupation = DataInstance<Tab_OccupationBase>.Instance.GetDataById(MenPai);
                    if (occupation != null)
                    {
                        CurWeaponModelID = occupation.DefaultWeapon;
                    }
                }
                return CurWeaponModelID;
            }
        }

        /// <summary>
        /// Same lookup as ShowWeaponModelId, except that it returns -1 while BianShenId is set, so
        /// no weapon shows during a transformation. It also shares and updates CurWeaponModelID.
        /// </summary>
        public int ShowFakeWeaponModelId
        {
            get
            {
                if (BianShenId != -1)
                {
                    return -1;
                }

                if (GameManager.gameManager.PlayerDataPool.AvatarData.EquipWeaponId != -1)
                {
                    Tab_PlayerSkinBase dataById = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AvatarData.EquipWeaponId);
                    if (dataById != null)
                    {
                        return dataById.ModelID;
                    }
                }

                CItem itemInfo = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent((int)ProtoTable.ItemTable.eOp.Weapon);
                if (itemInfo != null)
                {
                    if (itemInfo.GetEquipAttrTab != null)
                    {
                        CurWeaponModelID = itemInfo.GetEquipAttrTab.ModelId;
                    }
                }

                if (CurWeaponModelID < 0)
                {
                    Tab_OccupationBase occupation = DataInstance<Tab_OccupationBase>.Instance.GetDataById(MenPai);
                    if (occupation != null)
                    {
                        CurWeaponModelID = occupation.DefaultWeapon;
                    }
                }
                return CurWeaponModelID;
            }
        }

        /// <summary>
        /// Model for the preview object. While the knead-face preview is on, the fake-object model
        /// mapped from ModelID comes first. Then come the transformation, the cloth skin, the
        /// equipped cloth item and finally the occupation default.
        /// </summary>
        public int ShowFakeObjModelId
        {
            get
            {
                if (GameManager.gameManager.PlayerDataPool.KneadFaceData.m_ShowKneadFaceModel)
                {
                    Tab_CharModel dataById = DataInstance<Tab_CharModel>.Instance.GetDataById(ModelID);
                    if (dataById != null)
                    {
                        Tab_FakeObject dataById2 = DataInstance<Tab_FakeObject>.Instance.GetDataById(dataById.FakeObjId);
                        if (dataById2 != null)
                        {
                            return dataById2.CharModelId;
                        }
                    }
                }

                if (BianShenId != -1)
                {
                    Tab_Vehicle tabData = DataInstance<Tab_Vehicle>.Instance.GetDataById(BianShenId);
                    if (tabData != null)
                    {
                        Tab_RoleBaseAttr dataById = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(tabData.RoleBaseId);
                        if (dataById != null)
                        {
                            return dataById.CharModelID;
                        }
                    }
                }

                if (GameManager.gameManager.PlayerDataPool.AvatarData.EquipClothId != -1)
                {
                    Tab_PlayerSkinBase dataById = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AvatarData.EquipClothId);
                    if (dataById != null)
                    {
                        return dataById.ModelID;
                    }
                }

                CItem itemInfo = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent((int)ProtoTable.ItemTable.eOp.Cloth);
                if (itemInfo != null)
                {
                    if (itemInfo.GetEquipAttrTab != null)
                    {
                        return itemInfo.GetEquipAttrTab.ModelId;
                    }
                }

                // Unlike ShowModelID, this fallback returns the occupation model without writing
                // it into ModelID.
                if (ModelID < 0)
                {
                    Tab_OccupationBase occupation = DataInstance<Tab_OccupationBase>.Instance.GetDataById(MenPai);
                    if (occupation != null)
                    {
                        if (Sex == (int)GameDefine_Globe.SEX_TYPE.TYPE_FEMALE)
                            return occupation.FemaleModel;
                        return occupation.DefaultModel;
                    }
                }

                return ModelID;
            }
        }

        /// <summary>
        /// While the fitting manager is in fitting mode, the getter returns the fitting dye list,
        /// not the player's own colors. The setter always writes the stored list.
        /// RealAvatarColorInfos reads the stored list in either case.
        /// </summary>
        public override System.Collections.Generic.List<Shark.AvatarColorInfo> AvatarColorInfos
        {
            get
            {
                if (Singleton<FittingManager>.Instance.IsFitting)
                {
                    return Singleton<FittingManager>.Instance.FittingDyeInfos;
                }

                return m_AvatarColorInfos;
            }
            set
            {
                m_AvatarColorInfos = value;
            }
        }

        public List<AvatarColorInfo> RealAvatarColorInfos
        {
            get { return m_AvatarColorInfos; }
        }

        public TeamManager TeamManager
        {
            get
            {
                return GameManager.gameManager.TeamManager;
            }
        }

        #region isPkmodle & isStealthLev

        public override int PkModle
        {
            get
            {
                return GameManager.gameManager.PlayerDataPool.m_nPkModle;
            }
            set
            {
                GameManager.gameManager.PlayerDataPool.m_nPkModle = value;
            }
        }

        public override int StealthLev
        {
            get
            {
                return GameManager.gameManager.PlayerDataPool.m_nStealthLev;
            }
            set
            {
                GameManager.gameManager.PlayerDataPool.m_nStealthLev = value;
            }
        }
        #endregion

        public bool IsCanPKLegal
        {
            get
            {
                return GameManager.gameManager.PlayerDataPool.m_bIsCanPKLegal;
            }

            set
            {
                GameManager.gameManager.PlayerDataPool.m_bIsCanPKLegal = value;
            }
        }

        public OwnSkillData[] OwnSkillInfo
        {
            get
            {
                return GameManager.gameManager.PlayerDataPool.m_OwnSkillInfo;
            }
            set
            {
                GameManager.gameManager.PlayerDataPool.m_OwnSkillInfo = value;
            }
        }

        public override int ShowStarSoulId
        {
            get
            {
                return GameManager.gameManager.PlayerDataPool.StarSoulData.SelectId;
            }
            set
            {
                GameManager.gameManager.PlayerDataPool.StarSoulData.SelectId = value;
            }
        }
        public override List<int> ShowMaiDianStarSoulId
        {
            get
            {
                return GameManager.gameManager.PlayerDataPool.MaiDianStarSoulData.SelectId;
            }
            set
            {
                GameManager.gameManager.PlayerDataPool.MaiDianStarSoulData.SelectId = value;
            }
        }
        public override long ShowWarPetId
        {
            get
            {
                return GameManager.gameManager.PlayerDataPool.WarPetData.SelectId;
            }
            set
            {
                GameManager.gameManager.PlayerDataPool.WarPetData.SelectId = value;
            }
        }
        public override int XingHunSelectId
        {
            get
            {
                return GameManager.gameManager.PlayerDataPool.XingHunData.XingHunSelectId;
            }
            set
            {
                GameManager.gameManager.PlayerDataPool.XingHunData.XingHunSelectId = value;
            }
        }
        public AutoEquipItem AutoEquip
        {
            get
            {
                return GameManager.gameManager.PlayerDataPool.AutoEquip;
            }
        }

        /// <summary>
        /// Applies the mount change in the base class and then mirrors the id into the data pool,
        /// which is where the MountID getter reads it.
        /// </summary>
        public override void RideOrUnMount(int nMountID)
        {
            base.RideOrUnMount(nMountID);
            GameManager.gameManager.PlayerDataPool.m_MountId = nMountID;
        }

        /// <summary>
        /// Only when IsCanPKLegal is set does this replace the base colour with the fixed string
        /// "003300". In that case it also switches the head board to red when PkValue is above
        /// zero, and to normal otherwise. The board switch is skipped when no head info object
        /// exists.
        /// </summary>
        public override Color GetNameBoardColor()
        {
            string color;
            if (IsCanPKLegal)
            {
                color = "003300";
            }
            else
            {
                return base.GetNameBoardColor();
            }

            if (m_playerHeadInfo != null)
            {
                if (this.BaseAttr.PkValue > 0)
                {
                    SetRedNameBoard();
                }
                else
                {
                    SetNormalNameBoard();
                }
            }

            return Utils.GetColorByString(color);
        }

        public override bool IsShowNameBoard()
        {
            return CanShowNameBoard();
        }

        /// <summary>
        /// Hides titles only while the running scene id is 1350. Every other scene shows them.
        /// </summary>
        public override bool IsShowTitle()
        {
            if (GameManager.gameManager.RunningScene == 1350)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 按下技能之后0.2秒后才能移动
        /// </summary>
        /// <returns></returns>
        public bool IsCanMoveByJoyStick()
        {
            if ((Time.time - 0.2f) > LastPressSkillBtnTime)
            {
                return true;
            }
            else
            {
                LogModule.ErrorLog("can not move!");
                return !IsInPugong();
            }
        }
        /// <summary>
        /// 是否正在释放普攻
        /// </summary>
        /// <returns></returns>
        public bool IsInPugong()
        {
            if (m_SkillCore == null)
            {
                return false;                
            }
            return m_SkillCore.IsInPugong();
        }

        /// <summary>
        /// Checks run in order and the first failing one decides. The checks are death, the
        /// one-second RequestSkill window, hard control states, knock-up, the running skill, the
        /// blood-awaken and jump animation states, and camera chat.
        /// </summary>
        public bool IsCanOperate_Move()
        {
            if (IsDie())
            {
                return false;
            }

            if(RequestSkill > 0 && Time.time - RequestSkill < 1.0f)
            {
                return false;
            }

            // Reached only when the player is alive and no request is still inside its one-second
            // window, so the reset never clears a request that is still blocking movement.
            RequestSkill = -1.0f;

            if (m_IsStun || IsRoots || m_IsFrozen || IsImprisoned)
            {
                return false;
            }
            //动作除非取消，否则必须在动作结束后启动移动动作
            if (IsJiFei)
            {
                return false;
            }

            if (m_SkillCore != null && m_SkillCore.IsUsingSkill)
            {
                if ((m_SkillCore.UsingSkillBaseInfo != null) && (m_SkillCore.UsingSkillExInfo != null))
                {
                    // A running skill that CanBreakAutoRepeatSkill allows to be broken returns
                    // true at once. The later animation-state and chat checks are then not
                    // applied.
                    if (m_SkillCore.CanBreakAutoRepeatSkill)
                    {
                        return true;
                    }

                    // A skill whose table row has both IsMove and IsMoveBreak at zero blocks
                    // movement until it ends.
                    if ((m_SkillCore.UsingSkillBaseInfo.IsMove == 0) && (m_SkillCore.UsingSkillBaseInfo.IsMoveBreak == 0))
                    {
                        return false;
                    }
                    //普攻只允许连击1.5秒
                    if ((m_SkillCore.UsingSkillBaseInfo.SkillClass & (int)Tab_SkillBase.eSkillClass.SkillClass_PuGong) != 0)
                    {
                        // Example: a click at 3.0 and a call at 4.0 give a gap of 1.0, which is
                        // below 1.5, so movement stays blocked during the basic-attack combo.
                        float dTime = Time.time - m_fLastClickAttackBtTime;
                        if (dTime < 1.5f)
                        {
                            return false;
                        }
                    }
                }
            }

            if (CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.STATE_BLOODAWAKE)
            {
                return false;
            }

            if (CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.State_Jump)
            {
                return false;
            }

            if (CameraLogic.Instance.IsChating)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stricter variant of IsCanOperate_Move. It adds the light state, team-ship, bind and
        /// BindParent checks. It has no RequestSkill window and so never resets RequestSkill. As
        /// above, a breakable auto-repeat skill returns true before the later checks.
        /// </summary>
        public bool IsCanOperate_MoveOfStopCurrentSkill()
        {
            if (IsLightState)
            {
                return false;
            }

            if (IsInTeamShipCanNotMove())
            {
                return false;
            }

            if (m_bIsInBind)
            {
                return false;
            }

            if (IsDie())
            {
                return false;
            }

            if (m_IsStun || IsRoots || m_IsFrozen || IsImprisoned)
            {
                return false;
            }
            //动作除非取消，否则必须在动作结束后启动移动动作
            if (IsJiFei)
            {
                return false;
            }

            if (m_SkillCore != null && m_SkillCore.IsUsingSkill)
            {
                if ((m_SkillCore.UsingSkillBaseInfo != null) && (m_SkillCore.UsingSkillExInfo != null))
                {
                    if (m_SkillCore.CanBreakAutoRepeatSkill)
                    {
                        return true;
                    }

                    if ((m_SkillCore.UsingSkillBaseInfo.IsMove == 0) && (m_SkillCore.UsingSkillBaseInfo.IsMoveBreak == 0))
                    {
                        return false;
                    }
                    //普攻只允许连击1.5秒
                    if ((m_SkillCore.UsingSkillBaseInfo.SkillClass & (int)Tab_SkillBase.eSkillClass.SkillClass_PuGong) != 0)
                    {
                        float dTime = Time.time - m_fLastClickAttackBtTime;
                        if (dTime < 1.5f)
                        {
                            return false;
                        }
                    }
                }
            }       

            // Any positive BindParent blocks movement. The check runs after the skill checks, so a
            // breakable skill still returns true above first.
            if (BindParent > 0)
            {
                return false;
            }

            if (CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.STATE_BLOODAWAKE)
            {
                return false;
            }

            if (CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.State_Jump)
            {
                return false;
            }

            if (CameraLogic.Instance.IsChating)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Turns the direction sent by the server into a client rotation through
        /// Utils.DirServerToClient and applies it directly to the transform.
        /// </summary>
        public void AdjustMainPlayerEnterSceneRotate(float fDir)
        {
            ObjTransform.rotation = Utils.DirServerToClient(fDir);
        }

        /// <summary>
        /// Cached child named "Shadow". ShowShadow searches for it only while this is null, so
        /// after the first hit the search does not run again.
        /// </summary>
        GameObject m_Shadow = null;
        /// <summary>
        /// Does nothing when the transform or the child is missing. SetActive is called only when
        /// the active state actually differs from the request.
        /// </summary>
        public void ShowShadow(bool bShow)
        {
            if (null == m_Shadow && null != ObjTransform)
            {
                Transform tr = ObjTransform.Find("Shadow");
                if (null != tr)
                {
                    m_Shadow = tr.gameObject;
                }
            }
            if (null != m_Shadow && m_Shadow.activeSelf != bShow)
            {
                m_Shadow.SetActive(bShow);
            }
        }

        /// <summary>
        /// Linear scan of the pool's skill slots that returns the first slot with a matching id, or
        /// -1 when the skill is not owned.
        /// </summary>
        public int GetSkillIndexById(int nSkillId)
        {
            for (int i = 0; i < OwnSkillInfo.Length; ++i)
            {
                if (OwnSkillInfo[i].SkillId == nSkillId)
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Checks run in order and the first failing one decides. They cover the skill core, death,
        /// bind, cooldown, the table rows, the blood-awaken skill list, the running skill, control
        /// states, silence, seal, team ship, the blood-awaken animation and the resource costs.
        /// </summary>
        public bool CheckBeforUseSkill(int nSkillId)
        {
            if (m_SkillCore == null)
                return false;

            // 死亡是无法释放技能的
            if (IsDie())
                return false;

            //捆绑状态无法释放技能
            if (m_bIsInBind)
                return false;

            int nSkillIndex = GetSkillIndexById(nSkillId);
            // The cooldown is checked only for owned skills. An id that GetSkillIndexById cannot
            // find skips this check and moves on to the table checks.
            if (nSkillIndex >= 0 && nSkillIndex < OwnSkillInfo.Length && OwnSkillInfo[nSkillIndex].CDTime > 0)
                return false;

            Tab_SkillEx skillExByID = DataInstance<Tab_SkillEx>.Instance.GetDataById(nSkillId);
            if (skillExByID == null)
                return false;

            Tab_SkillBase skillBase = DataInstance<Tab_SkillBase>.Instance.GetDataById(skillExByID.BaseId);
            if (skillBase == null)
                return false;

            if(BloodAwakenId > 0)
            {
                Tab_BloodPossessed bloodPossessedData = DataInstance<Tab_BloodPossessed>.Instance.GetDataById(BloodAwakenId);
                if(bloodPossessedData != null)
                {
                    // While blood-awakened, only the skills listed for the job's awaken model
                    // (slot MenPai / 10 - 1) or basic attacks may be cast. The check is skipped if
                    // either table row is missing.
                    Tab_BloodPossessedModel bloodPossessedModelData = DataInstance<Tab_BloodPossessedModel>.Instance.GetDataById(bloodPossessedData.JobModelIDList[MenPai / 10 - 1]);
                    if(bloodPossessedModelData != null)
                    {
                        if (!bloodPossessedModelData.SkillIDList.Contains(nSkillId) && !skillExByID.IsPuGong)
                            return false;
                    }
                }
            }

            // While a skill is running: only a basic attack can be interrupted, the same skill
            // cannot be triggered again unless it allows self-break, and the running skill must
            // allow breaking at all.
            if (m_SkillCore.UsingSkillExInfo != null)
            {
                if (m_SkillCore.UsingSkillBaseInfo != null && (m_SkillCore.UsingSkillBaseInfo.SkillClass & (int)Tab_SkillBase.eSkillClass.SkillClass_PuGong) == 0)
                {
                    return false;
                }

                if (m_SkillCore.UsingSkillExInfo.SkillExID == nSkillId && !m_SkillCore.IsCanBreakAutoRepeatSkillBySelf)
                {
                    return false;
                }

                if (!m_SkillCore.CanBreakAutoRepeatSkill)
                {
                    return false;
                }
                
            }
            if (m_SkillCore.IsUsingSkill)
            {
                if ((m_SkillCore.UsingSkillBaseInfo!=null)&&(m_SkillCore.UsingSkillBaseInfo.IsMove == 0 && m_SkillCore.UsingSkillBaseInfo.IsMoveBreak == 0))
                {
                    return false;
                }
            }

            // Stun, freeze and imprisonment block every skill whose Forced value is zero.
            if ((m_IsStun || m_IsFrozen || IsImprisoned)
                && skillExByID.Forced == 0)
            {
                return false;
            }

            // Silence blocks non-forced skills whose base row lacks the basic-attack class bit.
            // Seal blocks non-forced skills that are not basic attacks, using the SkillEx IsPuGong
            // flag.
            if (IsSilence
                && (skillBase.SkillClass & (int)Tab_SkillBase.eSkillClass.SkillClass_PuGong) == 0
                && skillExByID.Forced == 0)
            {
                return false;
            }

            if (IsSeal
                && skillExByID.Forced == 0
                && !skillExByID.IsPuGong)
            {
                return false;
            }

            if (IsInTeamShip() && skillExByID.CanUseInNotIdle == false)
            {
                return false;
            }

            if (CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.STATE_BLOODAWAKE)
            {
                return false;
            }

            // DelType_List and DelNum_List are paired by index. Each cost type is checked against
            // its amount through CheckForUseSkillNeed, and the first cost that cannot be met
            // rejects the skill.
            for (int j = 0; j < skillExByID.DelType_List.Count; j++)
            {
                ESkillDelGainsType una_type = (ESkillDelGainsType)skillExByID.DelType_List[j];
                if (!CheckForUseSkillNeed(una_type, skillExByID.DelNum_List[j]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Shorter variant for callers that already hold the SkillEx row and know the team-ship
        /// state. It skips the death, bind and cooldown checks and the SkillEx lookup. skillExByID
        /// is dereferenced at once, so it must not be null.
        /// </summary>
        public bool CheckBeforUseSkill(int nSkillId, Tab_SkillEx skillExByID, bool isInTeam)
        {
            if (m_SkillCore == null)
                return false;
            Tab_SkillBase skillBase = DataInstance<Tab_SkillBase>.Instance.GetDataById(skillExByID.BaseId);
            if (skillBase == null)
                return false;

            if (BloodAwakenId > 0)
            {
                Tab_BloodPossessed bloodPossessedData = DataInstance<Tab_BloodPossessed>.Instance.GetDataById(BloodAwakenId);
                if (bloodPossessedData != null)
                {
                    Tab_BloodPossessedModel bloodPossessedModelData = DataInstance<Tab_BloodPossessedModel>.Instance.GetDataById(bloodPossessedData.JobModelIDList[MenPai / 10 - 1]);
                    if (bloodPossessedModelData != null)
                    {
                        if (!bloodPossessedModelData.SkillIDList.Contains(nSkillId) && !skillExByID.IsPuGong)
                            return false;
                    }
                }
            }

            if (m_SkillCore.UsingSkillExInfo != null)
            {
                if (m_SkillCore.UsingSkillBaseInfo != null && (m_SkillCore.UsingSkillBaseInfo.SkillClass & (int)Tab_SkillBase.eSkillClass.SkillClass_PuGong) == 0)
                {
                    return false;
                }

                if (m_SkillCore.UsingSkillExInfo.SkillExID == nSkillId && !m_SkillCore.IsCanBreakAutoRepeatSkillBySelf)
                {
                    return false;
                }

                if (!m_SkillCore.CanBreakAutoRepeatSkill)
                {
                    return false;
                }
            }

            if (m_SkillCore.IsUsingSkill)
            {
                if ((m_SkillCore.UsingSkillBaseInfo != null) && (m_SkillCore.UsingSkillBaseInfo.IsMove == 0 && m_SkillCore.UsingSkillBaseInfo.IsMoveBreak == 0))
                {
                    return false;
                }
            }

            if ((m_IsStun || m_IsFrozen || IsImprisoned) && skillExByID.Forced == 0)
            {
                return false;
            }
            // Here the basic-attack exemption from silence tests SkillClass against the literal
            // mask 4.
            if (IsSilence && (skillBase.SkillClass & 4) == 0 && skillExByID.Forced == 0)
            {
                return false;
            }
            if (IsSeal && skillExByID.Forced == 0 && !skillExByID.IsPuGong)
            {
                return false;
            }
            if (isInTeam && skillExByID.CanUseInNotIdle == false)
            {
                return false;
            }

            if (CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.STATE_BLOODAWAKE)
            {
                return false;
            }

            for (int i = 0; i < skillExByID.DelType_List.Count; i++)
            {
                if (!CheckForUseSkillNeed((ESkillDelGainsType)skillExByID.DelType_List[i], skillExByID.DelNum_List[i]))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false when either row is null. Otherwise a target is needed when bit 0 of
        /// TargetType is clear and the skill either has SelLogic 0 or selects its target
        /// automatically. For example, TargetType 2 with SelLogic 1 and IsAutoSelectTar false gives
        /// false.
        /// </summary>
        public bool IsSkillNeedSelectTar(Tab_SkillBase _skillBase, Tab_SkillEx _skillEx)
        {
            if (_skillBase == null || _skillEx == null)
                return false;
            return (_skillBase.TargetType & 1) == 0 && (_skillBase.SelLogic == 0 || _skillBase.IsAutoSelectTar);
        }

        /// <summary>
        /// Button-driven cast. A non-null skillBtn means a manual press, which first cancels a
        /// pending switch into auto combat. The cast checks in CheckBeforUseSkill are not called
        /// here.
        /// </summary>
        public void UseSkillOpt(int nSkillId, GameObject skillBtn = null)
        {
            if (skillBtn != null)
            {
                BreakWillEnterAutoCombat();
            }
            Tab_SkillEx skillExByID = DataInstance<Tab_SkillEx>.Instance.GetDataById(nSkillId);
            if (skillExByID == null)
                return;
            Tab_SkillBase skillBase = DataInstance<Tab_SkillBase>.Instance.GetDataById(skillExByID.BaseId);
            if (skillBase == null)
                return;

            // A NextSkillId of -2 is cleared to -1 before the new cast is set up.
            if (SkillCore.NextSkillId == -2)
                SkillCore.NextSkillId = -1;

            // Basic-attack combo: if the previous basic attack has a follow-up and was cast less
            // than 2 seconds ago, its NextSkillExId replaces the requested id. For example, a
            // press 1.2 seconds after attack A (next B) casts B, while a press 2.5 seconds after
            // casts the requested id. The rows checked above belong to the requested id, not the
            // replacement.
            if (skillExByID.IsPuGong)
            {
                Tab_SkillEx preSkillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(m_SkillCore.LastPugongSkillId);
                if (preSkillData != null && preSkillData.IsPuGong && preSkillData.NextSkillExId != -1 && Time.time - m_SkillCore.LastPugongSkillTime < 2.0f)
                {
                    nSkillId = preSkillData.NextSkillExId;
                }
            }

            // The target is chosen for the id after the combo step, and CurUseSkillId must be set
            // before OnEnterCombat starts the cast.
            Obj_Character target = SelectTargetObj(nSkillId);
            CurUseSkillId = nSkillId;
            OnEnterCombat(target);
        }

        /// <summary>
        /// Same flow as the button overload but with a target supplied by the caller. It does not
        /// cancel a pending auto-combat entry and does no target selection of its own.
        /// </summary>
        public void UseSkillOpt(Obj_Character target, int nSkillId)
        {
            Tab_SkillEx skillExByID = DataInstance<Tab_SkillEx>.Instance.GetDataById(nSkillId);
            if (skillExByID == null)
                return;
            Tab_SkillBase skillBase = DataInstance<Tab_SkillBase>.Instance.GetDataById(skillExByID.BaseId);
            if (skillBase == null)
                return;

            if (SkillCore.NextSkillId == -2)
                SkillCore.NextSkillId = -1;

            if (skillExByID.IsPuGong)
            {
                Tab_SkillEx preSkillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(m_SkillCore.LastPugongSkillId);
                if (preSkillData != null && preSkillData.IsPuGong && preSkillData.NextSkillExId != -1 && Time.time - m_SkillCore.LastPugongSkillTime < 2.0f)
                {
                    nSkillId = preSkillData.NextSkillExId;
                }
            }

            CurUseSkillId = nSkillId;
            OnEnterCombat(target);
        }
    }
}
