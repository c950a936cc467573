/*
 * Drives one button of a bottom-right function menu. InitItem binds a Tab_BottomRightMenu row to
 * the button's widgets. It shows a lock overlay and a dimmed icon while the function is closed,
 * picks a background sprite and works out the red-point and new-icon badges. While the component
 * is enabled, UpdateBottomMenuRedPoint reruns on Event_UpdateBottomMenuRedPoint, reading the
 * shared red-point lists and player data held by GameManager. Clicks reach MenuBtnOnClick, which
 * is attached only inside InitItem. It either shows an unlock hint or routes by menu ID to a
 * handler that opens a UI, often after choosing a starting tab from red-point checks that is sent
 * through an event once the UI is shown.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using Shark;
using System;
using UnityEngine.UI;  

public class FunctionMenuItem : ComponentBase
{
	private UISprite m_FuncIcon;
	private GameObject m_RedPoint;
	private GameObject m_NewIcon;
	private GameObject m_AvatarPaoPao;
	private UILabel m_ItemName;
	private GameObject m_LockGo;
	private GameObject m_BgGo;

	/// <summary>
	/// Menu table row for this button. It is null until InitItem runs, and SetBg and
	/// UpdateBottomMenuRedPoint do nothing while it is null.
	/// </summary>
	private Tab_BottomRightMenu m_MenuData;
	private int ColumnIndex;
	/// <summary>
	/// Position assigned by InitItem from its nIndex argument.
	/// </summary>
	public int Index { get; set; }
	
	/// <summary>
	/// Forwards to OnEnable so the red-point handler is registered as soon as the component wakes.
	/// </summary>
	public override void Awake() {
		OnEnable();
	}

	public override void OnEnable()
	{
		// Paired with the UnRegisterEvent in OnDisable, so badge refreshes reach this item only
		// while it is enabled.
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBottomMenuRedPoint, UpdateBottomMenuRedPoint);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBottomMenuRedPoint, UpdateBottomMenuRedPoint);
	}

	/// <summary>
	/// Drops both subscriptions: the red-point one through OnDisable, and the avatar bubble one
	/// that InitItem registers for menu ID 15.
	/// </summary>
	public override void OnDestroy()
	{
		OnDisable();
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_AvatarPaoPao, AvatarPaoPao);
	}

	/// <summary>
	/// Reads widget references from the AttributeList by fixed position: game objects 0 red point,
	/// 1 new icon, 2 lock, 3 background, then sprite 0 for the icon and label 0 for the name. The
	/// prefab must keep that order. Button 0's click list is cleared before adding, so calling
	/// InitItem again still leaves a single MenuBtnOnClick handler.
	/// </summary>
	private void InitInspector()
	{
		AttributeList attributeList = transform.GetComponent<AttributeList>();
		List<GameObject> m_lstGameObj = attributeList.m_lstGameObj;
		m_RedPoint = attributeList.m_lstGameObj[0];
		m_NewIcon = attributeList.m_lstGameObj[1];
		m_LockGo = attributeList.m_lstGameObj[2];
		m_BgGo = attributeList.m_lstGameObj[3];
		m_FuncIcon = attributeList.m_lstSprite[0];
		m_ItemName = attributeList.m_lstLabel[0];

		attributeList.m_lstUIButton[0].onClick.Clear();
		attributeList.m_lstUIButton[0].onClick.Add(
			new EventDelegate(new EventDelegate.Callback(MenuBtnOnClick)));
	}
	
	/// <summary>
	/// A FunctionBaseID of -1 means the item has no unlock gate. Any other ID is looked up as a bit
	/// position in the player's FunctionOpen bit array.
	/// </summary>
	private bool IsFuncOpen()
		{ 
            if(m_MenuData.FunctionBaseID == -1) return true;

			var bitArray = GameManager.gameManager.PlayerDataPool.FunctionOpen;
			var isFuncOpen = BitOperator.GetBitFlag(bitArray, m_MenuData.FunctionBaseID);
			return isFuncOpen;
		}

	/// <summary>
	/// Fills the item from vData. nIndex and nColumnIndex are stored, and area only selects the
	/// background. The avatar event is unregistered first, so an item that is reused for a row
	/// other than ID 15 stops receiving it.
	/// </summary>
	public void InitItem(Tab_BottomRightMenu vData, int nIndex,int nColumnIndex,int area)
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_AvatarPaoPao, AvatarPaoPao);
		InitInspector();
		
		m_MenuData = vData;
		
		// The lock overlay shows exactly when IsFuncOpen is false.
		UIChecker.SetActive(m_LockGo,! IsFuncOpen());
		SetBg(area);
		
		Index = nIndex;
		ColumnIndex = nColumnIndex;
		
		InitShowTween();

		m_FuncIcon.spriteName = m_MenuData.Icon;
		var oldColor = m_FuncIcon.color;
		// Only the alpha changes: a locked item draws its icon at 40% opacity and an open one at
		// full.
		oldColor.a = IsFuncOpen()? 1 : 0.4f;
		m_FuncIcon.color = oldColor;

		// Names the GameObject after the menu ID, so a row with ID 15 becomes the object "15".
		transform.name = m_MenuData.ID.ToString();
		
		
        m_ItemName.text = m_MenuData.Name;
        // Resizes the label to fit the new text.
        m_ItemName.MakePixelPerfect();

		// Only the row with ID 15 listens for the avatar bubble event.
		if (vData.ID == 15)
		{
			CEventManager.Instance.RegisterEvent(EEventType.Event_AvatarPaoPao, AvatarPaoPao);
		}

		// 暂时不开放大世界
		UIChecker.SetActive(m_AvatarPaoPao, false);
		
		// Runs before the new-icon logic below. That call also sets m_NewIcon from child red
		// points, and the code below replaces it whenever the row is gated and its FunctionBase
		// row exists.
		UpdateBottomMenuRedPoint();
		
		// Ungated items never show the new icon at setup.
		if(m_MenuData.FunctionBaseID == -1)
		{
			m_NewIcon.SetActive(false);
			return;
		}
		
        var functionBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(m_MenuData.FunctionBaseID);
        Tab_FunctionBase child = null;
        // With no FunctionBase row, the new icon keeps the state UpdateBottomMenuRedPoint gave it.
        if (functionBase == null)
        { 
            return;
        }

        bool isChildBtn = false;
        bool isSubSystemNew = false;
        // The UIInfo row lists the function IDs of child tabs, and entries of -1 are empty slots.
        var uiInfoBase = DataInstance<Tab_UIInfo>.Instance.GetDataById(m_MenuData.UIInfo);
		if (uiInfoBase != null)
		{
		    // Any non -1 entry marks the item as having children, even when its FunctionBase row
		    // is missing. The new icon turns on at the first child whose MFId is in 400..799,
		    // whose IsShowNewIcon is set and whose mission flag is set. For example, with children
		    // [-1, 402] and flag 402 set, the icon shows.
		    for (int i = 0; i < uiInfoBase.DimondTabFunctionIdList.Count; i++)
		    {
		        if (uiInfoBase.DimondTabFunctionIdList[i] == -1) continue;

		        isChildBtn = true;
		        child = DataInstance<Tab_FunctionBase>.Instance.GetDataById(uiInfoBase.DimondTabFunctionIdList[i]);
                if (child == null)
                {
                    continue;
                }
		        if (child.MFId >= 400 && child.MFId <= 799)
		        {
		            if (child.IsShowNewIcon &&
		                GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)child.MFId))
		            {
		                isSubSystemNew = true;
		                break;
		            }
                }
            }  
        }
        // Without children, the item's own function base decides, using the same 400..799 range
        // and mission-flag test.
        if (!isChildBtn)
        {
            if (functionBase.MFId >= 400 && functionBase.MFId <= 799)
            {
                    isSubSystemNew = functionBase.IsShowNewIcon && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)functionBase.MFId);
            }
		}

        m_NewIcon.SetActive(isSubSystemNew);
	}

	/// <summary>
	/// Area 0 hides the background object. Other areas choose a sprite by menu ID: 15 uses tb_2, 7
	/// uses tb_3, 8 and 16 use tb_5, 11 uses tb_6, and any other ID uses tb_1.
	/// </summary>
	private void SetBg(int area)
	{
		if(m_MenuData == null) return;
		if (area == 0)
		{
			m_BgGo.SetActive(false);		
			return;
		}

		var bgStr = "tb_1";
		if (m_MenuData.ID == 15)
		{
			bgStr = "tb_2";
		}else if (m_MenuData.ID == 7)
		{
			bgStr = "tb_3";
		}
		else if (m_MenuData.ID == 16 || m_MenuData.ID == 8)
		{
			bgStr = "tb_5";
		}
		else if (m_MenuData.ID == 11)
		{
			bgStr = "tb_6";
		}		
		
		UIManager.SetSprite(m_BgGo.GetComponent<UISprite>(),bgStr);
	}

	private void InitShowTween()
	{
	}

	public void PlayShowTween()
	{
	}
	public void PlayHideTween()
	{
	}
	
	/// <summary>
	/// Recomputes both badges. The red point comes from a per-ID check, usually whether a
	/// mission-flag ID is in m_OtherRedPointList, and otherwise from an ERedPointType in
	/// m_UpAndRedPointList or a data query. IDs without a case get no red point. The new icon comes
	/// from isChildBtnRedPoint.
	/// </summary>
	private void UpdateBottomMenuRedPoint()
	{
		if (m_MenuData != null)
		{
			List<int> otherRedPointList = GameManager.gameManager.m_UpAndRedPointManager.m_OtherRedPointList;
			List<int> upAndRedPointList = GameManager.gameManager.m_UpAndRedPointManager.m_UpAndRedPointList;
			bool isRedPoint = false;
            bool isChildBtnRedPoint = false;
            switch (m_MenuData.ID)
			{
				case 1:
					break;
				// The personal menu lights its red point if any one of several sources is pending.
				// FX_RedPoint and GameManager.PeiShiOpRedPoint drive the new icon instead.
				case 2:
					if (otherRedPointList.Contains((int) EMissionFlagId.Award))
					{
						isRedPoint = true;
					}

					if (otherRedPointList.Contains((int) EMissionFlagId.HonorCheng))
					{
						isRedPoint = true;
					}

					if (GameManager.gameManager.UpAndRedPointManager.CheckHuiJiRedPoint())
					{
						isRedPoint = true;
					}

					if (GameManager.gameManager.PlayerDataPool.PeiShiData.PeiShiRedPoint())
					{
						isRedPoint = true;
					}

					if (GameManager.gameManager.PlayerDataPool.HonorData.CanActiviatOrLvUp())
					{
						isRedPoint = true;
					}
					
					if (otherRedPointList.Contains((int)EMissionFlagId.FX_RedPoint))
					{
						isChildBtnRedPoint = true;
					}

					if (otherRedPointList.Contains((int)EMissionFlagId.ZhuoYue_CanUpgrade))
					{
					}
					
					if (otherRedPointList.Contains((int)EMissionFlagId.PingBan_CanResign))
					{
					}

					if (otherRedPointList.Contains((int)EMissionFlagId.FriendAI_CanUpgrade))
					{
					}

					if (GameManager.PeiShiOpRedPoint)
					{
						isChildBtnRedPoint = true;
					}

					break;
				case 3:
					if (otherRedPointList.Contains((int)EMissionFlagId.SkillPoint))
					{
						isRedPoint = true;
					}
					break;
				case 4:
					if (otherRedPointList.Contains(14))
					{
						isRedPoint = true;
					}	
				break;
				case 5:
					if (otherRedPointList.Contains((int)EMissionFlagId.Mount))
					{
						isRedPoint = true;
					}
					break;
				case 6:
					if (otherRedPointList.Contains((int)EMissionFlagId.Ring))
					{
						isRedPoint = true;
					}
					break;
				case 7:
					// The red point lights on either the Dragon flag in the other list or
					// NewTrainLittlePet in the up-and-red list.
					if (otherRedPointList.Contains((int)EMissionFlagId.Dragon) || upAndRedPointList.Contains((int)ERedPointType.NewTrainLittlePet))
					{
						isRedPoint = true;
					}
					break;
				case 8:
					if (otherRedPointList.Contains((int)EMissionFlagId.Equip))
					{
						isRedPoint = true;
					}			
					break;
				case 9:
					if (otherRedPointList.Contains((int)EMissionFlagId.Chivalrous))
					{
						isRedPoint = true;
					}
					break;
				case 10:
					if (otherRedPointList.Contains((int)EMissionFlagId.Realm))
					{
						isRedPoint = true;
					}
					break;
				case 11:
					if (otherRedPointList.Contains((int)EMissionFlagId.Card))
					{
						isRedPoint = true;
					}		
					break;
				case 12:
					if (otherRedPointList.Contains((int)EMissionFlagId.Guild))
					{
						isRedPoint = true;
					}		
					break;
				case 13:
					if (otherRedPointList.Contains((int)EMissionFlagId.BloodLine))
					{
						isRedPoint = true;
					}
					break;
				// Only Mission_FriendAI affects this item's red point.
				case 14:
					if (otherRedPointList.Contains((int)EMissionFlagId.HonorCheng))
					{
					}
					if (otherRedPointList.Contains((int)EMissionFlagId.Mission_FriendAI))
					{
						 isRedPoint = true;
					}
					break;
				// AvatarFashion lights the red point, while HostFashion lights the new icon
				// instead.
				case 15:
					if (otherRedPointList.Contains((int)EMissionFlagId.AvatarFashion))
					{
						isRedPoint = true;
					}

					if (otherRedPointList.Contains((int)EMissionFlagId.HostFashion))
					{
						isChildBtnRedPoint = true;
					}
					break;
				case 16:
					if (otherRedPointList.Contains((int)EMissionFlagId.Divinest))
					{
						isRedPoint = true;
					}
					break;
				case 17:
					if (otherRedPointList.Contains((int)EMissionFlagId.Fate))
					{
						isRedPoint = true;
					}
					break;
                case 18:
                    if (otherRedPointList.Contains((int)EMissionFlagId.StarLight))
                    {
                        isRedPoint = true;
                    }
                    break;
                case 19:
                    if (otherRedPointList.Contains((int)EMissionFlagId.Subsystem_23))
                    {
                        isRedPoint = true;
                    }
                    break;
                case 21:
                    if (otherRedPointList.Contains((int)EMissionFlagId.Creed))
                    {
                        isRedPoint = true;
                    }
                    break;
                case 22:
                    if (otherRedPointList.Contains((int)EMissionFlagId.Artifact))
                    {
                        isRedPoint = true;
                    }
                    break;
                case 23:
                    if (otherRedPointList.Contains((int)EMissionFlagId.Mission_Marry))
                    {
                        isRedPoint = true;
                    }
                    break;
                case 24:
                    if (otherRedPointList.Contains((int)EMissionFlagId.Subsystem_38))
                    {
                        isRedPoint = true;
                    }
                    break;
                case 25:
                    if (otherRedPointList.Contains((int)EMissionFlagId.Subsystem_39))
                    {
                        isRedPoint = true;
                    }
                    break;
                case 26:
                    if (otherRedPointList.Contains((int)EMissionFlagId.Subsystem_40))
                    {
                        isRedPoint = true;
                    }
                    break;
                case 27:
                    if (otherRedPointList.Contains((int)EMissionFlagId.Subsystem_41))
                    {
                        isRedPoint = true;
                    }
                    break;
                case 28:
                    if (otherRedPointList.Contains((int)EMissionFlagId.Subsystem_44))
                    {
                        isRedPoint = true;
                    }
                    break;
                case 29:
                    if (otherRedPointList.Contains((int)EMissionFlagId.Subsystem_42))
                    {
                        isRedPoint = true;
                    }
                    break;
                // Unlike its neighbours, this case asks CardExpandData rather than checking the
                // red-point lists.
                case 30:
		            //累计声望红点
		            if (GameManager.gameManager.PlayerDataPool.CardExpandData.CheckRedPointOfMainIcon())
		            {
		                isRedPoint = true;
		            }

                    break;
                case 31:
                    if (otherRedPointList.Contains((int)EMissionFlagId.Destiny))
                    {
                        isRedPoint = true;
                    }
                    break;
                case 32:
                    if (otherRedPointList.Contains((int)EMissionFlagId.Subsystem_49))
                    {
                        isRedPoint = true;
                    }
                    break;
                case 33:
                    if (otherRedPointList.Contains((int)EMissionFlagId.Subsystem_50))
                    {
                        isRedPoint = true;
                    }
                    break;
                case 34:
                    if (otherRedPointList.Contains((int)EMissionFlagId.Subsystem_47))
                    {
                        isRedPoint = true;
                    }
                    break;
                case 35:
                    if (otherRedPointList.Contains((int)EMissionFlagId.Subsystem_46))
                    {
                        isRedPoint = true;
                    }
                    break;
                case 36:
                    if (otherRedPointList.Contains((int)EMissionFlagId.Subsystem_48))
                    {
                        isRedPoint = true;
                    }
                    break;
                case 37:
                    if (otherRedPointList.Contains((int)EMissionFlagId.Subsystem_51))
                    {
                        isRedPoint = true;
                    }
                    break;
                case 38:
                    if (otherRedPointList.Contains((int)EMissionFlagId.Subsystem_52))
                    {
                        isRedPoint = true;
                    }
                    break;
                default:
					break;
			}

			// SetActive is called only when the state actually differs.
			if (m_RedPoint.activeSelf != isRedPoint)
			{
				m_RedPoint.SetActive(isRedPoint);
			}
			
			// Same child scan as in InitItem, but here a qualifying child sets isChildBtnRedPoint.
			// There is no fallback to the item's own function base when it has no children.
			var uiInfoBase = DataInstance<Tab_UIInfo>.Instance.GetDataById(m_MenuData.UIInfo);
			if (uiInfoBase != null)
			{
			    for (int i = 0; i < uiInfoBase.DimondTabFunctionIdList.Count; i++)
			    {
			        if(uiInfoBase.DimondTabFunctionIdList[i] == -1)continue;
			            
			        var functionBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(uiInfoBase.DimondTabFunctionIdList[i]);
			        if (functionBase == null)
			        { 
			            continue;
			        }

			        if (functionBase.MFId >= 400 && functionBase.MFId <= 799)
			        {
			            if (functionBase.IsShowNewIcon &&
			                GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)functionBase.MFId))
			            {
			                isChildBtnRedPoint = true;
			                break;
			            }
			        }
                } 
            }

			// The equipment item (ID 8) also shows the new icon when mission flag 1009 is set.
			if (m_MenuData.ID == 8)
			{
				if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)1009))
				{
					isChildBtnRedPoint = true;
				}
			}
			
			// The new icon reflects only this method's results, and InitItem may override it
			// afterwards.
			if(m_NewIcon.activeSelf != isChildBtnRedPoint) m_NewIcon.SetActive(isChildBtnRedPoint);
		}
	}
	
	#region 点击菜单按钮
	/// <summary>
	/// A locked item never opens a UI. The tip starts as dictionary string 3339, and the unlock
	/// condition may replace it. Type 0 uses the level text with UnlockParam. Type 2 uses the
	/// mission name from Tab_MissionDictionary. Type 8 uses the advanced job name. Types 2 and 8
	/// get a [FF5D6B] color prefix. Other types, or missing rows, keep the default.
	/// </summary>
	public void MenuBtnOnClick()
    {
	    if (!IsFuncOpen())
	    {
		    var str = StrDictionary.GetClientDictionaryString(3339);
		    var condition = DataInstance<Tab_FunctionBase>.Instance.GetDataById(m_MenuData.FunctionBaseID);
		    if (condition != null)
		    {
			    //%s级可开启该功能
			    if (condition.UnlockType == 0)
			    {
				    str = StrDictionary.GetClientDictionaryString(30008024, condition.UnlockParam);
			    }
			    // 完成%s主线达成该功能
			    else if (2 == condition.UnlockType)
			    {
				    var missionDictionary = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(condition.UnlockParam);
				    if (missionDictionary != null)
				    {
					    str = "[FF5D6B]" +
					          StrDictionary.GetClientDictionaryString(14621, missionDictionary.MissionName);
				    }
			    }
			    //%s提升至对应阶数则可解锁
			    else if (8 == condition.UnlockType)
			    {
				    // Integer division drops MenPai's last digit before adding UnlockParam. For
				    // example, MenPai 23 with UnlockParam 2 gives 20 + 2 = 22.
				    int arrChangeCareerId =
					    GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 * 10 + condition.UnlockParam;
				    var changeJobBase = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(arrChangeCareerId);
				    if (changeJobBase != null)
				    {
					    str = "[FF5D6B]" +
					          StrDictionary.GetClientDictionaryString(14620, changeJobBase.AdvancedName);
				    }
			    }
		    }

			MessageTipManager.ShowTips(str);
			return;
		}

		// Menu IDs map to handlers. IDs 12, 23 and 29 do nothing while Utils.IsInOtherWorld(true)
		// is true. ID 14 opens the bag with cached tab 1. Unlisted IDs such as 19, 20, 30 to 34
		// and 37 open the row's UIInfo directly.
		if (m_MenuData != null)
		{
			switch (m_MenuData.ID)
			{
				case 1:
				{
					GameSetBtnOnClick();
					break;
				}
				case 2:
				{
					PersionBtnOnClick();
					break;
				}
				case 3:
				{
					SkillBtnOnClick();
					break;
				}
				case 4:
				{
					HeChengBtnOnClick();
					break;
				}
				case 5:
				{
					WingBtnOnClick();
					break;
				}
				case 6:
				{
					ZuoJiBtnOnClick();
					break;
				}
				case 7:
				{
					LingPuBtnOnClick();
					break;
				}
				case 8:
				{
					EquipBtnOnClick();
					break;
				}
				case 9:
				{
					ShenWenBtnOnClick();
					break;
				}
				case 10:
				{
					RealmBtnOnClick();
					break;
				}
				case 11:
				{
					CardBtnOnClick();
					break;
				}
				case 12:
				{
					if (!Utils.IsInOtherWorld(true))
						GuildBtnOnClick();
					break;
				}
				case 13:
				{
					BloodBtnOnClick();
					break;
				}
				case 14:
				{
					UIManager.AddCacheUIInfoToUI(UIInfo.UIBag, 1);
					UIManager.ShowUI(UIInfo.UIBag);
					break;
				}
				case 15:
				{
					FittingBtnOnClick();
					break;
				}
				case 16:
				{
					ShenShouBtnOnClick();
					break;
				}
				case 17:
				{
					BenYuanBtnOnClick();
					break;
				}
				case 18:
				{
					JieYuanBtnOnClick();
					break;
				}
                case 21:
                {
                    LingGangBtnOnClick();
                    break;
                }
                case 22:
                {
                    ArtifactBtnOnClick();
                    break;
                }
                case 23:
                {
                    if (!Utils.IsInOtherWorld(true))
                        MarryBtnOnClick();
                    break;
                }
                case 24:
                {
                    WarPetBtnOnClick();
                    break;
                }
                case 25:
                {
                    SoulPowerBtnOnClick();
                    break;
                }
                case 26:
                {
                    QiYuanBtnOnClick();
                    break;
                }
                case 27:
                {
                    JiLingBtnOnClick();
                    break;
                }
                case 28:
                {
                    HuaShenBtnOnClick();
                    break;
                }
                case 29:
                {
                    if (!Utils.IsInOtherWorld(true))
                        DiaBtnOnClick();
                    break;
                }
                case 35:
                {
                    CollectSuitBtnOnClick();
                    break;
                }
                case 36:
                {
                    BloodUIBtnOnClick();
                    break;
                }
                case 38:
                {
                    DestinyUIBtnOnClick();
                    break;
                }
                case 39:
                {
                    GuShenBtnOnClick();
                    break;
                }
				default:
				{
					UIManager.ShowUI(m_MenuData.UIInfo);
					break;
				}
			}
			
			// After opening, the new icon may be cleared. This happens only for gated items with
			// no child slots whose own function base passes the 400..799 and flag test: the server
			// gets a CG_CancelNewIcon_Ask for that MFId, and the icon is hidden locally.
			if(m_MenuData.FunctionBaseID == -1) return;
			
			var functionBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(m_MenuData.FunctionBaseID);
			if (functionBase == null)
			{
				return;
			}

			bool isHaveChild = false;
			var uiInfoBase = DataInstance<Tab_UIInfo>.Instance.GetDataById(m_MenuData.UIInfo);
			if (uiInfoBase != null)
			{
				for (int i = 0; i < uiInfoBase.DimondTabFunctionIdList.Count; i++)
				{
					if (uiInfoBase.DimondTabFunctionIdList[i] == -1) continue;
 
					isHaveChild = true;
					break;
				} 
			}
			if (!isHaveChild)
			{
				if (functionBase.MFId >= 400 && functionBase.MFId <= 799)
				{
					if (functionBase.IsShowNewIcon &&
					    GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId) functionBase.MFId))
					{
						CG_CancelNewIcon_Ask ask = new CG_CancelNewIcon_Ask();
						ask.MFId = functionBase.MFId;
						NetworkSystem.Instance.SendMessage(ask);
						if(m_NewIcon.activeSelf) m_NewIcon.SetActive(false);
					}
				}
			}
		}
	}
	// 游戏设置
	private void GameSetBtnOnClick()
	{
		UIManager.ShowUI(UIInfo.SystemInstallUI);
	}

	// 个人
	private void PersionBtnOnClick()
	{
        // Tab priority is 0 for the exp blessing, then 1 for unclaimed achievement rewards, then 2
        // for a new title, and 0 otherwise. The tab is both cached on the UI and fired through
        // Event_OnDiamondTabSelect once the UI is shown.
        int tab = 0;
        if (GameManager.gameManager.PlayerDataPool.IsShowExpBlessingRedPoint())
        {
            tab = 0;
        }
        else if (!GameManager.gameManager.PlayerDataPool.HonorData.IsNoMoreAchvReward())
        {
            tab = 1;
        }
        else if (GameManager.gameManager.PlayerDataPool.HonorData.IsHasNewTitle())
        {
            tab = 2;
        }
        int uiid = m_MenuData.UIInfo;
        UIManager.AddCacheUIInfoToUI(uiid, tab);
        UIManager.ShowUI(uiid, (bSync, vParam) =>
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, tab);
        });
	}
	
	// 技能
	private void SkillBtnOnClick()
	{
		// At level 100 or above, the tab is the first red-point match among 1, 2 and 5. Function
		// bit 154 then forces tab 5 at any level. For example, level 120 with a ShenTong red point
		// gives 1, unless bit 154 is set.
		int tab = 0;
		if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 100)
		{
			if (ShenTongUI.CheckRedPoint_1())
				tab = 1;
			
			else if (GameManager.gameManager.PlayerDataPool.StarSoulData.CanShowStarSkyRedPoint())
				tab = 2;
			
			else if(GameManager.gameManager.PlayerDataPool.TianFuData.CanShowCombatUpBtn() ||
			        GameManager.gameManager.PlayerDataPool.TianFuData.CanAnyLevelUp())
				tab = 5;
		}

		if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 154))
		{
			tab = 5;
		}
		UIManager.ShowUI(UIInfo.SkillLevelUpRoot, (bSync, vParam) =>
		{
			CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, tab);
		});
	}

	// 合成
	private void HeChengBtnOnClick()
	{
		// OnShowHeChengPanel runs as the show callback, once the panel exists.
		UIManager.ShowUI(UIInfo.DiamondCompoundUI, OnShowHeChengPanel);
	}

	private void OnShowHeChengPanel(bool bSucc, object[] param)
	{
		// Makes sure the panel component is present, then registers a start delegate. The delegate
		// fires Event_SetNormalCompoundPanelTarget with -1 and true.
		GameObject go = UIManager.GetUIByUIInfo(UIInfo.DiamondCompoundUI);
		if (go != null)
		{
			DiamondCompoundPanel panel = CheckAndAddComp<DiamondCompoundPanel>(go);
			panel.SetNormalOnStartDelegate(SetNormalCompoundParams);
		}
	}

	private void SetNormalCompoundParams()
	{
		CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_SetNormalCompoundPanelTarget, -1, true);
	}

	// 坐骑
	private void WingBtnOnClick()
	{
		UIManager.ShowUI(UIInfo.WingPanel);
	}

	// 兽灵
	private void ZuoJiBtnOnClick()
	{
		// Training, soul stone slot 1 or an unlockable mount keeps tab 0. Otherwise ShengLing
		// gives tab 2. The tab goes out through Event_IntegralItemBtnClick, not the diamond tab
		// event.
		int tab = 0;
        if (GameManager.gameManager.PlayerDataPool.m_PetData.CanShowTrainRedPoint() ||
            GameManager.gameManager.PlayerDataPool.m_PetSoulStoneData.CanShowRedPoint(1) || 
            GameManager.gameManager.PlayerDataPool.m_PetData.CanUnlockAnyPetMount())
        {
            tab = 0;
        }
        else
        {
            if (GameManager.gameManager.PlayerDataPool.PetData.CheckShengLingRedPoint())
            {
                tab = 2;
            }
        }
        UIManager.ShowUI(UIInfo.PetUI, (bSync, vParam) =>
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_IntegralItemBtnClick, tab);
        });
	}

	// 星魂
	private void LingPuBtnOnClick()
	{
        // Only a StarSoul level above 1 lets red points move the tab off 0. Checks run in order
        // for tabs 0 to 4.
        int tab = 0;
        if (GameManager.gameManager.PlayerDataPool.StarSoulData.Level > 1)
        {
            if (GameManager.gameManager.PlayerDataPool.PetSoulStoneData.CanShowRedPoint(2) ||
                GameManager.gameManager.UpAndRedPointManager.UpAndRedPointList.Contains((int)ERedPointType.NewTrainLittlePet))
            {
                tab = 0;
            }
            else if (GameManager.gameManager.PlayerDataPool.StarSoulData.CanShowLevelRedPoint())
                tab = 1;
            else if (GameManager.gameManager.PlayerDataPool.StarSoulData.CanShowShangZhenRedPoint())
                tab = 2;
            else if (GameManager.gameManager.PlayerDataPool.StarSoulData.CanShowYokeRedPoint())
                tab = 3;
            else if (GameManager.gameManager.PlayerDataPool.StarSoulData.CanShowSoulRedPoint())
                tab = 4;
            else
                tab = 0;
        }

        UIManager.ShowUI(UIInfo.StarSoulRoot, (bSync, vParam) =>
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, tab);
        });
	}
	
	// 装备
	private void EquipBtnOnClick()
	{
		// The first check that passes picks the tab, from enhancement at 0 through ShenZhuang at
		// 7, and the fallback is 0.
		int tab = 0;
		if (GameManager.gameManager.UpAndRedPointManager.CheckEquipQH())
		{
			tab = 0;
		}
		else if (GameManager.gameManager.UpAndRedPointManager.CheckInlayRedPoint())
		{
			tab = 1;
		}
		else if (GameManager.gameManager.EquipFusionManager.IsHaveCanActiveEquip(true))
		{
			tab = 2;
		}
		else if (GameManager.gameManager.EquipSetStoneManager.EquipSetStoneRedPointCheck())
		{
			tab = 3;
		}
		else if (GameManager.gameManager.UpAndRedPointManager.IsXiLianRedPoint())
		{
			tab = 4;
		}
		else if (GameManager.gameManager.UpAndRedPointManager.CheckEquipGhostRedPoint())
		{
			tab = 5;
		}
		else if (GameManager.gameManager.UpAndRedPointManager.CheckEquipZhuHun())
		{
			tab = 6;
		}
		else if (GameManager.gameManager.UpAndRedPointManager.CheckShenZhuangEquipBool())
		{
			tab = 7;
		}
		else
			tab = 0;
		UIManager.ShowUI(UIInfo.TattooPanel, (bSync, vParam) =>
		{
			CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, tab);
		});
	}

	// 神纹
	private void ShenWenBtnOnClick()
	{
		UIManager.ShowUI(UIInfo.RuneUI);
	}
	
	// 境界
	private void RealmBtnOnClick()
	{
        // nSpan rounds the mission count up to the next multiple of 5. A count of 7 gives (1 + 1)
        // * 5 = 10, and a count of 10 gives 15. Only the first nSpan rows are scanned, and null
        // rows still count toward nNum. A row flag of 1 or an unreceived reward marks practice as
        // pending.
        int nSpan = 5;
        int nNum = 0;
        int nCnt = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDataId_ACC592);
        nSpan = (nCnt / 5 + 1) * 5;

        bool bPracticeRedPoint = false;
        List<Tab_StrengthenSubClass> lPracticeData = DataInstance<Tab_StrengthenSubClass>.Instance.ListData;
        for (int i = 0; i < lPracticeData.Count; ++i)
        {
            if (nNum >= nSpan)
            {
                break;
            }
            Tab_StrengthenSubClass tempData = lPracticeData[i];
            if (tempData != null)
            {
                int iTempFlag = GameManager.Instance.MissionManager.Missions.GetMissionDataById((EMissionDataId)tempData.FlagID);
                if (1 == iTempFlag || GameManager.gameManager.UpAndRedPointManager.WhetherHaveUnReceived(tempData))
                {
                    bPracticeRedPoint = true;
                    break;
                }
            }
            nNum++;
        }
        
        
		// Tab priority is promotion at 0, then pending practice at 1, then the realm practice red
		// point at 2.
		int tab = 0;
		if (GameManager.gameManager.PlayerDataPool.RealmData.IsCanPromote())
		{
			tab = 0;
		}
		else if (bPracticeRedPoint)
		{
			tab = 1;
		}
		else if (GameManager.gameManager.UpAndRedPointManager.CheckRealmPracticeRedPoint())
		{
			tab = 2;
		}
		else
			tab = 0;
		UIManager.ShowUI(UIInfo.RealmPanel, (bSync, vParam) =>
		{
			CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, tab);
		});
	}
	
	// 羁绊
	private void CardBtnOnClick()
	{
		// A card level red point keeps tab 0. Otherwise a JiBan level-up gives tab 1.
		int tab = 0;
        if (GameManager.gameManager.PlayerDataPool.CardGameData.CheckCardLevelRed())
        {
            tab = 0;
        }
        else if (GameManager.gameManager.PlayerDataPool.CardGameData.IsJiBanCanLevelUp())
        {
            tab = 1;
        }
        else
            tab = 0;
		UIManager.ShowUI(UIInfo.CardGamePanel, (bSync, vParam) =>
		{
			CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, tab);
		});
	}
	
	// 宗派
	private void GuildBtnOnClick()
	{
        // A GuildId of -1 opens the guild list. Otherwise it requests the current guild's data
        // from GuildManager.
        if (GameManager.gameManager.PlayerDataPool.GuildId == -1)
        {
            UIManager.ShowUI(UIInfo.GuildListPanel);
        }
        else
        {
            GameManager.gameManager.GuildManager.GetCurGuildDataMsg(GameManager.gameManager.PlayerDataPool.GuildId, 1);
        }
	}

	private void BloodBtnOnClick()
	{
		UIManager.ShowUI(UIInfo.BloodCulture);
	}
	
	// 宝具
	private void AvatarPaoPao()
	{
	}

	/// <summary>
	/// Hides the bubble before handing off to the FittingManager singleton.
	/// </summary>
	private void FittingBtnOnClick()
	{
        UIChecker.SetActive(m_AvatarPaoPao, false);
        Singleton<FittingManager>.Instance.ShowFittingUI();
    }
    
    private void ShenShouBtnOnClick()
    {
	    // Tab 1 when ShenShou strengthening has a red point, and 0 otherwise.
	    var tabIndex = 0;
		if (GameManager.gameManager.PlayerDataPool.m_ShenShouData.CanShowStrengthenRedPoint())
			tabIndex = 1;
	    else
		    tabIndex = 0;
		UIManager.ShowUI(UIInfo.ShenShouUI, (bSync, vParam) =>
		{
			CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, tabIndex);
		});
	}

    public void BenYuanBtnOnClick() {
        UIManager.ShowUI(UIInfo.BenYuanMainUI);
    }

    public void JieYuanBtnOnClick()
    {
        UIManager.ShowUI(UIInfo.JieYuanMainUI);
    }
    
    public void StarSoulBtnOnClick()
    {
	    UIManager.ShowUI(UIInfo.NewStarSoulUI);
    }
    
    private void LingGangBtnOnClick()
    {
	    // Above LingGang level 1, red points choose tab 0, 1 or 2 in that order. Level 1 always
	    // opens tab 0.
	    int tabIndex = 0;
	    if (GameManager.gameManager.PlayerDataPool.LingGangData.LingGangLevel > 1)
	    {
		    if (GameManager.gameManager.PlayerDataPool.LingGangData.CanShowLevelUpRedPoint() ||
		        GameManager.gameManager.PlayerDataPool.LingGangData.CanShowLingGangZhiYuanRedPoint())
			    tabIndex = 0;
		    else if (GameManager.gameManager.PlayerDataPool.LingGangData.CanShowLingGangSetUpRedPoint())
			    tabIndex = 1;
		    else if (GameManager.gameManager.PlayerDataPool.LingGangData.CanShowSkillLevelUpRedPoint())
			    tabIndex = 2;
		    else
			    tabIndex = 0;
	    }
	    
	    UIManager.ShowUI(UIInfo.LingGangMainUI, (bSync, vParam) =>
	    {
		    CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, tabIndex);
	    });
    }
    
    private void ArtifactBtnOnClick()
    {
        // JumpIdForReturn is reset to -1 before the UI opens, and sound effect 22019 plays after
        // ShowUI.
        Singleton<ArtifactManager>.Instance.JumpIdForReturn = -1;
        UIManager.ShowUI(UIInfo.ArtifactUI);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22019);
    }

    private void MarryBtnOnClick()
    {
        UIManager.ShowUI(UIInfo.MarryUIRoot);
    }

    private void WarPetBtnOnClick()
    {
	    UIManager.ShowUI(UIInfo.CombatPetUI);
    }

    private void SoulPowerBtnOnClick()
    {
	    UIManager.ShowUI(UIInfo.SoulPowerPanel);
    }
    
    private void QiYuanBtnOnClick()
    {
	    UIManager.ShowUI(UIInfo.XingYun);
    }
    
    private void JiLingBtnOnClick()
    {
	    UIManager.ShowUI(UIInfo.JiLingPanel);
    }
    
    private void HuaShenBtnOnClick()
    {
	    // Always selects tab 0 once the UI is shown.
	    UIManager.ShowUI(UIInfo.YuanShenMainUI, (bSync, vParam) =>
	    {
		    CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, 0);
	    });
    }
    
    private void DiaBtnOnClick()
    {
	    UIManager.ShowUI(UIInfo.DiamondMainPanel);
    }
    
    private void ShenWangDianBtnOnClick()
    {
		// Once shown, fires Event_OpenShenWangUIByOuter with no payload.
		UIManager.ShowUI(UIInfo.ShenWangDianUI, (bSync, vParam) =>
		{
			CEventManager.Instance.FireEvent(EEventType.Event_OpenShenWangUIByOuter);
		});
    }

    private void GuShenBtnOnClick()
    {
	    UIManager.ShowUI(UIInfo.GuShenUI);
    }
    private void LingBaoBtnOnClick()
    {
        UIManager.ShowUI(UIInfo.LingBaoPanel);
    }
    
    private void MaiDianStarSoulBtnOnClick()
    {
        UIManager.ShowUI(UIInfo.MaiDianStarSoulUI);
    }
    private void MaiDianGZLYBtnOnClick()
    {
        UIManager.ShowUI(UIInfo.GuiZeLingYuUI);
    }

    private void CollectSuitBtnOnClick()
    {
        UIManager.ShowUI(UIInfo.CollectSuitPanel);
    }

    private void RongYaoAwakeBtnOnClick()
    {
        UIManager.ShowUI(UIInfo.RongYaoAwakePanel);
    }

    
	//水月镜花
    private void DestinyUIBtnOnClick()
    {
	    // DestinyUI serves both this and the blood item. The static jumpId, 1 here and 2 for
	    // blood, is set before ShowUI.
	    DestinyUI.jumpId = 1;
	    UIManager.ShowUI(UIInfo.DestinyUI);
    }
    
    //血脉
    private void BloodUIBtnOnClick()
    {
	    DestinyUI.jumpId = 2;
	    UIManager.ShowUI(UIInfo.DestinyUI);
    }
    
    //龙魂
    private void LongHunBtnOnClick()
    {
	    UIManager.ShowUI(UIInfo.LongHunUI);
    }
    #endregion
}
