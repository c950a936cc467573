/*
 * Runs the main player's automatic combat. It picks targets within a search range around the point
 * where auto combat began, chooses skills by table priority and per-slot enable bits, picks up
 * drops, and drinks or buys HP medicine. It also handles some animation, blood-awaken, UI and
 * cleanup hooks. OnBeginAutoCombat fills the shared state (range, drug thresholds, start position,
 * pickup timers, each skill's PriorityAutoCombat), which UpdateAutoCombat, SeekNewTarget and
 * SelectSkill read on every tick. LeaveAutoCombat clears that state, and ResetAutoCombat reloads
 * the preferences and restarts the mode when the game manager still reports auto combat as on.
 */
using Games.GlobeDefine;
using Games.Item;
using Shark;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Games.LogicObj
{
	public partial class Obj_MainPlayer : Obj_OtherPlayer
	{
		public bool IsBloodAwake
		{
			get;
			set;
		}

        /// <summary>
        /// Only animation 27 gets extra handling. It reports the player's X/Z to the server,
        /// re-targets and re-places the camera, clears the camera's jumping flag, resumes path
        /// search for the mission that follows mission row 9, fires the big-skill event and hides
        /// an active JumpMask.
        /// </summary>
        public override void OnAnimationFinish(int animationID)
		{
			base.OnAnimationFinish(animationID);
			if (animationID == 27)
			{
				Vector3 position = this.ObjTransform.position;
				CG_RequestSetScenePos cG_RequestSetScenePos = new CG_RequestSetScenePos();
				cG_RequestSetScenePos.PosX = position.x;
				cG_RequestSetScenePos.PosZ = position.z;
				NetworkSystem.Instance.SendMessage(cG_RequestSetScenePos);
				CameraLogic.Instance.SetTarget(this.ObjTransform);
				CameraLogic.Instance.IsJumping = false;
				CameraLogic.Instance.ResetCameraPosition(position, true, 7f);
				MissionManager missionManager = GameManager.gameManager.MissionManager;
				// If the table row or the follow-up mission is missing from the player's mission
				// dictionary, path search is skipped silently.
				Tab_MissionBase dataById = DataInstance<Tab_MissionBase>.Instance.GetDataById(9);
				if (dataById != null)
				{
					MissionUnit missionUnit = null;
					if (missionManager.Missions.MissionDict.TryGetValue(dataById.NextMissionID, out missionUnit))
					{
						GameManager.gameManager.MissionManager.OnMissionPathSearch(missionUnit, false, false);
					}
				}
				CEventManager.Instance.FireEvent<bool>(EEventType.Event_BigSkillShowTime, true, null);
				// Reads the first UIRoot in the list; the JumpMask child is hidden only when it
				// exists and is active.
				Transform transform = UIRoot.list[0].transform;
				Transform transform2 = transform.Find("JumpMask");
				if (transform2 != null && transform2.gameObject.activeSelf)
				{
					transform2.gameObject.SetActive(false);
				}
			}
		}

		/// <summary>
		/// A negative id reports blood awakening as inactive. ResetAutoCombat runs either way so
		/// that OnBeginAutoCombat rebuilds skill priorities from the right skill list (blood model
		/// skills or sect skills).
		/// </summary>
		public override void OnBloodAwaken(int nBloodAwakenId)
		{
			base.OnBloodAwaken(nBloodAwakenId);
			CEventManager.Instance.FireEvent<bool>(EEventType.Event_BloodActive, nBloodAwakenId >= 0, null);
			this.ResetAutoCombat();
			if (nBloodAwakenId >= 0)
			{
				UIManager.ShowUI(UIInfo.BloodEvolution, null, new object[]
				{

				});
			}
		}

		/// <summary>
		/// Does nothing when there is no ShouHuLogic, and calls SetActive only when the state
		/// actually changes.
		/// </summary>
		public void SetShouHuVisible(bool bShowModel)
		{
			if (this.ShouHuLogic != null)
			{
				if (this.ShouHuLogic.gameObject.activeSelf != bShowModel)
				{
					this.ShouHuLogic.gameObject.SetActive(bShowModel);
				}
			}
		}

		/// <summary>
		/// Returns false only when both table rows exist, the limit returned through num is
		/// non-negative, and the tire count has reached it. For example, limit 3 with count 3 gives
		/// false, and count 2 gives true. A missing row or a negative limit allows the attack.
		/// </summary>
		public bool CanAttackWorldBoss(int roleBaseId)
		{
			Tab_RoleBaseAttr tab_RoleBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(roleBaseId);
			bool result;
			if (tab_RoleBaseAttr == null)
			{
				result = true;
			}
			else
			{
				Tab_WorldBoss dataById = DataInstance<Tab_WorldBoss>.Instance.GetDataById(tab_RoleBaseAttr.WorldBossType);
				if (dataById == null)
				{
					result = true;
				}
				else
				{
					int num = -1;
					int worldBossTireCount = GameManager.gameManager.PlayerDataPool.WorldBossData.GetWorldBossTireCount(dataById.Tired, out num);
					if (num < 0)
					{
						result = true;
					}
					else
					{
						if (worldBossTireCount >= num)
						{
							result = false;
						}
						else
						{
							result = true;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Model activation simply follows ObjManager.CanShowObj for this player.
		/// </summary>
		public override bool CanActiveModel()
		{
			bool result;
			if (!ObjManager.Instance.CanShowObj(this))
			{
				result = false;
			}
			else
			{            
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Effect activation follows the same CanShowObj check as CanActiveModel.
		/// </summary>
		public override bool CanActiveEffect()
		{
			bool result;
			if (!ObjManager.Instance.CanShowObj(this))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Head info and ShouHu are returned through ComponentFactory, and the star soul and war
		/// pet through ObjFactory. Each field is nulled afterwards, so a repeated call skips what
		/// was already released.
		/// </summary>
		public void Clear()
		{
			if (this.m_playerHeadInfo != null)
			{
				ComponentFactory.Inst.RemoveComponent(this.m_playerHeadInfo);
				this.m_playerHeadInfo = null;
			}
			if (this.ShouHuLogic != null)
			{
				ComponentFactory.Inst.RemoveComponent(this.ShouHuLogic);
				this.ShouHuLogic = null;
			}
			if (this.m_StarSoulObj != null)
			{
				ObjFactory.Inst.RemoveComponent(this.m_StarSoulObj);
				this.m_StarSoulObj = null;
			}
			if (this.m_WarPetObj != null)
			{
				ObjFactory.Inst.RemoveComponent(this.m_WarPetObj);
				this.m_WarPetObj = null;
			}
		}

		/// <summary>
		/// Needs function-open bit 51. While flying, tip 3802 is shown instead. The idle timer is
		/// reset first so the copy-scene auto search in UpdateAutoCombat waits a full 8 s again.
		/// </summary>
		public void EnterAutoCombat()
		{
			if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 51))
			{
				if (this.IsFlying)
				{
					MessageTipManager.ShowTips(3802, new object[0]);
				}
				else
				{
					this.BreakWillEnterAutoCombat();
					this.OnBeginAutoCombat();
				}
			}
		}

		/// <summary>
		/// Unlike EnterAutoCombat, this skips the flying check and the idle-timer reset;
		/// OnBeginAutoCombat still checks bit 51 itself.
		/// </summary>
		public void EnterTmpAutoCombat(int nCaredMissionId)
		{
			this.OnBeginAutoCombat();
		}

		/// <summary>
		/// Reloads the range and drug preferences every time, but restarts the combat setup only if
		/// auto combat is already flagged on.
		/// </summary>
		public void ResetAutoCombat()
		{
			this.m_nSearchRange = PlayerPreferenceData.AutoCombatRange;
			this.m_nHpPercentUseDrug = PlayerPreferenceData.AutoCombatHpUseDrug;
			this.m_nSkillUseDrug = PlayerPreferenceData.AutoCombatSkillUseDrug;
			if (GameManager.gameManager.IsAutoCombat)
			{
				this.OnBeginAutoCombat();
			}
		}

		/// <summary>
		/// m_BuyHpCDTime starts at 60 so that UpdateUseDrug can buy medicine on the first shortage.
		/// The start position becomes the centre of the target search for GetCanAttackTar.
		/// </summary>
		private void OnBeginAutoCombat()
		{
			this.m_BuyHpCDTime = 60f;
			this.m_AutoCombatStarPos = this.Position;
			byte[] functionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
			if (BitOperator.GetBitFlag(functionOpen, 51))
			{
				GameManager.gameManager.SetAutocombat(true);
				// In copy scenes or dimensions, the range is three zone sizes (ZoneSize 20 gives
				// 60). If the scene class is null, the range keeps its earlier value.
				if (GameManager.gameManager.IsInCopyScene || GameManager.gameManager.PlayerDataPool.DimensionId > 0)
				{
					Tab_SceneClass runningSceneClass = GameManager.gameManager.m_RunningSceneClass;
					if (runningSceneClass != null)
					{
						this.m_nSearchRange = runningSceneClass.ZoneSize * 3;
					}
				}
				else
				{
					if (Utils.IsInYiLuoZhanTelvarel(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
					{
						this.m_nSearchRange = 10;
					}
					else
					{
						this.m_nSearchRange = PlayerPreferenceData.AutoCombatRange;
					}
				}
				if (EnvUtils.IsUnity_Editor())
				{
					UnityEngine.Debug.Log(string.Format("OnBeginAutoCombat range:{0} IsInCopyScene:{1} DimensionId:{2}", new object[]
					{
						this.m_nSearchRange,
						GameManager.gameManager.IsInCopyScene,
						GameManager.gameManager.PlayerDataPool.DimensionId
					}));
				}
				this.m_nHpPercentUseDrug = PlayerPreferenceData.AutoCombatHpUseDrug;
				this.m_nSkillUseDrug = PlayerPreferenceData.AutoCombatSkillUseDrug;
				this.m_nNextSkill = -1;
				this.ClearTempManualTime();
				// Setting the check time to 0.5 lets the first UpdatePickUp tick reach its
				// threshold at once.
				this.m_fPickDropCheckTime = 0.5f;
				this.m_fStartPickDropCheckTime = 0f;
				Singleton<DropItemManager>.Instance.StopPick();
				// Binds onFindNoEnemy for the current scene before the status event fires.
				this.AdaptDelegate();
				CEventManager.Instance.FireEvent(EEventType.Event_AutoCombatStatus, null);
				Tab_OccupationBase dataById = DataInstance<Tab_OccupationBase>.Instance.GetDataById(this.MenPai);
				if (dataById != null)
				{
					List<int> list = null;
					// With blood awakening, the skill list comes from the awakened model row
					// chosen by MenPai / 10 - 1 (MenPai 20 uses index 1). Otherwise the player's
					// sect skills are used. The star soul skill is appended once learned, if it is
					// not already present.
					if (this.BloodAwakenId > 0)
					{
						Tab_BloodPossessed dataById2 = DataInstance<Tab_BloodPossessed>.Instance.GetDataById(this.BloodAwakenId);
						if (dataById2 != null)
						{
							Tab_BloodPossessedModel dataById3 = DataInstance<Tab_BloodPossessedModel>.Instance.GetDataById(dataById2.JobModelIDList[this.MenPai / 10 - 1]);
							if (dataById3 != null)
							{
								list = dataById3.SkillIDList;
							}
						}
					}
					else
					{
						list = GameManager.gameManager.PlayerDataPool.MenPaiSkills;
					}
					if (list != null)
					{
						if (GameManager.gameManager.PlayerDataPool.XingHunData.IsStarSoulSkillLearn())
						{
							if (!list.Contains(dataById.StarSoulSkillId))
							{
								list.Add(dataById.StarSoulSkillId);
							}
						}
						OwnSkillData[] ownSkillInfo = this.OwnSkillInfo;
						PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
						List<int> shenTongList = playerDataPool.GetShenTongList();
						// Each owned skill is reset to priority 0 and set to 1 only if some list
						// slot j maps to it and bit j of m_nSkillUseDrug is set. Slots with
						// negative skill ids are left untouched.
						for (int i = 0; i < ownSkillInfo.Length; i++)
						{
							int nSkillId = ownSkillInfo[i].m_nSkillId;
							if (!(nSkillId < 0))
							{
								ownSkillInfo[i].PriorityAutoCombat = 0;
								for (int j = 0; j < list.Count; j++)
								{
									int k = 0;
									int num = -1;
									// In blood-awakened state only exact ids match. Otherwise a
									// ShenTong id with the same id/100 replaces list[j], and the
									// last such match wins. For example, list id 10105 and
									// ShenTong 10123 compare 10123 with the owned skill.
									if (!(this.m_nBloodAwakenId >= 0 && list[j] != nSkillId))
									{
										if (this.m_nBloodAwakenId < 0)
										{
											k = 0;
											while (k < shenTongList.Count)
											{
												if (list[j] / 100 == shenTongList[k] / 100)
												{
													num = shenTongList[k];
												}
												k++;
											}
										}
										if (num == -1)
										{
											num = list[j];
										}
										if (num == nSkillId)
										{
											if (BitOperator.GetBitFlag(this.m_nSkillUseDrug, j))
											{
												ownSkillInfo[i].PriorityAutoCombat = 1;
												// Outside blood awakening, slots 1–6 also need their
												// own function-open bit (slot 6 needs star soul
												// learned), or the priority drops back to 0. Slot 0
												// has no such gate.
												if (j >= 1 && j <= 6 && BloodAwakenId < 0)
												{
													bool flag19 = false;
													switch (j)
													{
													case 1:
														flag19 = BitOperator.GetBitFlag(functionOpen, 140);
														break;
													case 2:
														flag19 = BitOperator.GetBitFlag(functionOpen, 42);
														break;
													case 3:
														flag19 = BitOperator.GetBitFlag(functionOpen, 43);
														break;
													case 4:
														flag19 = BitOperator.GetBitFlag(functionOpen, 64);
														break;
													case 5:
														flag19 = BitOperator.GetBitFlag(functionOpen, 44);
														break;
													case 6:
														flag19 = playerDataPool.XingHunData.IsStarSoulSkillLearn();
														break;
													}
													if (!flag19)
													{
														ownSkillInfo[i].PriorityAutoCombat = 0;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Combat state is cleared only if auto combat was on, but the idle timer is always
		/// restarted.
		/// </summary>
		public void LeaveAutoCombat()
		{
			if (GameManager.gameManager.IsAutoCombat)
			{
				GameManager.gameManager.IsAutoCombat = false;
				CEventManager.Instance.FireEvent(EEventType.Event_AutoCombatStatus, null);
				this.m_SkillCore.NextSkillId = -1;
				this.m_nNextSkill = -1;
				this.MoveTarget = null;
				this.ClearTempManualTime();
				this.m_fPickDropCheckTime = 0f;
				this.m_fStartPickDropCheckTime = 0f;
				Singleton<DropItemManager>.Instance.StopPick();
			}
			this.BreakWillEnterAutoCombat();
		}

		/// <summary>
		/// Runs EnterAutoCombat through the coroutine manager after the current frame ends.
		/// </summary>
		public void CallDelayEnterAutoCombat()
		{
			StartCoroutineManager.inst.ProcessFun(this.DelayEnterAutoCombat());
		}

		public System.Collections.IEnumerator DelayEnterAutoCombat()
		{
			yield return new WaitForEndOfFrame();
			this.EnterAutoCombat();
			yield break;
		}

		/// <summary>
		/// Returns true when this tick belongs to pickup, so UpdateAutoCombat skips fighting. An
		/// active pick counts while the player moves and is stopped once movement ends.
		/// </summary>
		public bool UpdatePickUp()
		{
			bool flag = false;
			if (Singleton<DropItemManager>.Instance.IsPicking)
			{
				if (!base.IsMoving)
				{
					Singleton<DropItemManager>.Instance.StopPick();
				}
				else
				{
					flag = true;
				}
			}
			else
			{
				this.m_fPickDropCheckTime += Time.deltaTime;
				if (this.m_bStartPickCounter)
				{
					this.m_fStartPickDropCheckTime += Time.deltaTime;
				}
				// Every 0.5 s, if AutoPickUp is below 50, the player can move, the bag is not full
				// and pickable drops exist, a pickup delay counter starts.
				if (this.m_fPickDropCheckTime >= 0.5f && GameManager.gameManager.PlayerDataPool.AttrData.AutoPickUp < 50)
				{
					this.m_fPickDropCheckTime = 0f;
					if (this.IsCanOperate_Move() && !this.BackPackIsFull(-1, false))
					{
						if (Singleton<DropItemManager>.Instance.DropItemsCanPickup.Count > 0)
						{
							this.m_bStartPickCounter = true;
						}
					}
				}
				// The pick begins after 3 s of delay, or at once while auto search runs. The
				// counter then resets, and BeginPickDropItem's result decides whether this tick is
				// consumed.
				if (this.m_bStartPickCounter && (this.m_fStartPickDropCheckTime >= 3f || GameManager.gameManager.AutoSearch.IsAutoSearching))
				{
					this.m_fStartPickDropCheckTime = 0f;
					this.m_bStartPickCounter = false;
					flag = Singleton<DropItemManager>.Instance.BeginPickDropItem();
				}
			}
			return flag;
		}

		/// <summary>
		/// Called each frame. Death leaves auto combat, and temporary manual mode suspends
		/// everything below.
		/// </summary>
		public void UpdateAutoCombat()
		{
			if (base.IsDie())
			{
				this.LeaveAutoCombat();
			}
			else
			{
				if (!this.IsTempManualModel)
				{
					// While not in auto combat inside a copy scene, the first tick stamps the time
					// (0 means unstamped). After more than 8 s the copy mission search runs and
					// the stamp renews, so it repeats every 8 s until something calls
					// BreakWillEnterAutoCombat.
					if (!GameManager.gameManager.IsAutoCombat)
					{
						if (GameManager.Instance.IsInCopyScene)
						{
							if (this.m_fWaitMissAutoSearch == 0f)
							{
								this.m_fWaitMissAutoSearch = Time.time;
							}
							else
							{
								if (Time.time - this.m_fWaitMissAutoSearch > 8f)
								{
									this.FindCopyMissionAndAutoSearch();
									this.m_fWaitMissAutoSearch = Time.time;
								}
							}
						}
					}
					else
					{
						if (!this.UpdatePickUp())
						{
							// Throttles to one decision per 0.1 s unless a queued skill is
							// waiting.
							if (!(Time.realtimeSinceStartup - this.m_fAutoLastTime < 0.1f && this.m_nNextSkill == -1))
							{
								if (GameManager.Instance.IsInCopyScene)
								{
									// These early returns leave m_fAutoLastTime unchanged, so the
									// checks repeat every tick until the copy scene has started
									// and any destiny camera animation is over.
									if (GameManager.Instance.CopySceneStartTime > ServerTimeHelper.CurServerTime)
									{
										return;
									}
									if (GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene))
									{
										if (!GameManager.gameManager.PlayerDataPool.IsOverDestinyCopySceneCameraAnim)
										{
											return;
										}
									}
								}
								this.m_fAutoLastTime = Time.realtimeSinceStartup;
								// In copy 803 on scene class 203, a target within 65 units of the
								// fixed point makes the player leave combat and path to (41, 69).
								// OnAutoStopAutoCombat resumes combat when that path finishes.
								if (GameManager.gameManager.PlayerDataPool.CopySceneId == 803 && GameManager.gameManager.PlayerDataPool.CurSceneClassId == 203)
								{
									if (this.SelectTarget != null)
									{
										float num = Vector3.Distance(this.SelectTarget.Position, new Vector3(41.93f, 37f, 0f));
										if (num < 65f)
										{
											AutoSearchPoint autoPoint = new AutoSearchPoint(203, 41f, 69f, -1)
											{
												ChangeSenceType = 2
											};
											this.LeaveAutoCombat();
											GameManager.gameManager.AutoSearch.BuildPath(autoPoint, false, false, 2f, new AutoSearch.PathSearchDelegate(this.OnAutoStopAutoCombat), new object[0]);
											return;
										}
									}
								}
								// The second check is needed because SeekNewTarget may find
								// nothing and leave the old, invalid selection.
								if (!this.IsCanAttackObj(this.SelectTarget))
								{
									this.SeekNewTarget();
								}
								if (this.IsCanAttackObj(this.SelectTarget))
								{
									int skill = this.SelectSkill();
									this.UseSkillOpt(this.SelectTarget, skill);
								}
								else
								{
									// With no attackable target, a copy scene that has not ended
									// restarts mission search, and the scene delegate from
									// AdaptDelegate runs after that.
									if (GameManager.Instance.IsInCopyScene && !GameManager.Instance.IsCopySceneEnd)
									{
										this.FindCopyMissionAndAutoSearch();
									}
									if (this.onFindNoEnemy != null)
									{
										this.onFindNoEnemy();
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Path-end callback that re-enters auto combat and selects the nearest target.
		/// </summary>
		private void OnAutoStopAutoCombat(params object[] vParams)
		{
			this.EnterAutoCombat();
			this.SeekNewTarget();
		}

		/// <summary>
		/// Stricter than IsCanAttackObj: it drops targets that are dead, not enemies (neutral ones
		/// too) or flying players.
		/// </summary>
		private void UpdateCurrentTarget()
		{
			if (this.SelectTarget == null)
			{
				this.SeekNewTarget();
			}
			else
			{
				if (this.SelectTarget.IsDie() || !Reputation.IsEnemy(this.SelectTarget))
				{
					this.SeekNewTarget();
				}
				else
				{
					if (this.SelectTarget.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
					{
						Obj_OtherPlayer obj_OtherPlayer = this.SelectTarget as Obj_OtherPlayer;
						if (obj_OtherPlayer != null && obj_OtherPlayer.IsFlying)
						{
							this.SeekNewTarget();
						}
					}
				}
			}
		}

		/// <summary>
		/// Scene 54 uses the brawl search. If neither search finds anything, the current selection
		/// stays.
		/// </summary>
		private void SeekNewTarget()
		{
			Obj_Character obj_Character = null;
			if (GameManager.gameManager.m_RunningScene == 54)
			{
				obj_Character = this.GetCanAttackTarInBrawlCS();
			}
			else
			{
				obj_Character = this.GetCanAttackTar();
			}
			if (obj_Character != null)
			{
				this.OnSelectTarget(obj_Character, false);
			}
		}

		/// <summary>
		/// Restamps the copy-scene idle timer so the 8 s wait in UpdateAutoCombat counts from now.
		/// </summary>
		public void BreakWillEnterAutoCombat()
		{
			this.m_fWaitMissAutoSearch = Time.time;
		}

		public void UpdateUseDrug()
		{
			if (ObjManager.Instance.MainPlayer != null)
			{
				// The HP timer is started once here and then gates drinking through CountingTimer.
				if (!this.m_HpDragTimer.IsSetTimer())
				{
					this.m_HpDragTimer.BeginTimer(30L, 0L);
				}
				int runningScene = GameManager.gameManager.RunningScene;
				Tab_SceneClass dataById = DataInstance<Tab_SceneClass>.Instance.GetDataById(runningScene);
				if (dataById.CanUseMedicine)
				{
					Tab_CommonItem dataById2 = DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_nHpDragItemId);
					if (dataById2 != null)
					{
						if (ObjManager.Instance.MainPlayer != null)
						{
							// The threshold uses long arithmetic, e.g. MaxHP 10000 at 40% drinks
							// when CurHp is below 4000. The player must also be alive and the
							// item's cooldown group must be ready.
							if (this.m_selfAttr.MaxHP * this.m_nHpPercentUseDrug / 100L > this.m_selfAttr.CurHp && this.m_HpDragTimer.CountingTimer(Time.frameCount) && !ObjManager.Instance.MainPlayer.IsDie() && GameManager.gameManager.PlayerDataPool.CoolDownData.WhetherOutCd(dataById2.CooldownId))
							{
								Games.Item.CItem itemByItemId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(this.m_nHpDragItemId);
								if (itemByItemId != null && this.CheckUseItem(itemByItemId, false))
								{
									this.UseItem(itemByItemId, 1, false);
								}
								else
								{
									// Buying needs at least 2 free bag slots (default plus
									// unlocked size minus item count). m_BuyHpCDTime counts
									// qualifying calls, not seconds: after a buy, 60 more such
									// calls pass before the next one.
									if (!((GameManager.gameManager.PlayerDataPool.BagSizeDefault + GameManager.gameManager.PlayerDataPool.BagSizeYBUnlock - GameManager.gameManager.PlayerDataPool.BackPack.ItemList.Count) < 2L))
									{
										if (this.m_BuyHpCDTime >= 60f)
										{
											this.m_BuyHpCDTime = 0f;
											this.AutoBuyHp();
										}
										else
										{
											this.m_BuyHpCDTime += 1f;
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Works only while the idle setting for HP is on. A missing shop row is logged, too little
		/// money shows tip 60007, and otherwise the server gets operation type 6.
		/// </summary>
		private void AutoBuyHp()
		{
			if (GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Hp))
			{
				Tab_ShopItem dataById = DataInstance<Tab_ShopItem>.Instance.GetDataById(this.m_nShopItemId_Hp);
				if (dataById == null)
				{
					LogModule.ErrorLog("表 Tab_ShopItem ID 為 " + this.m_nShopItemId_Hp + " 的數據不存在", new object[0]);
				}
				else
				{
					long moneyByType = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(dataById.GoldType);
					if (moneyByType < dataById.PayGold)
					{
						MessageTipManager.ShowTips(60007, new object[0]);
					}
					else
					{
						CG_GuaJiOperation_Ask cG_GuaJiOperation_Ask = new CG_GuaJiOperation_Ask();
						cG_GuaJiOperation_Ask.Type = 6;
						NetworkSystem.Instance.SendMessage(cG_GuaJiOperation_Ask);
					}
				}
			}
		}

		/// <summary>
		/// A queued skill above 0 is returned directly. It stays queued for about 1 s after
		/// SetAutoCombatNextSkill, and the call that clears it still returns it.
		/// </summary>
		public int SelectSkill()
		{
			int num = -1;
			int result;
			if (this.m_nNextSkill > 0)
			{
				num = this.m_nNextSkill;
				if (Time.time - this.m_fNextSkillSetTime > 1f)
				{
					this.m_nNextSkill = -1;
				}
				result = num;
			}
			else
			{
				bool flag3 = this.IsInTeamShip();
				int num2 = -1;
				// The backward scan skips empty slots, slots with priority 0 and slots on
				// cooldown. Because >= replaces on equal Priority, ties go to the lowest index: if
				// slots 4 and 2 both have Priority 5, slot 2 wins. The result is -1 if nothing
				// qualifies.
				for (int i = this.OwnSkillInfo.Length - 1; i >= 0; i--)
				{
					OwnSkillData ownSkillData = this.OwnSkillInfo[i];
					int nSkillId = ownSkillData.m_nSkillId;
					if (nSkillId != -1)
					{
						if (!(ownSkillData.PriorityAutoCombat <= 0 || ownSkillData.CDTime > 0))
						{
							Tab_SkillEx dataById = DataInstance<Tab_SkillEx>.Instance.GetDataById(nSkillId);
							if (dataById != null)
							{
								if (this.CheckBeforUseSkill(nSkillId, dataById, flag3))
								{
									if (!(dataById.Priority < num2))
									{
										num = nSkillId;
										num2 = dataById.Priority;
									}
								}
							}
						}
					}
				}
				result = num;
			}
			return result;
		}

		/// <summary>
		/// Sorts all objects by ObjType descending, then keeps the valid target strictly nearest to
		/// the auto-combat start point within range. Unlike GetCanAttackTar, it does not exclude
		/// NpcType 9.
		/// </summary>
		private Obj_Character GetCanAttackTarInBrawlCS()
		{
			List<Obj> list = Enumerable.ToList<Obj>(Enumerable.OrderByDescending<Obj, GameDefine_Globe.OBJ_TYPE>(Singleton<ObjManager>.GetInstance().ObjPoolsValues, (Obj o) => o.ObjType));
			float num = this.m_nSearchRange;
			Obj_Character result = null;
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i] != null)
				{
					Obj_Character obj_Character = list[i] as Obj_Character;
					if (this.IsCanAttackObj(obj_Character))
					{
						float num2 = Vector3.Distance(this.m_AutoCombatStarPos, obj_Character.Position);
						if (num2 < num)
						{
							num = num2;
							result = obj_Character;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Nearest attackable character measured from m_AutoCombatStarPos, not from the current
		/// position. It must be strictly inside m_nSearchRange (range 10 excludes a target at
		/// exactly 10), and NpcType 9 rows are skipped.
		/// </summary>
		private Obj_Character GetCanAttackTar()
		{
			float num = this.m_nSearchRange;
			Obj_Character result = null;
			List<Obj> objPoolsValues = Singleton<ObjManager>.GetInstance().ObjPoolsValues;
			for (int i = 0; i < objPoolsValues.Count; i++)
			{
				if (objPoolsValues[i] != null)
				{
					Obj_Character obj_Character = objPoolsValues[i] as Obj_Character;
					if (this.IsCanAttackObj(obj_Character))
					{
						Tab_RoleBaseAttr dataById = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(obj_Character.BaseAttr.RoleBaseID);
						if (!(dataById != null && dataById.NpcType == 9))
						{
							float num2 = Vector3.Distance(this.m_AutoCombatStarPos, obj_Character.Position);
							if (num2 < num)
							{
								num = num2;
								result = obj_Character;
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Rejects null, dead or still-spawning characters, anything neither enemy nor neutral,
		/// NPCs with Force 2, and flying players.
		/// </summary>
		private bool IsCanAttackObj(Obj_Character targeObjCharacter)
		{
			bool result;
			if (targeObjCharacter == null)
			{
				result = false;
			}
			else
			{
				if (targeObjCharacter.IsDie())
				{
					result = false;
				}
				else
				{
					if (targeObjCharacter.IsBorning())
					{
						result = false;
					}
					else
					{
						if (!Reputation.IsEnemy(targeObjCharacter) && !Reputation.IsNeutral(targeObjCharacter))
						{
							result = false;
						}
						else
						{
							if (targeObjCharacter.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
							{
								Obj_NPC obj_NPC = targeObjCharacter as Obj_NPC;
								if (obj_NPC != null && obj_NPC.BaseAttr.Force == 2)
								{
									return false;
								}
							}
							if (targeObjCharacter.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
							{
								Obj_OtherPlayer obj_OtherPlayer = targeObjCharacter as Obj_OtherPlayer;
								if (obj_OtherPlayer != null && obj_OtherPlayer.IsFlying)
								{
									result = false;
									return result;
								}
							}
							result = true;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Scene 999 leaves onFindNoEnemy null, so UpdateAutoCombat calls nothing there.
		/// </summary>
		private void AdaptDelegate()
		{
			this.onFindNoEnemy = null;
			int runningScene = GameManager.gameManager.RunningScene;
			int num = runningScene;
			if (num == 999)
			{
				return;
			}
            this.onFindNoEnemy = this.FindNoEnemyCommon;
		}

		private void FindNoEnemyCommon()
		{
		}

		/// <summary>
		/// SelectRoleNum 0–3 chooses a stored preference value, and any other value yields 0.
		/// </summary>
		private int GetUsedSkillValueSymbolByMenPai()
		{
			int num = 0;
			int selectRoleNum = GameManager.gameManager.SelectRoleNum;
			int num2 = selectRoleNum;

            switch(num2)
            {
                case 0:
                {
                    num = PlayerPreferenceData.UsedSkillValueSymbolJL;
                    break;

                }
                case 1:
                {
                    num = PlayerPreferenceData.UsedSkillValueSymbolLX;
                    break;

                }
                case 2:
                {
                    num = PlayerPreferenceData.UsedSkillValueSymbolQM;
                    break;

                }
                case 3:
                {
                    num = PlayerPreferenceData.UsedSkillValueSymbolQL;
                    break;

                }
            }

            return num;
		}

		/// <summary>
		/// Returns decimal digit i counted from the ones place. Index 4 takes everything above the
		/// thousands, so it can exceed 9. For example, 31402 gives 2, 0, 4, 1, 3 for i = 0..4.
		/// </summary>
		private int GetByteOfSkillSymbol(int i)
		{
			int usedSkillValueSymbolByMenPai = this.GetUsedSkillValueSymbolByMenPai();
			int num = 0;
			switch (i)
			{
			case 0:
				num = usedSkillValueSymbolByMenPai % 10;
				break;
			case 1:
				num = usedSkillValueSymbolByMenPai % 100 / 10;
				break;
			case 2:
				num = usedSkillValueSymbolByMenPai % 1000 / 100;
				break;
			case 3:
				num = usedSkillValueSymbolByMenPai % 10000 / 1000;
				break;
			case 4:
				num = usedSkillValueSymbolByMenPai / 10000;
				break;
			default:
				num = 0;
				break;
			}
			return num;
		}

		public bool FindCopyMissionAndAutoSearch()
		{
			return GameManager.gameManager.MissionManager.FindCopyMissionAndAutoSearch();
		}

		/// <summary>
		/// Queues a skill and stamps the time for SelectSkill's 1 s window.
		/// </summary>
		public void SetAutoCombatNextSkill(int nSkillId)
		{
			this.m_nNextSkill = nSkillId;
			this.m_fNextSkillSetTime = Time.time;
		}

		/// <summary>
		/// Clears the queue only if the used skill is the queued one; RequestSkill is reset in
		/// every case.
		/// </summary>
		public void OnAutoCombatUseSkill(int nSkillId)
		{
			if (this.m_nNextSkill == nSkillId)
			{
				this.m_nNextSkill = -1;
			}
			this.RequestSkill = -1f;
		}

		/// <summary>
		/// Measures from the current position. It returns true when a target is near (entering auto
		/// only if GoToAutoCombatSwitch is on) or when the offline popup is opened. It returns
		/// false if the popup is already shown, the switch is off, auto search or auto combat is
		/// running, or no offline id exists.
		/// </summary>
		public bool BeginAutoCombat()
		{
			this.m_AutoCombatStarPos = this.Position;
			bool result;
			if (this.GetCanAttackTar() != null)
			{
				if (GameManager.gameManager.GoToAutoCombatSwitch)
				{
					this.EnterAutoCombat();
				}
				result = true;
			}
			else
			{
				if (UIManager.GetUIByUIInfo(UIInfo.OfflinePopUI) != null)
				{
					result = false;
				}
				else
				{
					if (!GameManager.gameManager.GoToAutoCombatSwitch || GameManager.gameManager.AutoSearch.IsAutoSearching || GameManager.gameManager.IsAutoCombat || MiniMapData.GetPerfectGuaJiOffLineId() == -1)
					{
						result = false;
					}
					else
					{
                        // The temporary-combat init event fires only after the popup has finished
                        // opening.
                        UIManager.ShowUI(UIInfo.OfflinePopUI, new UILoadTask.OnOpenUIDelegate((param1, vParam) => {
                            CEventManager.Instance.FireEvent(EEventType.Event_InitTempCobat, null);
                        }), 
                            new object[]
						{
						});
                        result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Caches the transform if needed, hooks joystick drag and last-shot events, loads the
		/// auto-combat preferences, resets skill state and then calls Start directly.
		/// </summary>
		public void Awake()
		{
			if (null == this.ObjTransform)
			{
				this.m_ObjTransform = base.gameObject.transform;
			}
			GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_JoyStickMouseDrag, new GfxMyEventHandler(this.BreakCombatToPathSearch));
			GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_OnLastShotFinish, new GfxMyEventHandler(this.OnLastShotFinish));
			this.m_GameManagerTrans = UnityInvoke.Instance.transform;
			this.ResetAutoCombat();
			if (this.SkillCore != null)
			{
				this.SkillCore.ResetSkillState();
			}
			this.Start();
		}

		public void ShowAllUI()
		{
			if (this.IsDie())
			{
				if (!this.OnRelife())
				{
					UIManager.ShowUI(UIInfo.LiveButUI, null, Array.Empty<object>());
				}
				UIManager.CloseAllTipUI();
				int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.DeadDate);
				DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
				// The death date is packed as two-digit year * 10000 + month * 100 + day and
				// written only when it differs from the stored value.
				int num = (curDateTime.Year % 100 * 10000 + curDateTime.Month * 100 + curDateTime.Day) % 1000000;
				if (missionDataById != num)
				{
					GameManager.gameManager.MissionManager.Missions.SetMissionDataById(EMissionDataId.DeadDate, num);
				}
				if (GameManager.IsShowMain)
				{
                    UIManager.ShowUI(UIInfo.MainCityScene, new UILoadTask.OnOpenUIDelegate(this.OnShowMainUI), Array.Empty<object>());
				}
			}
			else
			{
				// In a destiny copy scene, the main UI is shown only after a reconnect and is
				// closed otherwise.
				if (GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene))
				{
					if (GameManager.gameManager.PlayerDataPool.IsDestinyCopySceneReconnect)
					{
						if (GameManager.IsShowMain)
						{
                            UIManager.ShowUI(UIInfo.MainCityScene, new UILoadTask.OnOpenUIDelegate(this.OnShowMainUI), Array.Empty<object>());
						}
					}
					else
					{
						UIManager.CloseMainUI();
					}
				}
				else
				{
					if (GameManager.IsShowMain)
					{
                        UIManager.ShowUI(UIInfo.MainCityScene, new UILoadTask.OnOpenUIDelegate(this.OnShowMainUI), Array.Empty<object>());
					}
					if (GameManager.gameManager.RunningScene == 55)
					{
						GameManager.gameManager.LoadGroundOnCLick(base.gameObject);
					}
				}
			}
            // Buff tips and the UI click check are enabled on every path.
            UIManager.ShowUI(UIInfo.BuffTipsUI, null, Array.Empty<object>());
            GameManager.gameManager.PlayerDataPool.CanCheckUIClickInfo = true;
        }

		/// <summary>
		/// Same death-date bookkeeping as the dead branch of ShowAllUI, plus ground-click loading.
		/// </summary>
		private void OnShowDeadMainUI(bool bSucc, object[] param)
		{
			UIManager.ShowUI(UIInfo.LiveButUI, null, Array.Empty<object>());
			UIManager.CloseAllTipUI();
			GameManager.gameManager.LoadGroundOnCLick(base.gameObject);
			int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.DeadDate);
			DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
			int num = (curDateTime.Year % 100 * 10000 + curDateTime.Month * 100 + curDateTime.Day) % 1000000;
			if (missionDataById != num)
			{
				GameManager.gameManager.MissionManager.Missions.SetMissionDataById(EMissionDataId.DeadDate, num);
			}
		}

		public void OnJoystickLoad()
		{
			GameManager.gameManager.LoadGroundOnCLick(base.gameObject);
		}

		/// <summary>
		/// Joystick drag, registered in Awake, sets the skill core's next skill to -2, a value
		/// distinct from the -1 that LeaveAutoCombat writes.
		/// </summary>
		public void BreakCombatToPathSearch()
		{
			this.SkillCore.NextSkillId = -2;
		}
	}
}
