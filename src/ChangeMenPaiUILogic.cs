/*
 * Drives a screen where the player swaps class and sex using a backpack item. Firing
 * Event_ShowChangeMenPaiUI with an item guid runs Init. Init reads the item's use parameters as
 * optional filters, fills the left list from the player-creation table and selects the first
 * active entry. Selecting an entry loads a preview model, whose MeshControlHelper is stored, and
 * rebuilds the condition rows on the right. The change button re-checks the same condition table
 * and sends the request only once the preview's mesh helper exists.
 */
using Games.FakeObject;
using UnityEngine;

public class ChangeMenPaiUILogic : ComponentBase
{
	/// <summary>
	/// Template cloned for each left-list entry that is not yet present under the grid.
	/// </summary>
	private GameObject MenPaiUnit;
	private UIGrid MenPaiList;
	private Transform MenPaiListTr;
	private UIScrollView ScrollView;
	private GameObject ConditionUnit;
	private UIGrid ConditionList;
	private Transform ConditionListTr;
	private UITexture FakeTexture;
	private GameObject selectItem;
	private MeshControlHelper m_Meshctrl;
	private GameObject title;
	/// <summary>
	/// Id of the selected Tab_ChangeJobBase row; -1 means nothing is selected, and OnChangeBtnClick
	/// returns early in that case.
	/// </summary>
	private int CurId = -1;
	private Games.FakeObject.FakeObject FakeObj = new Games.FakeObject.FakeObject();
	/// <summary>
	/// Guid of the item that opened the screen, passed on in the change request.
	/// </summary>
	private long ItemGuid = -1L;
	/// <summary>
	/// Sex of the selected entry; 1 picks the male model and icon and 2 the female ones, and -1
	/// means no selection yet.
	/// </summary>
	private int m_curSelectSex = -1;

	public override void Awake()
	{
		InitAttr();
		// title is assigned in InitAttr, so InitAttr must run before this line.
		UICommonTitle orAddComponent = this.CheckAndAddComp<UICommonTitle>(title);
		orAddComponent.Init(348, true, false, Shark.MONEYTYPE.MONEY_BINDDIAMOND, Shark.MONEYTYPE.MONEY_COUPONS, Shark.MONEYTYPE.MONEY_DIAMOND, Shark.MONEYTYPE.MONEY_MAX);
		MenPaiList = transform.Find("ChangeMePaiPanel/LeftPanel/SVRoot/Scroll View/Grid").GetComponent<UIGrid>();
		MenPaiListTr = MenPaiList.transform;
		ConditionUnit = transform.Find("ChangeMePaiPanel/RightPanel/Conditon/Grid/ConditionUnit").gameObject;
		ConditionList = transform.Find("ChangeMePaiPanel/RightPanel/Conditon/Grid").GetComponent<UIGrid>();
		ConditionListTr = ConditionList.transform;
		FakeTexture = transform.Find("ChangeMePaiPanel/FakeTexture").GetComponent<UITexture>();
		// The preview shows whatever the fake-object camera renders into its target texture.
		FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
		OnEnable();
	}

