/*
 * Shows one equipment entry in a list with two tabs: the item icon, its name coloured by quality,
 * a level or "X" count label depending on the tab, and a red dot. InitEquip must run before the
 * level and red-dot updates, because they read the stored item. Clicking an unselected entry fires
 * Event_ZhanJiaLeftSelect with the item's Component. The selected look changes only through
 * SetSelectTrue and SetSelectFalse.
 */
using System.Text;
using Shark;
using UnityEngine;

public class ZhanJiaTrainItem : ComponentBase
{
	private enum TabType
	{
		MakeTab = 1,
		PracticeTab = 2
	}

	public ZhanJiaItemCtrl m_EquipCtrl;

	public GameObject m_SelectObj;

	public GameObject m_UnselectObj;

	public GameObject m_RedPoint;

	private UILabel m_itemName;

	private UILabel m_levelLabel;

	private UILabel m_levelValue;

	private UILabel m_practiceLabel;

	private SMDShenWangEquip m_Item;

	/// <summary>
	/// Holds the item's Component, set in InitEquip and sent with the select event.
	/// </summary>
	public int m_Index = -1;

	public SMDShenWangEquip Item
	{
		get
		{
			return m_Item;
		}
	}

	private ZhanJiaData ZhanJiaData
	{
		get
		{
			return GameManager.gameManager.PlayerDataPool.ZhanJiaData;
		}
	}

	public override void Awake()
	{
		// Needs child objects named IsSelect, Unselect and RedPoint; the AttributeList entries are
		// read by position.
		m_SelectObj = transform.Find("IsSelect").gameObject;
		m_UnselectObj = transform.Find("Unselect").gameObject;
		m_RedPoint = transform.Find("RedPoint").gameObject;
		AttributeList component = GetComponent<AttributeList>();
		m_EquipCtrl = CheckAndAddComp<ZhanJiaItemCtrl>(component.m_lstGameObj[0]);
		m_itemName = component.m_lstLabel[0];
		m_levelLabel = component.m_lstLabel[1];
		m_practiceLabel = component.m_lstLabel[2];
		m_levelValue = component.m_lstLabel[3];
		gameObject.GetComponent<UIButton>().onClick.Add(new EventDelegate(ItemBtnOnClick));
	}

	public void UpdateLevelLabel(int tabId)
	{
		int levelByComponent = ZhanJiaData.GetLevelByComponent(ZhanJiaData.CurrSeasonId, tabId, m_Item.Component);
		// Tab 1 shows the plain level. Any other tab shows a count prefixed with "X", so a level
		// of 4 gives "X4".
		if (tabId == 1)
		{
			m_levelValue.text = levelByComponent.ToString();
			m_levelLabel.gameObject.SetActive(true);
			m_practiceLabel.gameObject.SetActive(false);
		}
		else
		{
			StringBuilder stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append("X");
			stringBuilder.Append(levelByComponent);
			string text = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			m_practiceLabel.text = text;
			m_levelLabel.gameObject.SetActive(false);
			m_practiceLabel.gameObject.SetActive(true);
		}
		UpdateRedPoint(tabId);
	}

	public void InitEquip(SMDShenWangEquip vItem, int tabId)
	{
		m_Item = vItem;
		// The item and index are stored even when the table row is missing; in that case the
		// display is left unchanged.
		m_Index = vItem.Component;
		Tab_ShenWangZhanJiaEquip dataById = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(m_Item.TabId);
		if (!(dataById == null))
		{
			m_EquipCtrl.SetItem(vItem);
			m_EquipCtrl.SetBtnOnClickNone();
			m_itemName.text = dataById.Name;
			m_itemName.color = Utils.GetColorByString(null, true, dataById.Quality);
			UpdateLevelLabel(tabId);
			SetSelectFalse();
		}
	}

	public void UpdateRedPoint(int tabId)
	{
		bool active = ZhanJiaData.IsShowTrainItemRedPoint(tabId, m_Item);
		m_RedPoint.SetActive(active);
	}

	public void SetSelectFalse()
	{
		// The objects are toggled only when the state differs. The label colours are reapplied on
		// every call.
		if (m_SelectObj.activeSelf)
		{
			m_SelectObj.SetActive(false);
			m_UnselectObj.SetActive(true);
		}
		UIManager.SetLabelColor(m_levelLabel, "[B8D7FFFF]");
		UIManager.SetLabelColor(m_levelValue, "[FBFFFFFF]");
		UIManager.SetLabelColor(m_practiceLabel, "[53C7FFFF]");
	}

	public void SetSelectTrue()
	{
		if (!m_SelectObj.activeSelf)
		{
			m_SelectObj.SetActive(true);
			m_UnselectObj.SetActive(false);
		}
		UIManager.SetLabelColor(m_levelLabel, "[2D303CFF]");
		UIManager.SetLabelColor(m_levelValue, "[2D303CFF]");
		UIManager.SetLabelColor(m_practiceLabel, "[2D303CFF]");
	}

	public void ItemBtnOnClick()
	{
		// A click on the entry that is already selected plays no sound and fires no event.
		if (!m_SelectObj.activeSelf)
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
			CEventManager.Instance.FireEvent(EEventType.Event_ZhanJiaLeftSelect, m_Index);
		}
	}
}
