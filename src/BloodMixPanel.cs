/*
 * Drives the blood-mix panel: a class-specific star chart of seven mix buttons joined by six
 * progress lines, plus detail and cost sections for the selected mix. `SelectBloodIndex` is the
 * shared state. `FirstSelectIndex` sets it at start-up, a button click changes it through
 * `Event_BloodMisOnClick` → `SetSelectIndex`, and `UpdateMixPanel` redraws every section from it.
 * The mix button sends `CG_BloodMis_Ask` for the selected ID, and `MixSuc` handles
 * `Event_UpdataBloodMis` by refreshing the panel and playing the unlock and skill effects.
 * `InitAttr` must run before `InitPanel`, because `InitPanel` uses the references it fills.
 */
using System;
using System.Collections.Generic;
using Games.Blood;
using Shark;
using UnityEngine;


public class BloodMixPanel : ComponentBase
{
	UILabel m_LevelLimit;
	UILabel m_MixLimit;
	private UILabel[] m_MixAttrName = null;
	private UILabel[] m_MixAttrValue = null;
	UILabel m_Level;

	GameObject m_ZhiHuiMix;
	UIGrid m_MixSkillGrid;
	GameObject m_MixObj;

	GameObject m_Limit;
	GameObject m_ZhiHui;
	GameObject m_NoAct;
	GameObject Act;

	GameObject m_MixBtn;

	UIItemCtrl CostItem;
	GameObject m_Red_MixItem;

	private CombatShow combatMix;

	BloodMixItem[] m_MixItemList;

	GameObject[] m_Line;

	/// <summary>
	/// Holds a `Tab_BloodMix` ID, not an array position. It stays -1 only if the mix table is
	/// empty.
	/// </summary>
	private int SelectBloodIndex = -1;

	GameObject m_lineEffect;

	GameObject m_XingPanel1;
	GameObject m_XingPanel2;
	GameObject m_XingPanel3;
	GameObject m_XingPanel4;

	GameObject m_LeftPanel;

	/// <summary>
	/// `InitPanel` snapshots these values from `BloodData`. The panel code itself does not read
	/// them afterwards.
	/// </summary>
	private int NowExp;
	private int OldExp;
	private int NowLevel;
	private int OldLevel;

	GameObject itemRoot02;
	public override void Awake()
	{
		// This order matters. `InitAttr` binds the references and arrays that `InitPanel` and the
		// refresh methods index into, and `OnEnable` registers the event handlers before the first
		// draw.
		InitAttr();
		OnEnable();
		InitPanel();
	}

