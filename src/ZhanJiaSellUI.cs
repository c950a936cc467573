/*
 * Builds the panel for selling equipment kept from past seasons. It lists every item from seasons
 * before the current one, preselects those from the chosen filter season (MaskSeason), and shows
 * the money the selection would add. A recycling scroll view keeps a fixed pool of item objects.
 * Each object is renamed to the list index it shows, and that index is the key into both the
 * per-slot selection map and the selection list. Selling sends the selected item GUIDs to the
 * server. The list is rebuilt, and the panel closed, only when the sell-success event arrives.
 */
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class ZhanJiaSellUI : ComponentBase
{
	private UILabel m_TipLabel;

	private UILabel m_MoneyLabel;

	private UILabel m_DecomposeMaskLabel;

	private UIScrollView m_ScrollView;

	private UIGrid m_Grid;

	private GameObject m_DecomposeMaskPanel;

	private GameObject m_ItemPrefab;

	private UIButton m_DecomposeBtn;

	private GameObject itemRoot01;

	private GameObject m_Arrow;

	private GameObject m_ArrowOpened;

	private GameObject m_DecomposeEffectPoint;

	private Transform SeasonMaskList;

	private GameObject m_SeasonItemUnit;

	private string DECOMPOSE_EFFECT_NAME = "WS_UI_SWzhanjia_fenjie_01";

	private bool m_AutoDecomposeFlag;

	private const int BAGCOUNT = 240;

	/// <summary>
	/// Season whose items are preselected for selling; Awake sets it to the season before the
	/// current one, and the season buttons change it.
	/// </summary>
	private int MaskSeason = 1;

	/// <summary>
	/// Selection state keyed by list index rather than by item, so it survives when scrolling
	/// rebinds pooled objects to other indices.
	/// </summary>
	private Dictionary<int, bool> m_SelectStateDic = new Dictionary<int, bool>();

	/// <summary>
	/// Items to sell; OnDecomposeBtnClick sends these and UpdateMoneyLabel prices them.
	/// </summary>
	private List<SMDShenWangEquip> m_SelectItemList = new List<SMDShenWangEquip>();

	private GameObject WrapSVContentObj;

	private ItemWrapScrollViewContent WrapSVContent;

	private List<SMDShenWangEquip> BagList = null;

	/// <summary>
	/// Scroll view setup: 82 is the spacing of each slot, 240 the virtual slot count and 42 the
	/// number of pooled objects reused as the list scrolls.
	/// </summary>
	private int nItemSize = 82;

	private int nTotleCount = 240;

	private int nActualCount = 42;

	private ZhanJiaData ZhanJiaData
	{
		get
		{
			return GameManager.gameManager.PlayerDataPool.ZhanJiaData;
		}
	}

	private void InitInspector()
	{
		AttributeList attrList = GetAttrList();
		List<GameObject> lstGameObj = attrList.m_lstGameObj;
		List<UILabel> lstLabel = attrList.m_lstLabel;
		List<UIButton> lstUIButton = attrList.m_lstUIButton;
		m_TipLabel = lstLabel[0];
		m_MoneyLabel = lstLabel[1];
		m_DecomposeMaskLabel = lstLabel[2];
		m_ScrollView = lstGameObj[0].GetComponent<UIScrollView>();
		m_Grid = lstGameObj[1].GetComponent<UIGrid>();
		WrapSVContentObj = lstGameObj[1];
		m_DecomposeMaskPanel = lstGameObj[2];
		m_ItemPrefab = lstGameObj[3];
		m_SeasonItemUnit = lstGameObj[4];
		SeasonMaskList = lstGameObj[5].transform;
		m_Arrow = lstGameObj[6];
		m_ArrowOpened = lstGameObj[7];
		m_DecomposeEffectPoint = lstGameObj[8];
		m_DecomposeBtn = lstUIButton[0];
		// Fields and the inspector lists (labels, objects, buttons) are read by position, so the
		// prefab's list order must match these indices.
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
		}
		lstUIButton[0].onClick.Add(new EventDelegate(OnDecomposeBtnClick));
		lstUIButton[1].onClick.Add(new EventDelegate(OnCloseBtnClick));
		lstUIButton[2].onClick.Add(new EventDelegate(OnShowDecomposeMaskPanelBtnClick));
		lstUIButton[3].onClick.Add(new EventDelegate(OnCloseDecomposeMaskPanelBtnClick));
		GameObject gameObject = null;
		List<Tab_ShenWangZhanJiaBase> listData = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.ListData;
		// Stops before building the season buttons when the current season has no table row; the
		// button listeners above are already attached.
		if (ZhanJiaData.CurrSeasonId > listData.Count)
		{
			LogModule.ErrorLog("當前賽季id大於ShenWangZhanJiaBase表裏配置的數量");
			return;
		}
		// Adds one button per earlier season, newest first. For CurrSeasonId 3 it uses table rows
		// 1 and 0. Each button is named after the row Id, and OnDecomposeMaskBtnClick parses that
		// name back into MaskSeason.
		for (int num = ZhanJiaData.CurrSeasonId - 2; num >= 0; num--)
		{
			gameObject = UnityEngine.Object.Instantiate(m_SeasonItemUnit, SeasonMaskList);
			gameObject.name = listData[num].Id.ToString();
			gameObject.transform.Find("Label").GetComponent<UILabel>().text = listData[num].Tag;
			gameObject.SetActive(true);
			UIEventListener.Get(gameObject).onClick = OnDecomposeMaskBtnClick;
		}
		SeasonMaskList.GetComponent<UIGrid>().Reposition();
	}

	public override void Awake()
	{
		BagList = new List<SMDShenWangEquip>();
		InitInspector();
		// The default filter is the previous season; it must be set before Start builds the list,
		// because CanDecomposeUnit compares against it.
		MaskSeason = ZhanJiaData.CurrSeasonId - 1;
		m_DecomposeMaskPanel.SetActive(false);
		m_Arrow.SetActive(false);
		m_ArrowOpened.SetActive(true);
		// OnEnable and Start are called here directly, which registers the success listener and
		// fills the list while the panel is set up.
		OnEnable();
		Start();
	}

	private void Start()
	{
		InitDecomposePanel();
		UpdateMoneyLabel();
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_ZhanJiaSellSuccess, OnDecomposeSuccess);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ZhanJiaSellSuccess, OnDecomposeSuccess);
	}

	public override void OnDestroy()
	{
		m_TipLabel = null;
		m_MoneyLabel = null;
		m_DecomposeMaskLabel = null;
		m_ScrollView = null;
		m_Grid = null;
		m_DecomposeMaskPanel = null;
		m_ItemPrefab = null;
		m_DecomposeBtn = null;
		itemRoot01 = null;
		m_SelectStateDic.Clear();
		m_SelectItemList.Clear();
		OnDisable();
	}

	private void OnDecomposeSuccess()
	{
		InitDecomposePanel();
		GameManager.gameManager.SoundManager.PlaySoundEffect(23050);
		OnCloseBtnClick();
	}

	private void InitDecomposePanel()
	{
		InitLoopItemList();
		SetDecomposeMaskLabel();
	}

	private void UpdateMoneyLabel()
	{
		// The sell button stays disabled while nothing is selected.
		m_DecomposeBtn.isEnabled = m_SelectItemList.Count != 0;
		int num = 0;
		for (int i = 0; i < m_SelectItemList.Count; i++)
		{
			SMDShenWangEquip sMDShenWangEquip = m_SelectItemList[i];
			if (sMDShenWangEquip == null)
			{
				continue;
			}
			Tab_ShenWangZhanJiaEquip dataById = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(sMDShenWangEquip.TabId);
			if (!(dataById == null))
			{
				int sellPrice = dataById.SellPrice;
				// Only items whose Component is 100 are priced per unit. For example, SellPrice 5
				// with Num 3 adds 15, while other items add SellPrice once. Negative prices are
				// left out of the sum.
				if (sMDShenWangEquip.Num > 0 && dataById.Component == 100)
				{
					sellPrice *= sMDShenWangEquip.Num;
				}
				if (sellPrice >= 0)
				{
					num += sellPrice;
				}
			}
		}
		string text = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(2).ToString();
		// Shows the balance of money type 2, followed by a green "+total" only when the total is
		// positive.
		UIManager.SetLabel(m_MoneyLabel, ChatTool.SetTextColor("[FBFFFF]", text + ChatTool.SetTextColor("[34BA45]", (num > 0) ? ("+" + num) : "")));
	}

	private void ResetDecomposeUnit(int index, Transform trans, SMDShenWangEquip vUnit, bool bSelect)
	{
		// Shows the item with its season and a selection mark, then makes the state map and
		// selection list agree with bSelect. An item is never listed twice.
		ZhanJiaItemCtrl zhanJiaItemCtrl = CheckAndAddComp<ZhanJiaItemCtrl>(trans.gameObject);
		if (zhanJiaItemCtrl == null)
		{
			return;
		}
		SMDSeasonData sMDSeasonDataByGuid = ZhanJiaData.GetSMDSeasonDataByGuid(1, vUnit.Guid);
		// Without season data the slot records no state, so OnDecomposeItemClick ignores clicks on
		// it.
		if (sMDSeasonDataByGuid == null)
		{
			return;
		}
		zhanJiaItemCtrl.SetItemWithSeason(vUnit, sMDSeasonDataByGuid.SeasonId);
		zhanJiaItemCtrl.SetSelect(bSelect);
		if (m_SelectStateDic.ContainsKey(index))
		{
			m_SelectStateDic[index] = bSelect;
		}
		else
		{
			m_SelectStateDic.Add(index, bSelect);
		}
		if (bSelect)
		{
			if (!m_SelectItemList.Contains(vUnit))
			{
				m_SelectItemList.Add(vUnit);
			}
		}
		else if (m_SelectItemList.Contains(vUnit))
		{
			m_SelectItemList.Remove(vUnit);
		}
	}

	/// <summary>
	/// Returns 1 only when the item has a table row and belongs to MaskSeason; every other item
	/// starts unselected.
	/// </summary>
	private int CanDecomposeUnit(SMDShenWangEquip vUnit)
	{
		Tab_ShenWangZhanJiaEquip dataById = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vUnit.TabId);
		if (dataById == null)
		{
			return -1;
		}
		SMDSeasonData sMDSeasonDataByGuid = ZhanJiaData.GetSMDSeasonDataByGuid(1, vUnit.Guid);
		if (sMDSeasonDataByGuid == null || sMDSeasonDataByGuid.SeasonId != MaskSeason)
		{
			return -1;
		}
		return 1;
	}

	private List<SMDShenWangEquip> GetDecomposeItemList()
	{
		List<Tab_ShenWangZhanJiaBase> listData = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.ListData;
		if (ZhanJiaData.CurrSeasonId > listData.Count)
		{
			LogModule.ErrorLog("當前賽季id大於ShenWangZhanJiaBase表裏配置的數量");
			return null;
		}
		if (ZhanJiaData.CurrSeasonId == 1)
		{
			LogModule.ErrorLog("當前是第一賽季，不應該會出現一鍵出售界面");
			return null;
		}
		List<SMDShenWangEquip> list = new List<SMDShenWangEquip>();
		// Collects items from seasons CurrSeasonId-1 down to 1; for CurrSeasonId 4 that is seasons
		// 3, 2 and 1.
		for (int num = ZhanJiaData.CurrSeasonId - 1; num > 0; num--)
		{
			if (ZhanJiaData.GetSMDShenWangEquip(num, 1) != null)
			{
				list.AddRange(ZhanJiaData.GetSMDShenWangEquip(num, 1));
			}
		}
		if (list == null)
		{
			return null;
		}
		// Sorts before filtering, so list indices and the selection keys built from them follow
		// the sort order.
		list.Sort(ZhanJiaData.SortBagItem);
		List<SMDShenWangEquip> list2 = new List<SMDShenWangEquip>();
		for (int i = 0; i < list.Count; i++)
		{
			SMDShenWangEquip sMDShenWangEquip = list[i];
			if (sMDShenWangEquip == null)
			{
				continue;
			}
			Tab_ShenWangZhanJiaEquip dataById = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(sMDShenWangEquip.TabId);
			if (dataById != null)
			{
				// Items with Component 1 are never offered for sale, and neither are items without
				// a table row or null entries.
				if (dataById.Component == 1)
				{
					continue;
				}
				list2.Add(sMDShenWangEquip);
			}
		}
		return list2;
	}

	private void InitLoopItemList()
	{
		// Clears the selection before rebuilding, because the old index keys no longer match the
		// new list.
		m_SelectStateDic.Clear();
		m_SelectItemList.Clear();
		BagList = GetDecomposeItemList();
		WrapSVContent = CheckAndAddComp<ItemWrapScrollViewContent>(WrapSVContentObj);
		// OnGotoBack serves as both scroll callbacks, so any recycled slot is rebound the same
		// way.
		WrapSVContent.Init(nItemSize, nTotleCount, nActualCount, OnGotoBack, OnGotoBack);
		CreateItemObj(nActualCount);
	}

	private void CreateItemObj(int nCount)
	{
		for (int i = 0; i < nCount; i++)
		{
			SMDShenWangEquip sMDShenWangEquip = null;
			GameObject gameObject = null;
			// Reuses existing child objects first and instantiates the prefab only for missing
			// ones, so repeated rebuilds do not grow the pool.
			if (i < WrapSVContent.transform.childCount)
			{
				gameObject = WrapSVContent.transform.GetChild(i).gameObject;
			}
			else
			{
				gameObject = UnityEngine.Object.Instantiate(m_ItemPrefab);
				// The object name is the list index, which OnDecomposeItemClick parses to find the
				// selection state.
				gameObject.name = i.ToString();
				gameObject.transform.parent = WrapSVContent.transform;
				gameObject.transform.localPosition = Vector3.zero;
				gameObject.transform.localRotation = Quaternion.identity;
				gameObject.transform.localScale = Vector3.one;
				gameObject.SetActive(true);
			}
			if (i < BagList.Count)
			{
				ZhanJiaItemCtrl zhanJiaItemCtrl = CheckAndAddComp<ZhanJiaItemCtrl>(gameObject);
				if (zhanJiaItemCtrl == null)
				{
					continue;
				}
				sMDShenWangEquip = BagList[i];
				int num = CanDecomposeUnit(sMDShenWangEquip);
				if (num < 0)
				{
					ResetDecomposeUnit(i, gameObject.transform, sMDShenWangEquip, false);
				}
				else
				{
					ResetDecomposeUnit(i, gameObject.transform, sMDShenWangEquip, true);
				}
				UIEventListener.Get(gameObject).onClick = OnDecomposeItemClick;
				continue;
			}
			// Slots past the end of the item list are shown empty and do nothing when clicked.
			ZhanJiaItemCtrl zhanJiaItemCtrl2 = CheckAndAddComp<ZhanJiaItemCtrl>(gameObject);
			zhanJiaItemCtrl2.SetItem(null);
			zhanJiaItemCtrl2.SetBtnOnClickNone();
		}
		WrapSVContent.CalChild(WrapSVContent.transform);
	}

	private void OnGotoBack(int nRealIndex, GameObject go)
	{
		// Rebinds a recycled object to a new virtual index. Indices outside 0 to 239 are ignored.
		if (nRealIndex >= 0 && nRealIndex < nTotleCount)
		{
			if (!go.activeSelf)
			{
				go.SetActive(true);
			}
			go.name = nRealIndex.ToString();
			ZhanJiaItemCtrl zhanJiaItemCtrl = CheckAndAddComp<ZhanJiaItemCtrl>(go);
			if (nRealIndex < BagList.Count)
			{
				SMDShenWangEquip sMDShenWangEquip = BagList[nRealIndex];
				zhanJiaItemCtrl.SetItem(sMDShenWangEquip);
				if (sMDShenWangEquip != null)
				{
					// A stored state wins over the default, so a user's toggle is kept after the
					// item scrolls out of view and back.
					if (m_SelectStateDic.ContainsKey(nRealIndex))
					{
						ResetDecomposeUnit(nRealIndex, go.transform, sMDShenWangEquip, m_SelectStateDic[nRealIndex]);
					}
					else
					{
						int num = CanDecomposeUnit(sMDShenWangEquip);
						if (num < 0)
						{
							ResetDecomposeUnit(nRealIndex, go.transform, sMDShenWangEquip, false);
						}
						else
						{
							ResetDecomposeUnit(nRealIndex, go.transform, sMDShenWangEquip, true);
						}
					}
					UIEventListener.Get(go).onClick = OnDecomposeItemClick;
				}
			}
			else
			{
				zhanJiaItemCtrl.SetItem(null);
				zhanJiaItemCtrl.SetBtnOnClickNone();
			}
		}
	}

	/// <summary>
	/// Clears all selection state and scrolls to the top. A slot rebound after this finds no stored
	/// state and takes its default from CanDecomposeUnit under the current MaskSeason.
	/// </summary>
	private void Reposition()
	{
		m_SelectStateDic.Clear();
		m_SelectItemList.Clear();
		WrapSVContent.ResetPosition(0);
	}

	/// <summary>
	/// Only sends the request; the list refresh and closing happen in OnDecomposeSuccess when the
	/// server confirms.
	/// </summary>
	public void OnDecomposeBtnClick()
	{
		if (m_SelectItemList.Count == 0)
		{
			return;
		}
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		List<long> list = new List<long>();
		for (int i = 0; i < m_SelectItemList.Count; i++)
		{
			long guid = m_SelectItemList[i].Guid;
			list.Add(guid);
		}
		CG_DecomposeShenWangEquip cG_DecomposeShenWangEquip = new CG_DecomposeShenWangEquip();
		cG_DecomposeShenWangEquip.DecomposeList.AddRange(list);
		NetworkSystem.Instance.SendMessage(cG_DecomposeShenWangEquip);
	}

	public void OnCloseBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		UIManager.CloseUI(UIInfo.ZhanJiaSellUI);
	}

	public void OnShowDecomposeMaskPanelBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22001);
		m_DecomposeMaskPanel.SetActive(true);
		m_Arrow.SetActive(true);
		m_ArrowOpened.SetActive(false);
	}

	public void OnCloseDecomposeMaskPanelBtnClick()
	{
		m_DecomposeMaskPanel.SetActive(false);
		m_Arrow.SetActive(false);
		m_ArrowOpened.SetActive(true);
	}

	public void OnDecomposeMaskBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		m_DecomposeMaskPanel.SetActive(false);
		m_Arrow.SetActive(false);
		m_ArrowOpened.SetActive(true);
		int result = -1;
		// The season button's name holds its season Id (set in InitInspector); a name that is not
		// a number leaves the filter unchanged.
		if (int.TryParse(go.name, out result))
		{
			MaskSeason = result;
			// Reposition runs before UpdateMoneyLabel so the total is computed from the cleared
			// selection.
			Reposition();
			UpdateMoneyLabel();
			SetDecomposeMaskLabel();
		}
	}

	private void SetDecomposeMaskLabel()
	{
		Tab_ShenWangZhanJiaBase dataById = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.GetDataById(MaskSeason);
		// If MaskSeason has no table row, the label keeps its previous text.
		if (!(dataById == null))
		{
			UIManager.SetLabel(m_DecomposeMaskLabel, dataById.Tag);
		}
	}

	public void OnDecomposeItemClick(GameObject go)
	{
		int result = -1;
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		// The object name gives the list index; slots without a recorded state, such as empty
		// slots, are not toggled.
		if (int.TryParse(go.name, out result) && m_SelectStateDic.ContainsKey(result))
		{
			bool flag = m_SelectStateDic[result];
			ZhanJiaItemCtrl zhanJiaItemCtrl = CheckAndAddComp<ZhanJiaItemCtrl>(go);
			if (zhanJiaItemCtrl != null)
			{
				zhanJiaItemCtrl.SetSelect(!flag);
				m_SelectStateDic[result] = !flag;
				SMDShenWangEquip item = zhanJiaItemCtrl.Item;
				if (m_SelectStateDic[result])
				{
					// The item is added only when its state changes from unselected to selected,
					// and removed on the opposite change.
					m_SelectItemList.Add(item);
				}
				else
				{
					m_SelectItemList.Remove(item);
				}
			}
		}
		// Runs even when nothing was toggled, so the total and button state are always refreshed.
		UpdateMoneyLabel();
	}
}
