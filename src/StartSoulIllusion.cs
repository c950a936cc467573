/*
 * Builds a panel that lists units from Tab_XingHunUnitBase whose MenPai divided by 10 matches the
 * player's, previews the selected unit's model and effect, shows its attributes, combat power and
 * lock conditions, and sends unlock or equip requests to the server. Awake wires widgets from an
 * AttributeList by fixed index, takes the currently equipped unit as the selection, fills the
 * grid, then refreshes and registers events. NowSelectId is the shared state: nearly every refresh
 * method reads its table row and the player's data for it. Two events drive later work: one reruns
 * RefreshPanel, the other changes the selection through SetSelectStarSoul.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Shark;
using UnityEngine;

public class StartSoulIllusion : ComponentBase
{
	/// <summary>
	/// Registers the two panel events, shows the preview model again and refreshes the lock/equip
	/// area and each grid item's markers; OnDisable removes the same handlers.
	/// </summary>
	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdataStarSoulPanel, RefreshPanel);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdataStarSoulHuanHua, SetSelectStarSoul);
		if (this.FakeObj != null)
		{
			this.FakeObj.ShowFakeObj();
		}
		this.InitLevelUpItem();
		this.SetRedStarSoul();
		for (int i = 0; i < this.m_ItemGrid.GetChildList().Count; i++)
		{
			GameObject obj = this.m_ItemGrid.GetChildList()[i].gameObject;
			IllusionItem component = base.CheckAndAddComp<IllusionItem>(obj, true, null);
			component.SetBattle();
			IllusionItem component2 = base.CheckAndAddComp<IllusionItem>(obj, true, null);
			component2.SetAct();
		}
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdataStarSoulPanel, RefreshPanel);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdataStarSoulHuanHua, SetSelectStarSoul);
		if (this.FakeObj != null)
		{
			this.FakeObj.HideFakeObj(false);
		}
	}

	/// <summary>
	/// OnDisable runs first so the handlers are unregistered, then the preview is hidden with true
	/// instead of the false used on disable.
	/// </summary>
	public override void OnDestroy()
	{
		this.OnDisable();
		if (this.FakeObj != null)
		{
			this.FakeObj.HideFakeObj(true);
		}
	}

	public int GetStarSoulLevel()
	{
		return GameManager.gameManager.PlayerDataPool.XingHunData.XingHunLvl;
	}

	/// <summary>
	/// Loads model nId into the active scene's fake-object transform in render-texture mode and
	/// points FakeTexture at the preview camera's target texture; nId is -1 when the selected unit
	/// has no table row.
	/// </summary>
	private void UpdateFakeObj(int nId)
	{
		this.FakeObj.initFakeObject(nId, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
		this.FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
	}

	public int GetSelectId()
	{
		return GameManager.gameManager.PlayerDataPool.XingHunData.XingHunSelectId;
	}

	public int GetStarSoulExp()
	{
		return GameManager.gameManager.PlayerDataPool.XingHunData.XingHunExp;
	}

	/// <summary>
	/// Every widget comes from a fixed index, so the AttributeList must hold at least 14 game
	/// objects, 9 labels, 3 buttons, 1 texture and 1 sprite in this order; a shorter list throws.
	/// This must run before any other method here touches these fields, which is why Awake calls it
	/// first.
	/// </summary>
	private void InitInspector()
	{
		AttributeList attrList = this.GetAttrList();
		List<GameObject> lstGameObj = attrList.m_lstGameObj;
		this.m_CurAttItem = new UILabel[3];
		this.m_AttName = new UILabel[3];
		this.m_ExpItem = base.CheckAndAddComp<UIItemCtrl>(lstGameObj[0], true, null);
		this.m_ItemList = lstGameObj[1].GetComponent<UIScrollView>();
		this.m_ItemGrid = lstGameObj[2].GetComponent<UIGrid>();
		this.m_Icon = lstGameObj[3];
		this.m_Lock1 = lstGameObj[4];
		this.m_Lock2 = lstGameObj[5];
		this.m_Lock3 = lstGameObj[6];
		this.m_LockPanel = lstGameObj[7];
		this.m_EquipBtn = lstGameObj[8];
		this.m_YiEquipBtn = lstGameObj[9];
		this.m_CanLock = lstGameObj[10];
		this.m_NoCanLock = lstGameObj[11];
		this.m_CombatEffectRoot = lstGameObj[12];
		this.m_Eff = lstGameObj[13];
		List<UILabel> lstLabel = attrList.m_lstLabel;
		this.m_Dic1 = lstLabel[0];
		this.m_Dic2 = lstLabel[1];
		this.m_CurAttItem[0] = lstLabel[2];
		this.m_CurAttItem[1] = lstLabel[3];
		this.m_CurAttItem[2] = lstLabel[4];
		this.m_AttName[0] = lstLabel[5];
		this.m_AttName[1] = lstLabel[6];
		this.m_AttName[2] = lstLabel[7];
		this.m_AttrPowerByLevel = lstLabel[8];
		List<UIButton> lstUiButton = attrList.m_lstUIButton;
		// Button 0 sends the OptType 1 request, button 1 the OptType 2 equip request, button 2
		// opens the panel named by the unit's type-2 unlock parameter.
		lstUiButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickItemCultivate)));
		lstUiButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickChangeUnit)));
		lstUiButton[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickZhuanTelvarel)));
		this.FakeTexture = attrList.m_lstTexture[0];
		List<UISprite> lstSprite = attrList.m_lstSprite;
		this.m_ModleName = lstSprite[0];
		// itemRoot01 is created once and then passed to NGUITools.HideChildren and GetChild in
		// InitItemList.
		if (this.itemRoot01 == null)
		{
			this.itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
		}
	}

	private int GetShowFakeObjId()
	{
		int id = this.NowSelectId;
		Tab_XingHunUnitBase dataById = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(id);
		if (dataById != null)
		{
			return dataById.FakeObjId;
		}
		return -1;
	}

	/// <summary>
	/// Sums, over the unit's attributes, the power row's Ratio times the attribute value,
	/// truncating each product to int before adding; entries whose power row is missing or whose
	/// value is not positive add nothing. Example: ratios 1.5 and 2 with values 3 and 10 give 4 +
	/// 20 = 24. With no unit row the label keeps its previous text.
	/// </summary>
	public void InitPowerByLevel()
	{
		Tab_XingHunUnitBase dataById = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(this.NowSelectId);
		if (dataById != null)
		{
			int num = 0;
			for (int i = 0; i < dataById.AttrIdList.Count; i++)
			{
				Tab_AttrPowerBase dataById2 = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(dataById.AttrIdList[i]);
				if (dataById2 != null && dataById.AttrValueList[i] > 0)
				{
					num += (int)(dataById2.Ratio * dataById.AttrValueList[i]);
				}
			}
			this.m_AttrPowerByLevel.text = num.ToString();
		}
	}

	/// <summary>
	/// Chooses between two layouts. For a unit not yet active, the lock panel shows and each unlock
	/// condition switches on its lock row, then CanLock or NoCanLock is chosen by JugleCanAct. For
	/// an active unit, the lock panel hides and YiEquipBtn shows if it is the equipped unit,
	/// otherwise EquipBtn.
	/// </summary>
	public void InitLevelUpItem()
	{
		Tab_XingHunUnitBase dataById = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(this.NowSelectId);
		XingHunData xingHunData = GameManager.gameManager.PlayerDataPool.XingHunData;
		if (!xingHunData.IsActivityStarSoul(this.NowSelectId))
		{
			this.m_LockPanel.SetActive(true);
			this.m_EquipBtn.SetActive(false);
			this.m_YiEquipBtn.SetActive(false);
			// If the locked unit has no table row, the three lock rows and the CanLock pair keep
			// whatever state the previous selection left.
			if (dataById != null)
			{
				this.m_Lock1.SetActive(false);
				this.m_Lock2.SetActive(false);
				this.m_Lock3.SetActive(false);
				for (int i = 0; i < dataById.UnLockTypeList.Count; i++)
				{
					// Type 3 always reads parameters 0 and 1 as item id and required count,
					// whatever its position in the list, matching JugleCanAct. Types 0 and 1 both
					// write m_Dic1 and show m_Lock1, so when both are present the later one's text
					// stays.
					if (dataById.UnLockTypeList[i] == 3)
					{
						this.InitItemLock(dataById.UnLockParamList[0], dataById.UnLockParamList[1]);
					}
					else if (dataById.UnLockTypeList[i] == 2)
					{
						this.InitZhuanTelvarelLock(dataById.UnLockParamList[i]);
					}
					else if (dataById.UnLockTypeList[i] == 1)
					{
						this.InitLevelUpLock(dataById.UnLockParamList[i]);
					}
					else if (dataById.UnLockTypeList[i] == 0)
					{
						this.InitZhuanZhiLock();
					}
				}
				if (this.JugleCanAct(this.NowSelectId))
				{
					this.m_CanLock.SetActive(true);
					this.m_NoCanLock.SetActive(false);
					return;
				}
				this.m_CanLock.SetActive(false);
				this.m_NoCanLock.SetActive(true);
				return;
			}
		}
		else
		{
			this.m_LockPanel.SetActive(false);
			this.m_EquipBtn.SetActive(false);
			this.m_YiEquipBtn.SetActive(false);
			if (this.GetSelectId() == this.NowSelectId)
			{
				this.m_YiEquipBtn.SetActive(true);
				this.m_EquipBtn.SetActive(false);
				return;
			}
			this.m_YiEquipBtn.SetActive(false);
			this.m_EquipBtn.SetActive(true);
		}
	}

	/// <summary>
	/// Reuses the item already shown in m_ExpItem, or a new CItem if none, clears it and fills it
	/// with the item id and the player's backpack count, then sets the required count so the widget
	/// can compare them.
	/// </summary>
	public void InitItemLock(int ItemId, int NeedCount)
	{
		this.m_Lock3.SetActive(true);
		int itemId = ItemId;
		int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
		CItem mShowItem = this.m_ExpItem.Item;
		if (mShowItem == null)
		{
			mShowItem = new CItem();
		}
		mShowItem.CleanUp();
		mShowItem.ItemId = itemId;
		mShowItem.ItemCount = itemCount;
		this.m_ExpItem.SetNeedCount(NeedCount, true, false);
		this.m_ExpItem.ChangeItem(mShowItem);
	}

	public void InitZhuanTelvarelLock(int ZhuanTelvarelId)
	{
		Tab_XingHunZhuanTelvarelBase dataById = DataInstance<Tab_XingHunZhuanTelvarelBase>.Instance.GetDataById(ZhuanTelvarelId);
		if (dataById != null)
		{
			string name = dataById.Name;
			SMDZhuanTelvarelUnitData zhuanTelvarelUnit = GameManager.gameManager.PlayerDataPool.XingHunData.GetZhuanTelvarelUnit(ZhuanTelvarelId);
			// Red text when the player has no record for this id, green when a record exists; the
			// same dictionary string 4318 is used either way, so only the color tag differs.
			if (zhuanTelvarelUnit == null)
			{
				this.m_Dic2.text = "[ff0a0aff]" + StrDictionary.GetClientDictionaryString(4318, new object[]
				{
					name
				});
			}
			else
			{
				this.m_Dic2.text = "[00c200ff]" + StrDictionary.GetClientDictionaryString(4318, new object[]
				{
					name
				});
			}
		}
		this.m_Lock2.SetActive(true);
	}

	public void InitZhuanZhiLock()
	{
		this.m_Dic1.text = StrDictionary.GetClientDictionaryString(8825, new object[0]);
		this.m_Lock1.SetActive(true);
	}

	/// <summary>
	/// Level is both the key into Tab_XingHunLevelUp and the threshold compared with the player's
	/// XingHunLvl. Example: Level 25 with player level 20 gives red text; at 25 or above it turns
	/// green. A missing unit row returns before m_Lock1 is shown, while a missing level row still
	/// shows m_Lock1 with its old text.
	/// </summary>
	public void InitLevelUpLock(int Level)
	{
		Tab_XingHunLevelUp dataById = DataInstance<Tab_XingHunLevelUp>.Instance.GetDataById(Level);
		if (dataById != null)
		{
			int subLevel = dataById.SubLevel;
			int step = dataById.Step;
			Tab_XingHunUnitBase dataById2 = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(this.NowSelectId);
			if (dataById2 == null)
			{
				return;
			}
			int starSoulLevel = this.GetStarSoulLevel();
			if (starSoulLevel < Level)
			{
				this.m_Dic1.text = "[ff0a0aff]" + StrDictionary.GetClientDictionaryString(4317, new object[]
				{
					step,
					subLevel
				});
			}
			else
			{
				this.m_Dic1.text = "[00c200ff]" + StrDictionary.GetClientDictionaryString(4317, new object[]
				{
					step,
					subLevel
				});
			}
		}
		this.m_Lock1.SetActive(true);
	}

	/// <summary>
	/// Fills one label pair per attribute index, so m_CurAttItem and m_AttName having three slots
	/// limits the table to three attributes before an index error. An id of -1 hides that value
	/// label.
	/// </summary>
	public void InitAttPanel()
	{
		Tab_XingHunUnitBase dataById = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(this.NowSelectId);
		if (dataById == null)
		{
			return;
		}
		for (int i = 0; i < dataById.AttrIdList.Count; i++)
		{
			if (dataById.AttrIdList[i] == -1)
			{
				this.m_CurAttItem[i].gameObject.SetActive(false);
			}
			else
			{
				this.m_CurAttItem[i].gameObject.SetActive(true);
				string attrNameById = UIManager.GetAttrNameById(dataById.AttrIdList[i]);
				this.m_AttName[i].text = attrNameById;
				UITool.AdjustLabelXSpace(this.m_AttName[i], ":");
				XingHunData xingHunData = GameManager.gameManager.PlayerDataPool.XingHunData;
				// The builder comes from a pool and is returned right after ToString, so it must
				// not be used after Recycle.
				StringBuilder stringBuilder = MyStrBuilder.Get();
				// Values are grey while the unit is locked and blue once it is active.
				if (!xingHunData.IsActivityStarSoul(this.NowSelectId))
				{
					stringBuilder.Append("[a9a9a9]");
				}
				else
				{
					stringBuilder.Append("[399FF6FF]");
				}
				stringBuilder.Append(UIManager.GetAttrValueTxt(dataById.AttrValueList[i], (EPropertyType)dataById.AttrIdList[i], 0));
				string text = stringBuilder.ToString();
				MyStrBuilder.Recycle(stringBuilder);
				this.m_CurAttItem[i].text = text;
			}
		}
	}

	/// <summary>
	/// Returns false when the row is missing or the MenPai groups differ under integer division by
	/// 10 (23 and 27 both give 2 and match, 23 and 31 do not). Otherwise each unlock condition is
	/// checked in order and the first failure returns false: type 1 needs XingHunLvl at least the
	/// parameter, type 2 needs a record for the parameter id, type 3 needs the backpack count of
	/// item parameter 0 to reach parameter 1. Type 0, negative types and any other value pass, and
	/// an empty list returns true.
	/// </summary>
	public bool JugleCanAct(int nId)
	{
		Tab_XingHunUnitBase dataById = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(nId);
		int num = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10;
		if (dataById == null || num != dataById.MenPai / 10)
		{
			return false;
		}
		if (dataById != null)
		{
			bool flag = true;
			int i = 0;
			while (i < dataById.UnLockTypeList.Count)
			{
				int num2 = dataById.UnLockTypeList[i];
				if (num2 >= 0)
				{
					switch (num2)
					{
					case 1:
					{
						int starSoulLevel = this.GetStarSoulLevel();
						if (starSoulLevel < dataById.UnLockParamList[i])
						{
							flag = false;
						}
						break;
					}
					case 2:
						if (GameManager.gameManager.PlayerDataPool.XingHunData.GetZhuanTelvarelUnit(dataById.UnLockParamList[i]) == null)
						{
							flag = false;
						}
						break;
					case 3:
					{
						int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.UnLockParamList[0]);
						if (itemCountByDataId < dataById.UnLockParamList[1])
						{
							flag = false;
						}
						break;
					}
					}
					if (!flag)
					{
						return false;
					}
				}
				i++;
			}
			return flag;
		}
		return false;
	}

	/// <summary>
	/// Order matters: widgets must exist before use, and NowSelectId must hold the equipped unit
	/// before InitItemList so that unit's grid item is marked selected. The combat-power effect is
	/// created once here, the preview and unit effect are set up, and the final RefreshPanel and
	/// OnEnable bring labels, buttons and event handlers into place.
	/// </summary>
	public override void Awake()
	{
		this.InitInspector();
		this.NowSelectId = this.GetSelectId();
		this.InitItemList();
		EffectManager.Instance.CreateEffect("UIEffect/BG_ui_zhandouli_01_pop", this.m_CombatEffectRoot, 0, "zhandouli", -1, null, false);
		this.FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
		this.UpdateFakeObj(this.GetShowFakeObjId());
		Tab_XingHunUnitBase dataById = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(this.NowSelectId);
		if (dataById != null)
		{
			// The effect path doubles as its group name, so the old effect can be removed by
			// effectName before the new one is created; effectName starts empty, so the first
			// creation removes nothing, and an unchanged path leaves the existing effect in place.
			if (this.effectName != dataById.EffectPath)
			{
				if (!string.IsNullOrEmpty(this.effectName))
				{
					EffectManager.Instance.RemoveByGroupName(this.effectName);
				}
				EffectManager.Instance.CreateEffect(dataById.EffectPath, this.m_Eff, 0, dataById.EffectPath, -1, null, false);
				this.effectName = dataById.EffectPath;
			}
			this.m_Eff.SetActive(true);
		}
		this.RefreshPanel();
		this.OnEnable();
	}

	/// <summary>
	/// Recomputes every part that depends on player data or the selection: power, grid item
	/// markers, lock and equip buttons, attributes, name sprite and red markers.
	/// </summary>
	public void RefreshPanel()
	{
		this.InitPowerByLevel();
		for (int i = 0; i < this.m_ItemGrid.GetChildList().Count; i++)
		{
			GameObject obj = this.m_ItemGrid.GetChildList()[i].gameObject;
			IllusionItem component = base.CheckAndAddComp<IllusionItem>(obj, true, null);
			component.SetBattle();
			component.SetAct();
		}
		this.InitLevelUpItem();
		this.InitAttPanel();
		Tab_XingHunUnitBase dataById = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(this.NowSelectId);
		if (dataById != null)
		{
			this.m_ModleName.spriteName = dataById.StarSoulName;
		}
		this.SetRedStarSoul();
	}

	/// <summary>
	/// Repeating the current id does nothing. Every grid item whose unit id differs from nId is
	/// deselected; then the preview, name sprite and effect follow the new selection before the
	/// full refresh.
	/// </summary>
	public void SetSelectStarSoul(int nId)
	{
		if (this.NowSelectId == nId)
		{
			return;
		}
		this.NowSelectId = nId;
		for (int i = 0; i < this.m_ItemGrid.GetChildList().Count; i++)
		{
			GameObject gameObject = this.m_ItemGrid.GetChildList()[i].gameObject;
			IllusionItem component = base.CheckAndAddComp<IllusionItem>(gameObject, true, null);
			if (component.vBase.ID != nId)
			{
				component.setSelect(false);
			}
		}
		this.UpdateFakeObj(this.GetShowFakeObjId());
		Tab_XingHunUnitBase dataById = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(this.NowSelectId);
		if (dataById != null)
		{
			this.m_ModleName.spriteName = dataById.StarSoulName;
			if (this.effectName != dataById.EffectPath)
			{
				if (!string.IsNullOrEmpty(this.effectName))
				{
					EffectManager.Instance.RemoveByGroupName(this.effectName);
				}
				EffectManager.Instance.CreateEffect(dataById.EffectPath, this.m_Eff, 0, dataById.EffectPath, -1, null, false);
				this.effectName = dataById.EffectPath;
			}
			this.m_Eff.SetActive(true);
		}
		this.RefreshPanel();
	}

	public void SetRedStarSoul()
	{
		for (int i = 0; i < this.m_ItemGrid.GetChildList().Count; i++)
		{
			GameObject gameObject = this.m_ItemGrid.GetChildList()[i].gameObject;
			base.CheckAndAddComp<IllusionItem>(gameObject, true, null).SetRed();
		}
	}

	/// <summary>
	/// Hides the grid's existing children, then takes a grid child for each table row in the
	/// player's MenPai group and initializes it with that row, marking the one matching NowSelectId
	/// as selected. The grid is repositioned and the scroll view reset so the list starts at its
	/// first item.
	/// </summary>
	public void InitItemList()
	{
		List<Tab_XingHunUnitBase> list = new List<Tab_XingHunUnitBase>();
		List<Tab_XingHunUnitBase> recordList = DataInstance<Tab_XingHunUnitBase>.Instance.ListData;
		NGUITools.HideChildren(this.m_ItemGrid, this.itemRoot01, 0);
		int num = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10;
		for (int i = 0; i < recordList.Count; i++)
		{
			Tab_XingHunUnitBase tab_XingHunUnitBase = recordList[i];
			if (num == tab_XingHunUnitBase.MenPai / 10)
			{
				GameObject gameObject = NGUITools.GetChild(this.m_ItemGrid.gameObject, this.itemRoot01, this.m_Icon);
				IllusionItem illusionItem = base.CheckAndAddComp<IllusionItem>(gameObject, true, null);
				illusionItem.InitItem(tab_XingHunUnitBase);
				if (tab_XingHunUnitBase.ID == this.NowSelectId)
				{
					illusionItem.setSelect(true);
				}
				this.m_ItemGrid.Reposition();
			}
		}
		this.m_ItemGrid.Reposition();
		this.m_ItemList.ResetPosition();
	}

	/// <summary>
	/// Acts only on an active unit: shows tip 4319 with its name and sends the OptType 2 request.
	/// No local state changes here, so the panel waits for the registered events to update.
	/// </summary>
	public void OnClickChangeUnit()
	{
		XingHunData xingHunData = GameManager.gameManager.PlayerDataPool.XingHunData;
		if (xingHunData.IsActivityStarSoul(this.NowSelectId))
		{
			Tab_XingHunUnitBase dataById = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(this.NowSelectId);
			if (dataById != null)
			{
				MessageTipManager.ShowTips(4319, new object[]
				{
					dataById.Name
				});
				CG_ChangeXingHunUnit cg_ChangeXingHunUnit = new CG_ChangeXingHunUnit();
				cg_ChangeXingHunUnit.OptType = 2;
				cg_ChangeXingHunUnit.nId = this.NowSelectId;
				NetworkSystem.Instance.SendMessage(cg_ChangeXingHunUnit);
			}
		}
	}

	/// <summary>
	/// Fires the switch event with the parameter of the first type-2 unlock condition; a unit
	/// without one does nothing.
	/// </summary>
	public void OnClickZhuanTelvarel()
	{
		Tab_XingHunUnitBase dataById = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(this.NowSelectId);
		if (dataById != null)
		{
			for (int i = 0; i < dataById.UnLockTypeList.Count; i++)
			{
				if (dataById.UnLockTypeList[i] == 2)
				{
					CEventManager.Instance.FireEvent<int>(EEventType.Event_SwitchToZhuanTelvarelPanel, dataById.UnLockParamList[i], null);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Sends the OptType 1 request for the selected unit without checking JugleCanAct on the
	/// client.
	/// </summary>
	public void OnClickItemCultivate()
	{
		Tab_XingHunUnitBase dataById = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(this.NowSelectId);
		if (dataById != null)
		{
			CG_ChangeXingHunUnit cg_ChangeXingHunUnit = new CG_ChangeXingHunUnit();
			cg_ChangeXingHunUnit.OptType = 1;
			cg_ChangeXingHunUnit.nId = this.NowSelectId;
			NetworkSystem.Instance.SendMessage(cg_ChangeXingHunUnit);
		}
	}

	private UIItemCtrl m_ExpItem;

	private UIScrollView m_ItemList;

	private UIGrid m_ItemGrid;

	private GameObject m_Icon;

	private GameObject itemRoot01;

	private GameObject m_Lock1;

	private GameObject m_Lock2;

	private GameObject m_Lock3;

	private GameObject m_LockPanel;

	private GameObject m_EquipBtn;

	private GameObject m_YiEquipBtn;

	private GameObject m_CombatEffectRoot;

	private GameObject m_CanLock;

	private GameObject m_NoCanLock;

	private GameObject m_Eff;

	private UILabel m_Dic1;

	private UILabel m_Dic2;

	private UILabel[] m_CurAttItem;

	private UILabel[] m_AttName;

	private UILabel m_AttrPowerByLevel;

	private UITexture FakeTexture;

	private UISprite m_ModleName;

	/// <summary>
	/// Created with the component, so the null checks in OnEnable, OnDisable and OnDestroy pass
	/// unless the field is set to null elsewhere.
	/// </summary>
	private FakeObject FakeObj = new FakeObject();

	private const int ExpItemId = 103053000;

	/// <summary>
	/// -1 until Awake copies the equipped unit id into it; afterwards only SetSelectStarSoul
	/// changes it.
	/// </summary>
	private int NowSelectId = -1;

	/// <summary>
	/// Group name of the unit effect now under m_Eff; empty means none has been created yet.
	/// </summary>
	private string effectName = "";
}