	private void InitAttr()
	{
		// Every reference comes from a fixed position in the inspector lists, so reordering those
		// lists silently rebinds fields.
		AttributeList attrList = GetAttrList();
		List<GameObject> m_lstGameObj = attrList.m_lstGameObj;

		m_MixItemList = new BloodMixItem[7];
		m_Line = new GameObject[6];

		m_ZhiHuiMix = m_lstGameObj[0];

		m_MixSkillGrid = m_lstGameObj[1].GetComponent<UIGrid>();
		m_MixObj = m_lstGameObj[2];

		m_Limit = m_lstGameObj[3];
		m_ZhiHui = m_lstGameObj[4];
		m_NoAct = m_lstGameObj[5];
		Act = m_lstGameObj[6];

		m_MixBtn = m_lstGameObj[7];

		CostItem = this.CheckAndAddComp<UIItemCtrl>(m_lstGameObj[8]);

		m_Red_MixItem = m_lstGameObj[9];

		// A copy of the combat-power prefab (slot 11) is made under slot 10, and `InitPowerByMix`
		// writes to the `CombatShow` on that copy.
		combatMix = this.CheckAndAddComp<CombatShow>(NGUITools.AddChild(m_lstGameObj[10], m_lstGameObj[11]));

		m_lineEffect = m_lstGameObj[12];

		m_LeftPanel = m_lstGameObj[13];

		m_XingPanel1 = m_lstGameObj[14];
		m_XingPanel2 = m_lstGameObj[15];
		m_XingPanel3 = m_lstGameObj[16];
		m_XingPanel4 = m_lstGameObj[17];

		List<UILabel> m_lstLabel = attrList.m_lstLabel;

		m_MixAttrName = new UILabel[4];
		m_MixAttrValue = new UILabel[4];

		m_LevelLimit = m_lstLabel[0];
		m_MixLimit = m_lstLabel[1];

		m_MixAttrName[0] = m_lstLabel[2];
		m_MixAttrName[1] = m_lstLabel[3];
		m_MixAttrName[2] = m_lstLabel[4];
		m_MixAttrName[3] = m_lstLabel[5];

		m_Level = m_lstLabel[6];

		m_MixAttrValue[0] = m_lstLabel[7];
		m_MixAttrValue[1] = m_lstLabel[8];
		m_MixAttrValue[2] = m_lstLabel[9];
		m_MixAttrValue[3] = m_lstLabel[10];

		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickMixBtn));

		// This empty node is the pool that `InitMixSkill` hides old skill icons into and takes
		// reused ones from.
		if (itemRoot02 == null)
			itemRoot02 = UIManager.CreateEmptyNode(gameObject);
	}

	public void OnClickMixBtn()
	{

        var sound = GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

		CG_BloodMis_Ask req = new CG_BloodMis_Ask();
		// The request carries the `Tab_BloodMix` ID that is currently selected.
		req.Id = SelectBloodIndex;
		NetworkSystem.Instance.SendMessage(req);
	}

	private void InitPanel()
	{
		int Menpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
		GameObject SelectPanel = null;
		// `MenPai` values 10, 20 and 30 pick star panels 1 to 3. Any other value falls through to
		// panel 4.
		if (Menpai == 10)
		{
			SelectPanel = m_XingPanel1;
		}
		else if (Menpai == 20)
		{
			SelectPanel = m_XingPanel2;
		}
		else if (Menpai == 30)
		{
			SelectPanel = m_XingPanel3;
		}
		else
		{
			SelectPanel = m_XingPanel4;
		}
		// The chosen template is cloned under the left panel, so the buttons and bars below belong
		// to the clone, not the template.
		var go = NGUITools.AddChild(m_LeftPanel, SelectPanel);
		go.SetActive(true);

		Transform Tp = go.transform.Find("BtnList");
		if (Tp != null)
		{
			// The buttons "Btn1" to "Btn7" fill slots 0 to 6. Mix ID n is later read from slot
			// n-1.
			for (int i = 0; i < 7; ++i)
			{
				var str = MyStrBuilder.Get();
				str.Append("Btn");
				str.Append((i + 1));
				string str1 = str.ToString();
				MyStrBuilder.Recycle(str);

				GameObject g = Tp.Find(str1).gameObject;
				if (g != null)
				{
					m_MixItemList[i] = this.CheckAndAddComp<BloodMixItem>(g);
				}
			}
		}

		// "ExpBar1" to "ExpBar6" give the line objects between neighbouring buttons. `InitMixLine`
		// reads the progress bar on each line's parent.
		for (int i = 0; i < 6; i++)
		{
			var str = MyStrBuilder.Get();
			str.Append("ExpBar");
			str.Append((i + 1));
			string str1 = str.ToString();
			MyStrBuilder.Recycle(str);

			Transform t = go.transform.Find(str1);
			if (t != null)
			{
				m_Line[i] = t.Find("CurExp/EffectRoot").gameObject;
			}
		}

		NowExp = GameManager.gameManager.PlayerDataPool.BloodData.Exp;
		NowLevel = GameManager.gameManager.PlayerDataPool.BloodData.Level;
		OldExp = NowExp;
		OldLevel = NowLevel;

		// The selection must be chosen before `UpdateMixPanel`, which reads `SelectBloodIndex` in
		// every section.
		FirstSelectIndex();
		UpdateMixPanel();
        InitEffect();
	}

    public void InitEffect()
    {
        // One copy of the line effect goes under each of the six line roots, so this needs every
        // `m_Line` slot to be set.
        for (int i = 0; i < 6; i++)
        {
            var go = NGUITools.AddChild(m_Line[i], m_lineEffect);
        }
    }

	public void UpdateMixPanel()
	{
		// The level row ID is the mix ID × 1000 + 1, so mix 3 reads row 3001. `InitMixAtt` uses
		// the same formula.
		InitPowerByMix(SelectBloodIndex * 1000 + 1);
		InitMixAtt();
		InitMixSkill();
		InitBottom();
		InitActEff();
		InitMixLine();
	}

	public void MixSuc(int MixId)
	{
		Tab_BloodMix vMix = DataInstance<Tab_BloodMix>.Instance.GetDataById(MixId);
		if (vMix != null)
		{
			MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString_WithNameSex(3434, vMix.Name));
		}

		CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood);
		UpdateMixPanel();
		// `MixId` is 1-based, so mix 2 plays the unlock effect on slot 1. `UpdateMixPanel` runs
		// first, so the skill icons looped over below are the freshly built ones.
		m_MixItemList[MixId - 1].SetUnlockEffect(true);

		for (int i = 0; i < m_MixSkillGrid.GetChildList().Count; i++)
		{
			BloodSkillItem skillItem = this.CheckAndAddComp<BloodSkillItem>(m_MixSkillGrid.GetChildList()[i].gameObject);
			skillItem.PlaySkillEffect();
		}
	}

	public void FirstSelectIndex()
	{
		List<Tab_BloodMix> vMixList = GetBloodMixList();

		if (vMixList.Count > 0)
		{
			// The default is the last mix, and the loop replaces it with the first mix not yet
			// done. With IDs 1–7 and mixes 1–3 done it selects 4; if all are done it stays on 7.
			SelectBloodIndex = vMixList[vMixList.Count - 1].ID;
			for (int i = 0; i < vMixList.Count; i++)
			{
				if (JugleIsMix(vMixList[i].ID) == false)
				{
					SelectBloodIndex = vMixList[i].ID;
					break;
				}
			}
		}
	}

	// 血脉线条状态 
	public void InitMixLine()
	{
		int NowLevel = GameManager.gameManager.PlayerDataPool.BloodData.Level;
		List<Tab_BloodMix> vMixList = GetBloodMixList();
		if (vMixList.Count > 0)
		{
			// Each pass fills the line between mix `index-1` and mix `index`, so the table's order
			// must match the button order, with at most seven entries for the six lines.
			for (int index = 1; index < vMixList.Count; index++)
			{
				int nlevel = vMixList[index].LevelUpConditionValueList[0];
				int Prelevel = vMixList[index - 1].LevelUpConditionValueList[0];
				UIProgressBar bar = m_Line[index - 1].transform.parent.GetComponent<UIProgressBar>();
				// The fill is the share of the level gap between the two requirements. With
				// Prelevel 20, nlevel 40 and level 30 it is 0.5.
				bar.value = (float)(NowLevel - Prelevel) / (float)(nlevel - Prelevel);
				// The line effect shows only at the `WANMEI` frame quality: full when the level is
				// past the next requirement, hidden at or below the previous one, otherwise scaled
				// on Y by the same fraction.
				if (PlayerPreferenceData.GameFrameQuality == (int)GameFrameQualityType.WANMEI)
				{
					if (NowLevel > nlevel)
					{
						m_Line[index - 1].SetActive(true);
						m_Line[index - 1].transform.localScale = Vector3.one;
					}
					else if (NowLevel <= Prelevel)
					{
						m_Line[index - 1].SetActive(false);
					}
					else
					{
						m_Line[index - 1].SetActive(true);
						m_Line[index - 1].transform.localScale = new Vector3(1, (float)(NowLevel - Prelevel) / (float)(nlevel - Prelevel), 1);
					}
				}
				else
				{
					m_Line[index - 1].SetActive(false);
				}
			}
		}
	}

	List<Tab_BloodMix> GetBloodMixList()
	{
		// Returns a new list in table order, so callers can keep or change it without touching
		// `ListData` itself.
		List<Tab_BloodMix> vMixList = new List<Tab_BloodMix>();
		List<Tab_BloodMix> vAllList = DataInstance<Tab_BloodMix>.Instance.ListData;
		for (int i = 0; i < vAllList.Count; ++i)
		{
			var data = vAllList[i];
			vMixList.Add(data);
		}
		return vMixList;
	}

	public void InitActEff()
	{
		List<Tab_BloodMix> vMixList = GetBloodMixList();
		if (vMixList.Count > 0)
		{
			int NowLevel = GameManager.gameManager.PlayerDataPool.BloodData.Level;

			for (int i = 0; i < vMixList.Count; i++)
			{
				int MixId = vMixList[i].ID;

				bool Active = JugleIsMix(MixId);
				m_MixItemList[MixId - 1].SetIsActivity(Active);

				// Despite its name, `IsLock` is true when the level requirement is met. `SetLock`
				// therefore gets its negation, and the idle "can activate" effect shows only when
				// the mix is unlocked but not done.
				bool IsLock = NowLevel >= vMixList[i].LevelUpConditionValueList[0];
				m_MixItemList[MixId - 1].SetLock(!IsLock);

				m_MixItemList[MixId - 1].SetActEff(!Active && IsLock);
				m_MixItemList[MixId - 1].SetSelect(MixId == SelectBloodIndex);

				var vData = DataInstance<Tab_BloodMix>.Instance.GetDataById(MixId);
				// The row is looked up again by ID here, although it is the same row as
				// `vMixList[i]`.
				m_MixItemList[MixId - 1].SetConditionInfo(vData);

			}
		}
	}

	public void OnClickBloodMisBtn()
	{
	}

	public bool JugleIsMix(int Index)
	{
		var vBaseInfo = GameManager.gameManager.PlayerDataPool.BloodData;
		// A mix counts as done exactly when `BloodData` holds an entry for the ID.
		if (vBaseInfo.GetBloodMixById(Index) == null)
		{
			return false;
		}
		return true;
	}

	public void InitBottom()
	{
		Tab_BloodMix vData = DataInstance<Tab_BloodMix>.Instance.GetDataById(SelectBloodIndex);
		int NowLevel = GameManager.gameManager.PlayerDataPool.BloodData.Level;
		// This becomes false if either the level or the prerequisite condition fails. It is passed
		// to `InitCostItem` to decide whether the mix button can show.
		bool IsSucc = true;

		if (vData != null)
		{
			string TextStr = null;
			string ShowStr = null;

			// The level line is coloured red when short and green when met, shown as
			// "current/required", for example "25/30".
			if (NowLevel < vData.LevelUpConditionValueList[0])
			{
				TextStr = "[F93F4C]";
				IsSucc = false;
			}
			else
			{
				TextStr = "[34BA45]";
			}
			var str = MyStrBuilder.Get();
			str.Append(TextStr);
			str.Append(StrDictionary.GetClientDictionaryString(1671041));
			str.Append("： ");
			str.Append(NowLevel);
			str.Append("/");
			str.Append(vData.LevelUpConditionValueList[0]);
			string str1 = str.ToString();
			MyStrBuilder.Recycle(str);
			TextStr = str1;

			m_LevelLimit.text = TextStr;


			// A second condition of -1 means the mix has no prerequisite mix, so a fixed
			// dictionary string is shown. Otherwise the line names the prerequisite and is
			// coloured by whether it is done.
			if (vData.LevelUpConditionValueList[1] == -1)
			{
				ShowStr = StrDictionary.GetClientDictionaryString(1671039);
			}
			else
			{
				Tab_BloodMix vMixData = DataInstance<Tab_BloodMix>.Instance.GetDataById(vData.LevelUpConditionValueList[1]);
				if (JugleIsMix(vData.LevelUpConditionValueList[1]))
				{
					ShowStr = "[34BA45]";
				}
				else
				{
					ShowStr = "[F93F4C]";
					IsSucc = false;
				}

				if (vMixData != null)
					ShowStr = ShowStr + StrDictionary.GetClientDictionaryString(1671040) + vMixData.Name;
			}

			m_MixLimit.text = ShowStr;
		}

		// For a mix that is already done, the cost, button and requirement sections are hidden and
		// only the activated marker is shown.
		if (JugleIsMix(SelectBloodIndex))
		{
			CostItem.gameObject.SetActive(false);
			m_MixBtn.SetActive(false);
			m_ZhiHuiMix.SetActive(false);
			m_NoAct.SetActive(false);
			Act.SetActive(true);
		}
		else
		{
			m_ZhiHuiMix.SetActive(true);
			m_NoAct.SetActive(true);
			Act.SetActive(false);
			CostItem.gameObject.SetActive(true);
			InitCostItem(IsSucc);
		}
	}

	public void InitCostItem(bool bIsSucc)
	{
		Tab_BloodMix vData = DataInstance<Tab_BloodMix>.Instance.GetDataById(SelectBloodIndex);
		if (vData == null)
		{
			return;
		}

		// The item shows how many the player owns, and `SetNeedCount` shows the required count
		// beside it.
		int HasCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vData.CostItemID);

		Games.Item.CItem vItem = new Games.Item.CItem();

		vItem.ItemShowGetPath = true;
		vItem.ItemId = vData.CostItemID;
		vItem.ItemCount = HasCount;
		CostItem.SetNeedCount(vData.CostItemCount);
		CostItem.ChangeItem(vItem, Utils.GetBitNumOfItemShowTypeList(ItemBitNum.ITEM_NAME_BIT));
		CostItem.SetBtnOnClickNoneBtn();

		// Too few items hides the button and red dot whatever the conditions. With enough items,
		// `bIsSucc` decides between the button and the `m_ZhiHui` object.
		if (HasCount < vData.CostItemCount)
		{
			m_Red_MixItem.SetActive(false);
			m_MixBtn.SetActive(false);
			m_ZhiHui.SetActive(true);
		}
		else
		{
			if (bIsSucc)
			{
				m_Red_MixItem.SetActive(true);
				m_MixBtn.SetActive(true);
				m_ZhiHui.SetActive(false);
			}
			else
			{
				m_Red_MixItem.SetActive(false);
				m_MixBtn.SetActive(false);
				m_ZhiHui.SetActive(true);
			}
		}
	}

	public void SetSelectIndex(int NewIndex)
	{
		// Effects on the current icons are cleared before the selection changes, because
		// `UpdateMixPanel` reuses these icon objects for the new mix.
		for (int i = 0; i < m_MixSkillGrid.GetChildList().Count; i++)
		{
			BloodSkillItem skillItem = this.CheckAndAddComp<BloodSkillItem>(m_MixSkillGrid.GetChildList()[i].gameObject);
			skillItem.RemoveSkillEffect();
		}
		SelectBloodIndex = NewIndex;
		UpdateMixPanel();
	}

	public void InitMixAtt()
	{
		Tab_BloodMixLevel vData = DataInstance<Tab_BloodMixLevel>.Instance.GetDataById(SelectBloodIndex * 1000 + 1);
		var vBaseInfo = GameManager.gameManager.PlayerDataPool.BloodData;
		int showIndex = 0;

		// All four rows are switched on first. Rows still unused after the fill loop are hidden
		// again below.
		for (int i = 0; i < 4; ++i)
		{
			m_MixAttrName[i].gameObject.SetActive(true);
		}

		if (vData != null)
		{
			for (int i = 0; i < vData.AttrIdList.Count; ++i)
			{
				// A -1 attribute ID is skipped without taking a row. At most four attributes are
				// shown, in table order.
				if (vData.AttrIdList[i] == -1)
				{
					continue;
				}
				Tab_StrDictionary vDataStr = DataInstance<Tab_StrDictionary>.Instance.GetDataById(vData.AttrIdList[i]);
				if (vDataStr == null)
				{
					// A missing dictionary row returns at once. This skips the hiding of unused
					// rows and the level label update that come after the loop.
					return;
				}
				if (showIndex < 4)
				{
					// Names of exactly two characters get a fixed markup segment between the
					// characters. Other names are shown as they are, with the colon added.
					if (vDataStr.StrDictionary.Length == 2)
					{
						var str = MyStrBuilder.Get();
						str.Append(vDataStr.StrDictionary[0]);
						str.Append("[00000000]哈哈[-]");
						str.Append(vDataStr.StrDictionary[1]);
						str.Append("：");
						string str1 = str.ToString();
						MyStrBuilder.Recycle(str);
						m_MixAttrName[showIndex].text = str1;
					}
					else
					{
						m_MixAttrName[showIndex].text = vDataStr.StrDictionary + "：";
					}



					m_MixAttrValue[showIndex].text = "+" + UIManager.GetAttrValueTxt(vData.AttrValueList[i], (EPropertyType)vData.AttrIdList[i], 0);
					showIndex++;
				}
			}
		}
		for (int i = showIndex; i < 4; i++)
		{
			m_MixAttrName[i].gameObject.SetActive(false);
		}

		var str_ = MyStrBuilder.Get();
		str_.Append(StrDictionary.GetClientDictionaryString(1671038));
		str_.Append("： ");
		str_.Append(vBaseInfo.Level);
		string str1_ = str_.ToString();
		MyStrBuilder.Recycle(str_);
		m_Level.text = str1_;
	}

	public void InitMixSkill()
	{
		// Last time's icons are hidden into the `itemRoot02` pool, and `GetChild` takes them back
		// from it or makes a new one from `m_MixObj`.
		NGUITools.HideChildren(m_MixSkillGrid, itemRoot02);
		Tab_BloodMix vData = DataInstance<Tab_BloodMix>.Instance.GetDataById(SelectBloodIndex);
		int showIndex = 0;
		if (vData != null)
		{
			for (int i = 0; i < vData.PassiveSkillList.Count; ++i)
			{
				bool Active = JugleIsMix(vData.ID);
				// Only skill IDs above zero get an icon. Every icon of a mix that is not done is
				// drawn locked.
				if (vData.PassiveSkillList[i] > 0)
				{
					GameObject go = NGUITools.GetChild(m_MixSkillGrid.gameObject, itemRoot02, m_MixObj);
					BloodSkillItem item = this.CheckAndAddComp<BloodSkillItem>(go);
					item.InitSkillItem(vData.PassiveSkillList[i], !Active, SelectBloodIndex);
					showIndex++;
				}
			}
		}
		m_MixSkillGrid.Reposition();
	}

	public void InitPowerByMix(int Index)
	{
		// The power is the sum of each attribute value × its `Tab_AttrPowerBase` ratio, cut to an
		// integer term by term. For example, 100 × 1.5 adds 150. Negative IDs and attributes
		// without a ratio row add nothing.
		Tab_BloodMixLevel vData = DataInstance<Tab_BloodMixLevel>.Instance.GetDataById(Index);
		// If the level row is missing, the shown combat value is left as it was.
		if (vData != null)
		{
			int PowerValue = 0;
			for (int i = 0; i < vData.AttrIdList.Count; ++i)
			{
				if (vData.AttrIdList[i] < 0)
				{
					continue;
				}
				var tpd = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(vData.AttrIdList[i]);
				if (tpd != null)
				{
					PowerValue += (int)(vData.AttrValueList[i] * tpd.Ratio);
				}
			}
			combatMix.SetCombat(PowerValue, false, true);
		}
	}

	public override void OnEnable()
	{
		// Each registration here is matched by an unregistration in `OnDisable`, so a hidden panel
		// does not react to mix results or clicks.
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdataBloodMis, MixSuc);

		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_BloodMisOnClick, SetSelectIndex);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdataBloodMis, MixSuc);

		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_BloodMisOnClick, SetSelectIndex);
	}
}
