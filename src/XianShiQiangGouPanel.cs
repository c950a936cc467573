/*
 * Drives a limited-time purchase panel whose price tiers come from one Tab_SYHXianShiQiangGou row,
 * chosen by a mission data value each time the panel is enabled. UpdateTagList builds one tag per
 * tier and selects a tier. SwitchTag highlights that tag and asks the server for the tier's
 * contents, which come back through the Event_XianShiQiangGouItem event into UpdateItem. Every
 * frame, Update refreshes the countdown and the remaining purchase count, which is read from a
 * per-tier mission data counter at 369 plus the tier index. The buy button sends the selected
 * tier's RMB id, and the first-buy flag event raises the matching counter.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games;
using Games.Item;
using Games.Mission;
using Shark;
using UnityEngine;

public class XianShiQiangGouPanel : ComponentBase
{
	private UILabel m_MoneyLabel2;

	private UISprite m_MoneyLabel1;

	private GameObject m_ItemCtrl;

	private UIGrid m_ItemGrid;

	private UIScrollView m_TagScrollView;

	private UIGrid m_TagGird;

	private GameObject m_TagObj;

	private UILabel m_TimeLabel;

	private UILabel m_LimitLabel;

	private GameObject m_CanOpen;

	private GameObject m_NoOpen;

	private GameObject itemRoot01;

	private GameObject itemRoot02;

	/// <summary>
	/// Computed once in Awake and passed to every item slot built by UpdateItem.
	/// </summary>
	private int m_BitNum;

	/// <summary>
	/// Seconds component of the last rendered countdown; the label is rebuilt only when this
	/// changes.
	/// </summary>
	private int m_lastSecond = -1;

	/// <summary>
	/// Selected tier, used as an index into RMBList and LimitNumList and as the offset added to 369
	/// for the tier's mission data counter.
	/// </summary>
	private int nIndex;

	/// <summary>
	/// Stays null until UpdateTagList finds a row; UpdateBtn, UpdateLimitNum and UpdatePanel then
	/// do nothing.
	/// </summary>
	private Tab_SYHXianShiQiangGou vTab;

	/// <summary>
	/// References are taken by position, so the order of the AttributeList entries on the object
	/// must match these indices; m_CanOpen doubles as the buy button.
	/// </summary>
	private void InitAttr()
	{
		AttributeList component = base.gameObject.GetComponent<AttributeList>();
		m_MoneyLabel1 = component.m_lstSprite[0];
		m_ItemCtrl = component.m_lstGameObj[0];
		m_ItemGrid = component.m_lstGameObj[1].GetComponent<UIGrid>();
		m_TagScrollView = component.m_lstGameObj[2].GetComponent<UIScrollView>();
		m_TagGird = component.m_lstGameObj[3].GetComponent<UIGrid>();
		m_TagObj = component.m_lstGameObj[4];
		m_CanOpen = component.m_lstGameObj[5];
		m_NoOpen = component.m_lstGameObj[6];
		m_MoneyLabel2 = component.m_lstLabel[0];
		m_TimeLabel = component.m_lstLabel[1];
		m_LimitLabel = component.m_lstLabel[2];
		m_CanOpen.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickBuy));
	}

	/// <summary>
	/// InitAttr and both item roots must exist before OnEnable, because UpdateTagList uses them.
	/// Events are registered first so the reply to the request sent by SwitchTag can reach
	/// UpdateItem.
	/// </summary>
	public override void Awake()
	{
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(9001);
		InitAttr();
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(base.gameObject);
		}
		if (itemRoot02 == null)
		{
			itemRoot02 = UIManager.CreateEmptyNode(base.gameObject);
		}
		HandlerOnEnable();
		OnEnable();
		CreateUpdateTimer(UpdateTimerType.FRAME);
	}

	private void HandlerOnEnable()
	{
		CEventManager.Instance.RegisterEvent<int, List<int>, List<int>>(EEventType.Event_XianShiQiangGouItem, UpdateItem);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateRechargeFirstBuyFlag, UpdateBtn);
	}

	public override void OnEnable()
	{
		UpdateTagList();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		CEventManager.Instance.UnRegisterEvent<int, List<int>, List<int>>(EEventType.Event_XianShiQiangGouItem, UpdateItem);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateRechargeFirstBuyFlag, UpdateBtn);
	}

	/// <summary>
	/// The remaining time is recomputed every frame. Only the two largest nonzero units are shown;
	/// for example, 2 days 5 hours 30 minutes left renders as 2, Utils.Day, 5, Utils.Hour. Once
	/// nothing is left, dictionary string 1671001 is shown.
	/// </summary>
	public override void Update()
	{
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		TimeSpan timeSpan = serverCfg.XianShiQiangGouEndTime - ServerTimeHelper.GetCurDateTime();
		if (m_lastSecond != timeSpan.Seconds)
		{
			StringBuilder stringBuilder = MyStrBuilder.Get();
			if (timeSpan.Days > 0)
			{
				stringBuilder.Append(timeSpan.Days);
				stringBuilder.Append(Utils.Day);
				stringBuilder.Append(timeSpan.Hours);
				stringBuilder.Append(Utils.Hour);
			}
			else if (timeSpan.Hours > 0)
			{
				stringBuilder.Append(timeSpan.Hours);
				stringBuilder.Append(Utils.Hour);
				stringBuilder.Append(timeSpan.Minutes);
				stringBuilder.Append(Utils.Minute);
			}
			else if (timeSpan.Minutes > 0)
			{
				stringBuilder.Append(timeSpan.Minutes);
				stringBuilder.Append(Utils.Minute);
				stringBuilder.Append(timeSpan.Seconds);
				stringBuilder.Append(Utils.Second);
			}
			else if (timeSpan.Seconds > 0)
			{
				stringBuilder.Append(timeSpan.Seconds);
				stringBuilder.Append(Utils.Second);
			}
			else
			{
				stringBuilder.Append(StrDictionary.GetClientDictionaryString(1671001));
			}
			string text = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			m_TimeLabel.text = text;
			m_lastSecond = timeSpan.Seconds;
		}
		UpdateLimitNum();
	}

	/// <summary>
	/// Only the first tier whose ItemIdList entry matches is counted. This assumes ItemIdList
	/// shares indices with LimitNumList, and UpdateLimitNum reflects the new count on the next
	/// frame.
	/// </summary>
	private void UpdateBtn(int nItemId)
	{
		if (vTab == null)
		{
			return;
		}
		for (int i = 0; i < vTab.ItemIdList.Count; i++)
		{
			if (nItemId == vTab.ItemIdList[i])
			{
				GameManager.gameManager.MissionManager.Missions.SetMissionDataById((EMissionDataId)(369 + i), GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(369 + i)) + 1);
				break;
			}
		}
	}

	/// <summary>
	/// Remaining buys are the tier's limit minus its counter; for example, limit 3 with counter 1
	/// shows 2 and the buy button. Zero or less is shown as 0, and the disabled object is shown
	/// instead.
	/// </summary>
	public void UpdateLimitNum()
	{
		if (vTab == null)
		{
			return;
		}
		int num = vTab.LimitNumList[nIndex] - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(369 + nIndex));
		if (num <= 0)
		{
			num = 0;
			UIChecker.SetActive(m_CanOpen.gameObject, false);
			UIChecker.SetActive(m_NoOpen.gameObject, true);
			m_LimitLabel.text = StrDictionary.GetClientDictionaryString(2003164) + num;
		}
		else
		{
			UIChecker.SetActive(m_CanOpen.gameObject, true);
			UIChecker.SetActive(m_NoOpen.gameObject, false);
			m_LimitLabel.text = StrDictionary.GetClientDictionaryString(2003165) + num;
		}
	}

	public void UpdateTagList()
	{
		NGUITools.HideChildren(m_TagGird, itemRoot01);
		// The row id is the value stored in mission data, not a fixed id.
		vTab = DataInstance<Tab_SYHXianShiQiangGou>.Instance.GetDataById(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_XianShiQiangGou_Action));
		if (vTab == null)
		{
			return;
		}
		for (int i = 0; i < vTab.RMBList.Count; i++)
		{
			// Tiers with a negative id get no tag, but their index i is still used as the child
			// name. Tag positions in the grid can therefore differ from RMBList indices, and
			// SwitchTag highlights by child name.
			if (vTab.RMBList[i] < 0)
			{
				continue;
			}
			GameObject child = NGUITools.GetChild(m_TagGird.gameObject, itemRoot01, m_TagObj);
			// Price is divided by 100 with integer division, so a price of 648 displays as 6.
			child.transform.Find("Active/Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2003166, DataInstance<Tab_RMB>.Instance.GetDataById(vTab.RMBList[i]).Price / 100);
			child.transform.Find("UnActive/Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2003166, DataInstance<Tab_RMB>.Instance.GetDataById(vTab.RMBList[i]).Price / 100);
			// The name carries the RMBList index back to OnClickTag and SwitchTag.
			child.name = i.ToString();
			// Only the UnActive half listens for clicks, so the selected tag cannot be clicked
			// again.
			UIEventListener.Get(child.transform.Find("UnActive").gameObject).onClick = OnClickTag;
			child.SetActive(true);
		}
		m_TagGird.Reposition();
		// Selection resets to the first shown tier whenever the list is rebuilt, and the contents for
		// that tier are requested again.
		nIndex = 0;
		// Negative tiers are skipped, but the scan stops at the last index even if that tier is
		// negative too.
		while (nIndex < vTab.RMBList.Count - 1 && vTab.RMBList[nIndex] < 0)
		{
			nIndex++;
		}
		SwitchTag();
	}

	/// <summary>
	/// vItemNum is indexed in step with vItemId, so it needs at least as many entries.
	/// </summary>
	public void UpdateItem(int index, List<int> vItemId, List<int> vItemNum)
	{
		NGUITools.HideChildren(m_ItemGrid, itemRoot02);
		for (int i = 0; i < vItemId.Count; i++)
		{
			CItem cItem = new CItem();
			cItem.ItemId = vItemId[i];
			cItem.ItemCount = vItemNum[i];
			GameObject child = NGUITools.GetChild(m_ItemGrid.gameObject, itemRoot02, m_ItemCtrl);
			UIItemCtrl uIItemCtrl = this.CheckAndAddComp<UIItemCtrl>(child, true);
			uIItemCtrl.ChangeItem(cItem, m_BitNum);
			uIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
			child.SetActive(true);
		}
		m_ItemGrid.Reposition();
	}

	public void UpdatePanel()
	{
		if (vTab != null)
		{
			m_MoneyLabel1.spriteName = (DataInstance<Tab_RMB>.Instance.GetDataById(vTab.RMBList[nIndex]).Price / 100).ToString();
			m_MoneyLabel2.text = (DataInstance<Tab_RMB>.Instance.GetDataById(vTab.RMBList[nIndex]).Price / 100).ToString();
		}
	}

	/// <summary>
	/// Tags are matched by name rather than by position. The item contents arrive later through the
	/// event, but the price updates at once.
	/// </summary>
	public void SwitchTag()
	{
		Transform transform = m_TagGird.transform;
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform child = transform.GetChild(i);
			if (child.name == nIndex.ToString())
			{
				child.Find("Active").gameObject.SetActive(true);
				child.Find("UnActive").gameObject.SetActive(false);
			}
			else
			{
				child.Find("Active").gameObject.SetActive(false);
				child.Find("UnActive").gameObject.SetActive(true);
			}
		}
		CG_XianShiQiangGou_Ask cG_XianShiQiangGou_Ask = new CG_XianShiQiangGou_Ask();
		cG_XianShiQiangGou_Ask.Index = nIndex;
		NetworkSystem.Instance.SendMessage(cG_XianShiQiangGou_Ask);
		UpdatePanel();
	}

	/// <summary>
	/// Plays the sound only for user clicks; UpdateTagList calls SwitchTag directly and stays
	/// silent.
	/// </summary>
	public void SwitchTagSound()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		SwitchTag();
	}

	public void OnClickTag(GameObject vObj)
	{
		// The listener sits on the UnActive child, so the tier index is read from its parent's
		// name.
		nIndex = int.Parse(vObj.transform.parent.name);
		SwitchTagSound();
	}

	public void OnClickBuy()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		CG_BuyTianYuGift_Ask cG_BuyTianYuGift_Ask = new CG_BuyTianYuGift_Ask();
		// Buys the tier currently selected, whatever its remaining limit was when the button was
		// last shown.
		cG_BuyTianYuGift_Ask.id = vTab.RMBList[nIndex];
		NetworkSystem.Instance.SendMessage(cG_BuyTianYuGift_Ask);
	}
}