	private void InitAttr()
	{
		AttributeList attrList = GetAttrList();
		// Slots in the attribute list are fixed: object 0 is the entry template, 1 the scroll
		// view, 2 the title, and button 2 is the change button.
		System.Collections.Generic.List<GameObject> lstGameObj = attrList.m_lstGameObj;
		MenPaiUnit = lstGameObj[0];
		ScrollView = lstGameObj[1].GetComponent<UIScrollView>();
		title = lstGameObj[2];
		attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnChangeBtnClick));
	}

	public override void OnEnable()
	{
		// Init receives the item guid that OnShowUI fires with this event.
		CEventManager.Instance.RegisterEvent<long>(EEventType.Event_ShowChangeMenPaiUI, Init);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_ShowChangeMenPaiUI, Init);
	}

	public override void OnDestroy()
	{
		OnDisable();
		// Hides the preview model when the screen is destroyed.
		FakeObj.HideFakeObj(true);
	}

	/// <summary>
	/// go carries data written by InitLeftList: its name is the change-job id, and the name of
	/// SexIdRoot's first child is the sex. Clicking the entry that is already selected does
	/// nothing.
	/// </summary>
	public void OnMenPaiUnitBtnClick(GameObject go)
	{
		if (!(selectItem == go))
		{
			int result = -1;
			int result2 = -1;
			if (!int.TryParse(go.name, out result))
			{
				return;
			}
			Shark.Tab_ChangeJobBase dataById = Shark.DataInstance<Shark.Tab_ChangeJobBase>.Instance.GetDataById(result);
			if (dataById == null)
			{
				return;
			}
			if (selectItem != null)
			{
				selectItem.transform.Find("Select").gameObject.SetActive(false);
			}
			selectItem = go;
			selectItem.transform.Find("Select").gameObject.SetActive(true);
			// If the sex fails to parse, the highlight has already moved, but CurId and the right
			// panel keep their previous values.
			if (!int.TryParse(go.transform.Find("SexIdRoot").GetChild(0).name, out result2))
			{
				return;
			}
			m_curSelectSex = result2;
			// Any sex other than 1 or 2 loads no preview model.
			if (result2 == 1)
			{
				InitFakeObj(dataById.CardFakeObjId);
			}
			else if (result2 == 2)
			{
				InitFakeObj(dataById.CardFakeObjIdFemale);
			}
			CurId = result;
			InitRightPanel();
		}
	}

	public void OnChangeBtnClick()
	{
		if (CurId < 0)
		{
			return;
		}
		Shark.Tab_ChangeJobBase dataById = Shark.DataInstance<Shark.Tab_ChangeJobBase>.Instance.GetDataById(CurId);
		if (dataById == null)
		{
			return;
		}
		// flag starts true, so an empty condition table lets the change go ahead.
		bool flag = true;
		System.Collections.Generic.List<Shark.Tab_ChangeMenPaiCondition> listData = Shark.DataInstance<Shark.Tab_ChangeMenPaiCondition>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			switch (listData[i].Type)
			{
			case 1:
				flag = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level >= listData[i].Param;
				if (!flag)
				{
					MessageTipManager.ShowTips(48007);
				}
				break;
			case 2:
				flag = GameManager.gameManager.PlayerDataPool.CurSceneClassId == listData[i].Param;
				if (!flag)
				{
					MessageTipManager.ShowTips(48008);
				}
				break;
			case 3:
				flag = GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() >= listData[i].Param;
				if (!flag)
				{
					MessageTipManager.ShowTips(48009);
				}
				break;
			case 4:
				// This rule can only fail when function bit 185 is open and the chosen sex differs
				// from the current one; otherwise flag keeps its true value.
				if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 185) && isChangeSex(m_curSelectSex))
				{
					flag = GameManager.gameManager.PlayerDataPool.PartnerGuid <= 0;
				}
				if (!flag)
				{
					MessageTipManager.ShowTips(34610);
				}
				break;
			}
			// Stops at the first failing condition, so only one tip is shown.
			if (!flag)
			{
				break;
			}
		}
		if (!flag)
		{
			return;
		}
		// m_Meshctrl is set only after a preview model has finished loading; without it no request
		// is sent, but the UI still closes.
		if (m_Meshctrl != null)
		{
			Shark.CG_ChangeMenPai_Ask cG_ChangeMenPai_Ask = new Shark.CG_ChangeMenPai_Ask();
			// Integer division rounds the id down to a multiple of ten, e.g. 23 becomes 20.
			cG_ChangeMenPai_Ask.MenPai = CurId / 10 * 10;
			cG_ChangeMenPai_Ask.Sex = m_curSelectSex;
			cG_ChangeMenPai_Ask.ItemGuid = ItemGuid;
			cG_ChangeMenPai_Ask.KneadFaceFinalData = m_Meshctrl.GetDefaultKneadFaceData(cG_ChangeMenPai_Ask.MenPai, cG_ChangeMenPai_Ask.Sex);
			Shark.NetworkSystem.Instance.SendMessage(cG_ChangeMenPai_Ask);
			GameManager.gameManager.m_bChangeMeshData = false;
		}
		UIManager.CloseUI(UIInfo.ChangeMenPaiUI);
	}

	private bool isChangeSex(int nTargetSex)
	{
		// A negative target (no selection) counts as no sex change.
		if (nTargetSex < 0)
		{
			return false;
		}
		if (GameManager.Instance.PlayerDataPool.AttrData.Sex != nTargetSex)
		{
			return true;
		}
		return false;
	}

	private void Init(long lGuid)
	{
		// The guid is stored before the lookup, so it is kept even when the item is missing.
		ItemGuid = lGuid;
		Games.Item.CItem itemByGuid = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByGuid(lGuid);
		if (itemByGuid == null)
		{
			return;
		}
		Shark.Tab_CommonItem dataById = Shark.DataInstance<Shark.Tab_CommonItem>.Instance.GetDataById(itemByGuid.ItemId);
		if (dataById == null)
		{
			return;
		}
		int nMenPai = -1;
		int nSex = -1;
		// Only items with UseLogicId 38 and a positive UseParam restrict the list: UseParam fixes
		// the class and UseParamSec the sex. Values of zero or less leave that filter off.
		if (dataById.UseLogicId == 38 && dataById.UseParam > 0)
		{
			nMenPai = dataById.UseParam;
			if (dataById.UseParamSec > 0)
			{
				nSex = dataById.UseParamSec;
			}
		}
		InitLeftList(nMenPai, nSex);
		// Entries are reused, so child 0 may be the object selected before. Clearing selectItem
		// keeps the click below from being skipped as a repeat.
		if (selectItem != null)
		{
			selectItem.transform.Find("Select").gameObject.SetActive(false);
			selectItem = null;
		}
		CurId = -1;
		// Selects the first entry by default when at least one class passes the filter.
		if (MenPaiListTr.childCount > 0 && MenPaiListTr.GetChild(0).gameObject.activeSelf)
		{
			OnMenPaiUnitBtnClick(MenPaiListTr.GetChild(0).gameObject);
		}
	}

	private void InitLeftList(int nMenPai, int nSex)
	{
		int i = 0;
		int menPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
		int sex = GameManager.gameManager.PlayerDataPool.AttrData.Sex;
		int changeJobLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel;
		System.Collections.Generic.List<Shark.Tab_CreatePlayer> listData = Shark.DataInstance<Shark.Tab_CreatePlayer>.Instance.ListData;
		for (int j = 0; j < listData.Count; j++)
		{
			// Keeps rows whose ID is at most MenPai*10. It drops the player's current class and
			// sex combination and applies each filter only when it is positive, e.g. nMenPai 2
			// keeps only rows with MenPai 2.
			if (listData[j].ID <= listData[j].MenPai * 10 && (listData[j].MenPai != menPai || listData[j].Sex != sex) && (nMenPai <= 0 || nMenPai == listData[j].MenPai) && (nSex <= 0 || nSex == listData[j].Sex))
			{
				// The job row id adds the player's change-job level, e.g. MenPai 20 with
				// ChangeJobLevel 3 gives 23, which OnChangeBtnClick rounds back to 20.
				int num = listData[j].MenPai + changeJobLevel;
				int num2 = listData[j].Sex;
				Shark.Tab_ChangeJobBase dataById = Shark.DataInstance<Shark.Tab_ChangeJobBase>.Instance.GetDataById(num);
				if (!(dataById == null))
				{
					GameObject gameObject = null;
					// Existing children are reused in order; a clone is made only when they run
					// out, and the click listener is attached only then.
					if (i < MenPaiListTr.childCount)
					{
						gameObject = MenPaiListTr.GetChild(i).gameObject;
					}
					if (gameObject == null)
					{
						gameObject = Object.Instantiate(MenPaiUnit, MenPaiListTr);
						UIEventListener.Get(gameObject).onClick = OnMenPaiUnitBtnClick;
					}
					i++;
					gameObject.SetActive(true);
					// The name stores the job id that OnMenPaiUnitBtnClick parses back.
					gameObject.name = num.ToString();
					Transform transform = gameObject.transform.Find("Icon");
					if (transform != null)
					{
						if (num2 == 1)
						{
							UIManager.SetSprite(transform.GetComponent<UISprite>(), dataById.ShowIcon);
						}
						else if (num2 == 2)
						{
							UIManager.SetSprite(transform.GetComponent<UISprite>(), dataById.ShowIconFemale);
						}
					}
					transform = gameObject.transform.Find("Name");
					if (transform != null)
					{
						UIManager.SetLabel(transform.GetComponent<UILabel>(), dataById.MenPaiName);
					}
					transform = gameObject.transform.Find("SexIdRoot");
					if (transform != null)
					{
						// The sex is stored as the child's name for OnMenPaiUnitBtnClick to read.
						transform.GetChild(0).name = num2.ToString();
					}
				}
			}
		}
		// Entries left over from a longer previous list are hidden rather than destroyed.
		for (int k = i; k < MenPaiListTr.childCount; k++)
		{
			MenPaiListTr.GetChild(k).gameObject.SetActive(false);
		}
		MenPaiList.Reposition();
		ScrollView.ResetPosition();
	}

	private void InitRightPanel()
	{
		int i = 0;
		System.Collections.Generic.List<Shark.Tab_ChangeMenPaiCondition> listData = Shark.DataInstance<Shark.Tab_ChangeMenPaiCondition>.Instance.ListData;
		for (int j = 0; j < listData.Count; j++)
		{
			// Type 4 rows appear under the same test OnChangeBtnClick uses: function bit 185 open
			// and a sex change selected.
			if (listData[j].Type != 4 || (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 185) && isChangeSex(m_curSelectSex)))
			{
				GameObject gameObject = null;
				if (i < ConditionListTr.childCount)
				{
					gameObject = ConditionListTr.GetChild(i).gameObject;
				}
				if (gameObject == null)
				{
					gameObject = Object.Instantiate(ConditionUnit, ConditionListTr);
				}
				gameObject.SetActive(true);
				// Condition rows are named after their table ID.
				gameObject.name = listData[j].ID.ToString();
				ResetCondition(gameObject.transform, listData[j]);
				i++;
			}
		}
		for (int k = i; k < ConditionListTr.childCount; k++)
		{
			ConditionListTr.GetChild(k).gameObject.SetActive(false);
		}
		ConditionList.Reposition();
	}

	private void ResetCondition(Transform trans, Shark.Tab_ChangeMenPaiCondition data)
	{
		string nText = "";
		bool nFlag = false;
		switch (data.Type)
		{
		case 1:
			// A positive Param shows a formatted level; otherwise a separate string is used. Both
			// are then wrapped in string 48001.
			nText = ((data.Param > 0) ? StrDictionary.GetClientDictionaryString(1672035, Utils.GetLvlString(data.Param)) : StrDictionary.GetClientDictionaryString(1672036));
			nText = StrDictionary.GetClientDictionaryString(48001, nText);
			nFlag = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level >= data.Param;
			break;
		case 2:
		{
			Shark.Tab_SceneClass dataById = Shark.DataInstance<Shark.Tab_SceneClass>.Instance.GetDataById(data.Param);
			// If the scene class row is missing, the text stays empty and the row shows as unmet.
			if (dataById != null)
			{
				nText = StrDictionary.GetClientDictionaryString(48002, dataById.Name);
				nFlag = GameManager.gameManager.PlayerDataPool.CurSceneClassId == data.Param;
			}
			break;
		}
		case 3:
			nText = StrDictionary.GetClientDictionaryString(48003, data.Param);
			nFlag = GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() >= data.Param;
			break;
		case 4:
			nText = StrDictionary.GetClientDictionaryString(34605, data.Param);
			nFlag = GameManager.gameManager.PlayerDataPool.PartnerGuid <= 0 || !isChangeSex(CurId / 10 * 10);
			break;
		}
		// Right and Wrong markers are always set opposite to each other from nFlag.
		Transform transform = trans.Find("Right");
		if (transform != null)
		{
			transform.gameObject.SetActive(nFlag);
		}
		transform = trans.Find("Wrong");
		if (transform != null)
		{
			transform.gameObject.SetActive(!nFlag);
		}
		transform = trans.Find("Desc");
		if (!(transform == null))
		{
			UIManager.SetLabel(transform.GetComponent<UILabel>(), nText);
		}
	}

	private void InitFakeObj(int nId)
	{
		// LoadModelFinish runs when the model is ready and supplies the mesh helper that
		// OnChangeBtnClick needs.
		FakeObj.initFakeObject(nId, GameManager.gameManager.ActiveScene.FakeObjTrans, Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, Games.GlobeDefine.EFakeObjActivityAvatarType.Type_UIShow, LoadModelFinish, null, -1, -1, Games.FakeObject.MODEL_BG_TYPE.NONE);
	}

	private void LoadModelFinish(string modelName, GameObject resObj, object param1, object param2, object param3 = null)
	{
		m_Meshctrl = ComponentFactory.Inst.GetComponentInChildren<MeshControlHelper>(resObj);
	}

	public static void OnShowUI(bool bSucc, object[] param)
	{
		// param[0] must hold a boxed long; unboxing any other type throws InvalidCastException.
		CEventManager.Instance.FireEvent(EEventType.Event_ShowChangeMenPaiUI, (long)param[0]);
	}
}
